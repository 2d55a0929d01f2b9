/*
 * Modal dialog that adds one to the saved BrojPotions count each time it is enabled and pauses the
 * game through Time.timeScale and KontrolaMacke.aktivnidodatniekrani while open. It closes with
 * sound 0 on a tap on OKDuggme or WatchVideoCloseDuggme, and closes silently on Escape.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class WatchedVideoDijalog : MonoBehaviour {
    private string rez;
    public Camera HUDCamera;
    public KontrolaZvuka pustiZvuk;
    public static bool Rate = false;

    void Start () {}

    void OnEnable () {
        // With the default of 1, the first enable with no saved value stores 2; each later enable
        // of the object adds one more.
        int brojPotions = PlayerPrefs.GetInt("BrojPotions", 1);
        brojPotions++;
        PlayerPrefs.SetInt("BrojPotions", brojPotions);

        KontrolaMacke.aktivnidodatniekrani = true;
        Time.timeScale = 0f; // Pauzira se igra kada se aktivira ovaj dijalog
    }

    void OnDisable() {
        // Restores 1 rather than the scale that was set before the dialog opened.
        Time.timeScale = 1f; // Vraca igru u funkcionalno stanje nakon sto se dijalog ugasi
        KontrolaMacke.aktivnidodatniekrani = false;
    }

    void Update () {
        if (Input.GetKeyUp (KeyCode.Escape)) {
            gameObject.SetActive(false);
        }

        if (Input.GetMouseButtonDown (0)) {
            rez = RaycastFunct (Input.mousePosition);

            if(rez!=string.Empty) {
            }
        } else if (Input.GetMouseButtonUp (0)) {
            // Press and release must hit the same named object; Update still runs while
            // Time.timeScale is 0.
            if(rez!=string.Empty) {
                string rez2 = RaycastFunct (Input.mousePosition);
                if (rez == rez2) {
                    
                    if (rez2 == "OKDuggme") {
                        pustiZvuk.PustiZvuk(0);
                        gameObject.SetActive(false);
                    } else if (rez2 == "WatchVideoCloseDuggme") {
                        pustiZvuk.PustiZvuk(0);
                        gameObject.SetActive(false);
                    }
                }
            }
        }
    }

    void AnimateButton(GameObject btn, int Onoff) {
   }

    private string RaycastFunct(Vector3 tach) {
        RaycastHit hit;
        Ray worldRay = HUDCamera.ScreenPointToRay(tach + Vector3.forward * 4.71f);
        if (Physics.Raycast (worldRay, out hit, 30)) {
            return hit.transform.name;
        }

        return string.Empty;
    }
}
