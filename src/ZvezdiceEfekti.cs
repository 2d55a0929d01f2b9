/*
 * Caps the attached ParticleSystem at 100 particles on each enable and deactivates the object
 * after 3 seconds of scaled time.
 */
using UnityEngine;
using System.Collections;

public class ZvezdiceEfekti : MonoBehaviour {

	private bool smanji;

	void OnEnable () {
		GetComponent<ParticleSystem> ().maxParticles = 100;
		StartCoroutine ("SmanjiPartikle");
	}

	void OnDisable () {
		smanji = false;
	}

	IEnumerator SmanjiPartikle() {
		yield return new WaitForSeconds (3f);
		gameObject.SetActive (false);
	}
}
