/*
 * Plays, loops and stops the AudioSources in Zvuci by index, and starts the source at index 5 as
 * background music on Start.
 */
using UnityEngine;

public class KontrolaZvuka : MonoBehaviour {

    public AudioSource[] Zvuci;

    public void PustiZvuk(int zvuk) {
        // Indices 0 and 1 restart on every call; any other index plays only if it is not already
        // playing, so it never cuts itself off.
        if (zvuk == 1 || zvuk == 0) {
            Zvuci[zvuk].Play();
        }
        else if (!Zvuci[zvuk].isPlaying) {
            Zvuci[zvuk].Play();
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
    public void ZaustaviZvuk() {
        for (int i = 0; i < Zvuci.Length; i++) {
            Zvuci[i].Stop();
        }
    }

    void Start() {
      PustiPozadinskuMuziku();
    }

    public void PustiPozadinskuMuziku() {
        Zvuci[5].Play();
    }

    public void PauzirajPozadinskuMuziku() {
        Zvuci[5].Pause();
    }
}
