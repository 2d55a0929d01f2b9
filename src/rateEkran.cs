/*
 * A three-choice screen: Sad and Normal close it, Happy closes it and activates EkranRate2, and
 * Escape asks UpaliEkran for screen 5. Clicks need press and release over the same raycast-hit
 * object. Each enable writes a PlayerPrefs marker and sets aktivnidodatniekrani, and each disable
 * clears that flag.
 */
using UnityEngine;

public class rateEkran : MonoBehaviour
{

    string rez;
    public GameObject EkranRate2;
    public Camera HUDCamera;
    void Start()
    {
    }
    void OnEnable()
    {
		Debug.Log("Upalio rate@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@");
		// Records in PlayerPrefs that this screen has been shown; written again on every enable.
		PlayerPrefs.SetString("upaliorejt","sads");
        KontrolaMacke.aktivnidodatniekrani = true;
    }
    void OnDisable()
    {
        KontrolaMacke.aktivnidodatniekrani = false;
    }
    void Update()
    {
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            // Unlike the choices, Escape goes through the screen switcher;
            // kontrolaEkrana.UpaliEkran maps 5 to ekrani[4] and, with izIgrica false, hides the
            // others in that list.
            GameObject.Find("KontrolaEkrana").SendMessage("UpaliEkran",5);

        }

        if (Input.GetMouseButtonDown(0))
        {
            rez = RaycastFunct(Input.mousePosition);
            if (rez != string.Empty)
            {
                AnimateButton(GameObject.Find(rez), 1);
            }
        }
        else if (Input.GetMouseButtonUp(0))
        {
            if (rez != string.Empty)
            {
                AnimateButton(GameObject.Find(rez), 2);
                string rez02 = RaycastFunct(Input.mousePosition);
                if (rez == rez02)
                {
                    // Sad and Normal behave the same: sound 0, then hide.
                    if (rez02 == "Sad")
                    {
                        GameObject.Find("ZvuciSve").SendMessage("PustiZvuk", 0);
                        gameObject.SetActive(false);
                    }
                    else if (rez02 == "Normal")
                    {
                        GameObject.Find("ZvuciSve").SendMessage("PustiZvuk", 0);
                        gameObject.SetActive(false);
                    }
                    else if (rez02 == "Happy")
                    {
                        GameObject.Find("ZvuciSve").SendMessage("PustiZvuk", 0);
                        // This screen hides before step two is activated, so its OnDisable does not
                        // clear the blocking flag that rate2Ekran's OnEnable sets.
                        gameObject.SetActive(false);
                        EkranRate2.SetActive(true);
                    }
                
                }
            }
        }
    }
    void AnimateButton(GameObject btn, int Onoff)
    {
    }

    /// <summary>
    /// Returns the first collider name within 30 units along HUDCamera's ray through the pointer,
    /// or an empty string on a miss.
    /// </summary>
    string RaycastFunct(Vector3 tach)
    {
        RaycastHit HitPok;
        Ray RR = HUDCamera.ScreenPointToRay(tach + Vector3.forward*4.71f);

        if (Physics.Raycast(RR, out	HitPok, 30f))
        {
            return HitPok.transform.name;
        }
        else
        {
            return string.Empty;
        }
    }


}
