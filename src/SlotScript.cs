using UnityEngine;

public class SlotScript : MonoBehaviour {
	private Vector3 Dest;
	// Use this for initialization
	void Start () {
		Dest=new Vector3(-1000f,0f,0f);
	}
	
	// Update is called once per frame
	void Update () {

		// Slots stop moving while KontrolaMacke.PodigoHranu is set.
		if(!KontrolaMacke.PodigoHranu){

		// 0.004 units per frame, so speed depends on frame rate. Dest is only a far-left
		// direction.
		transform.position=Vector3.MoveTowards(transform.position, Dest, 0.004f);
		// Past x = -1 the slot jumps 6.85 right and its food child is reset and shown again.
		if(transform.position.x < -1f){
			transform.Translate(6.85f, 0 ,0);
				Transform GO = transform.GetChild(0);
				GO.localPosition=new Vector3(0,0.489f,-0.5f);
				GO.gameObject.SetActive(true);
			}
		}
	}
}
