/*
 * Holds references to a particle system, a splash object and a 16-entry ParticleCollisionEvent
 * buffer, and receives particle collision callbacks.
 */
using UnityEngine;

public class proveraKolzije : MonoBehaviour {
    public ParticleSystem Par;
    public GameObject splash;
    private Vector3 pozDole;
    ParticleCollisionEvent[] collisionEvents = new ParticleCollisionEvent[16];

    void Start () {
	}
	
	void OnParticleCollision(GameObject other) {

    }
}
