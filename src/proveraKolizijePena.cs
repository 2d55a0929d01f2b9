/*
 * Destroys this GameObject as soon as any particle collides with it.
 */
using UnityEngine;

public class proveraKolizijePena : MonoBehaviour {
	void Start () {
	}
	
    void OnParticleCollision(GameObject other) {
        Destroy(gameObject);
    }
}
