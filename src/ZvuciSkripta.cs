/*
 * Sound player kept across scene loads: PustiZvuk plays one source and stops every other, while
 * the loop methods start a source only if idle, stop one, or stop all of them.
 */
using UnityEngine;

public class ZvuciSkripta : MonoBehaviour {
    public AudioSource[] Zvuci;

	void Start () {
        DontDestroyOnLoad(gameObject);
	}

    public void PustiZvuk(int zvuk) {
        Zvuci[zvuk].Play();
        for (int i = 0; i < Zvuci.Length; i++) {
            if (i != zvuk) {
                Zvuci[i].Stop();
            }
        }
    }

    public void PustiLoop(int zvuk) {
        if (!Zvuci[zvuk].isPlaying) {
            Zvuci[zvuk].Play();
        }
    }

    public void ZaustaviLoop(int zvuk) {
        Zvuci[zvuk].Stop();
    }

    public void ZaustaviSveLoopove() {
        for (int i = 0; i < Zvuci.Length; i++) {
            Zvuci[i].Stop();
        }
    }
}
