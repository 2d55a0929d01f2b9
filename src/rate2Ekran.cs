/*
 * A Yes/No screen: Yes sets the static Rate flag and sends RateLink to the Komunikacija object, No
 * only closes, and Escape closes without the click sound. Every exit is SetActive(false), so
 * OnDisable always clears the aktivnidodatniekrani flag that OnEnable sets.
 */
using UnityEngine;

public class rate2Ekran : MonoBehaviour
{
    /// <summary>
    /// Name hit on press; an empty value on a miss makes the release ignored.
    /// </summary>
    string rez;
    /// <summary>
    /// Static, so once Yes is clicked it stays true for the rest of the run; nothing here resets
    /// it.
    /// </summary>
    public static bool Rate = false;
    public Camera HUDCamera;
    void Start()
    {
    }
    void OnEnable()
    {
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
            gameObject.SetActive(false);
        }

        if (Input.GetMouseButtonDown(0))
        {
            rez = RaycastFunct(Input.mousePosition);
            if (rez != string.Empty)
            {
            }
        }
        else if (Input.GetMouseButtonUp(0))
        {
            if (rez != string.Empty)
            {
                string rez02 = RaycastFunct(Input.mousePosition);
                // Both Yes and No play sound 0 before hiding.
                if (rez == rez02)
                {
                    if (rez02 == "No")
                    {
                        GameObject.Find("ZvuciSve").SendMessage("PustiZvuk", 0);
                        gameObject.SetActive(false);
                    }
                    else if (rez02 == "Yes")
                    {
                        GameObject.Find("ZvuciSve").SendMessage("PustiZvuk", 0);
                        Rate = true;
                        GameObject.Find("Komunikacija").SendMessage("RateLink");
                        gameObject.SetActive(false);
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
