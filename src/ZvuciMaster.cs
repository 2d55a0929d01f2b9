/*
 * Plays the AudioSource at the given index in Zvuci, logging its volume first.
 */
using UnityEngine;

public class ZvuciMaster : MonoBehaviour {
    public AudioSource[] Zvuci;

	void Start () {
	}

    public void PustiZvuk(int zvuk) {
        Debug.Log("pushtazvuk" + zvuk + " a volume je : " + Zvuci[zvuk].volume);
        Zvuci[zvuk].Play();
    }
}
