/*
 * Wraps four UnityEngine.Physics.Raycast overloads so that calls return false whenever
 * Komunikacija.Chartboost is set. Clicks are then ignored while that flag is on. Because this
 * class sits in the global namespace, unqualified Physics.Raycast calls from global-namespace
 * scripts resolve here rather than to UnityEngine.
 */
using UnityEngine;

public class Physics {

	public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance){
		if(Komunikacija.Chartboost){
			Debug.Log("blokiran klik zbog chartboost");
			// The cast still runs so that hitInfo is assigned, as an out parameter must be before
			// returning, even though its result is discarded.
			UnityEngine.Physics.Raycast(ray,out hitInfo, maxDistance);
			return false;
		}else{
			return UnityEngine.Physics.Raycast(ray,out hitInfo, maxDistance);
		}
	}

	public static bool Raycast(Ray ray, out RaycastHit hitInfo){
		if(Komunikacija.Chartboost){
			Debug.Log("blokiran klik zbog chartboost");
			UnityEngine.Physics.Raycast(ray,out hitInfo);
			return false;
		}else{
			return UnityEngine.Physics.Raycast(ray,out hitInfo);		
		}
	}

	public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo){
		if(Komunikacija.Chartboost){
			Debug.Log("blokiran klik zbog chartboost");
			UnityEngine.Physics.Raycast(origin,direction, out hitInfo);
			return false;
		}else{
			return UnityEngine.Physics.Raycast(origin,direction, out hitInfo);
		}
	}

	public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask){
		if(Komunikacija.Chartboost){
			Debug.Log("blokiran klik zbog chartboost");
			UnityEngine.Physics.Raycast(origin,direction, out hitInfo, maxDistance, layerMask);
			return false;
		}else{
			return UnityEngine.Physics.Raycast(origin,direction, out hitInfo, maxDistance, layerMask);
		}
	}

}
