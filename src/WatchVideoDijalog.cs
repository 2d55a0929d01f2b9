/*
 * Modal dialog that sets Time.timeScale to 0 and KontrolaMacke.aktivnidodatniekrani to true while
 * enabled, and sets them back to 1 and false when disabled. Escape closes it, and so does a
 * completed tap on WatchDuggme or WatchVideoCloseDuggme, after sound 0 plays. WatchDuggme first
 * sends PustiVideoReklame to the Komunikacija object when one exists.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class WatchVideoDijalog : MonoBehaviour {
    private string rez;
    public Camera HUDCamera;
    public KontrolaZvuka pustiZvuk;
    public static bool Rate = false;

    void Start () {}

    void OnEnable () {
        KontrolaMacke.aktivnidodatniekrani = true;
        Time.timeScale = 0f; // Pauzira se igra kada se aktivira ovaj dijalog
    }

    void OnDisable() {
        // Time scale goes back to 1, not to whatever value it had before the dialog opened.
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
            // A tap counts only when the press and release raycasts hit the same named object, and
            // a press on empty space cancels the release check; Update keeps running at time scale
            // 0, so input still works while paused.
            if(rez!=string.Empty) {
                string rez2 = RaycastFunct (Input.mousePosition);
                if (rez == rez2) {
                    
                    if (rez2 == "WatchDuggme") {
                        pustiZvuk.PustiZvuk(0);

                        if (GameObject.Find ("Komunikacija") != null) {
                            GameObject.Find ("Komunikacija").SendMessage ("PustiVideoReklame");
                        }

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
