/*
 * Requests a ProveriDownload check from the Komunikacija object on enable and on resume, and
 * PodesiIkonice applies the answer, one character per icon slot.
 */
using UnityEngine;

public class DownloadIcons : MonoBehaviour {
    public GameObject[] DecaIkonice;
    public GameObject[] DecaIkonicePlay;

    void OnEnable () {
        GameObject.Find("Komunikacija").SendMessage("ProveriDownload");
    }

    void OnApplicationPause(bool paused)
    {
        if(!paused) {
            GameObject.Find("Komunikacija").SendMessage("ProveriDownload");
        }
    }

    /// <summary>
    /// Character 'i' shows slot i's Play object and any other character shows the plain one, so
    /// "ix" gives Play, then plain; the string and DecaIkonicePlay need at least DecaIkonice.Length
    /// entries.
    /// </summary>
    public void PodesiIkonice (string poruka) {
        for (int i = 0; i < DecaIkonice.Length; i++) {
            if(poruka[i] == 'i') {
                DecaIkonice[i].SetActive(false);
                DecaIkonicePlay[i].SetActive(true);
            } else {
                DecaIkonice[i].SetActive(true);
                DecaIkonicePlay[i].SetActive(false);
            }
        }
    }
}
