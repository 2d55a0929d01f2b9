/*
 * Runs a help screen that reacts to Escape and to clicks on HUD objects found by raycast. A click
 * counts only when the button is pressed and released over the same object, so the name found on
 * press is kept in rez until release. A confirmed click either returns to screen 1 through the
 * UpaliEkran message, asks for screen 4, or hides this screen and messages the object named
 * Glavni, depending on KontrolaMacke flags. While enabled it holds
 * KontrolaMacke.aktivnidodatniekrani set.
 */
using UnityEngine;

public class howtoplayEkran : MonoBehaviour
{
    public Camera HudCamera;

    /// <summary>
    /// Name hit on press; an empty value makes the following release do nothing.
    /// </summary>
    string rez = string.Empty;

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
            GameObject.Find("KontrolaEkrana").SendMessage("UpaliEkran",1);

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
                string rez02 = RaycastFunct(Input.mousePosition);
                // Releasing over a different object, or over nothing, cancels the click.
                if (rez == rez02)
                {
                    if (rez02 == "HowToPlayDuugmmeClose")
                    {
                        GameObject.Find("KontrolaEkrana").SendMessage("UpaliEkran",1);
                    }
                    else if (rez02 == "CetrvtiDeoPlayGames")
                    {
                        if (!KontrolaMacke.DaliSpava && KontrolaMacke.DaliHoceDaSeIgra)
                        {
                            GameObject.Find("KontrolaEkrana").SendMessage("UpaliEkran",4);
                        }
                    }
                    else if (rez02 == "PetiDeoPlayGames")
                    {
                        if (!KontrolaMacke.DaliSpava && KontrolaMacke.DaliHoceDaSeIgra && KontrolaMacke.GlavnaSoba)
                        {
                            // Hiding first runs OnDisable, which clears aktivnidodatniekrani
                            // before Glavni gets the message.
                            gameObject.SetActive(false);
                            GameObject.Find("Glavni").SendMessage("UpaliCarolsizHowToPlay");
                        }
                    }
                    else if (rez02 == "SestiDeoPiano")
                    {
                        if (!KontrolaMacke.DaliSpava && KontrolaMacke.DaliHoceDaSeIgra && KontrolaMacke.GlavnaSoba)
                        {
                            gameObject.SetActive(false);
                            GameObject.Find("Glavni").SendMessage("UpaliPianoHow");
                        }
                    }
                }
            }
        }
    }
    void AnimateButton(GameObject btn, int Onoff)
    {
        // Only the press state (1) does anything: sound 0 plays for names containing "Duugmme" and
        // for the play-games object.
        if (Onoff == 1) //Down
        {
            if (btn.name.Contains ("Duugmme") || btn.name.Contains("CetrvtiDeoPlayGames")) {
                GameObject.Find ("ZvuciSve").SendMessage ("PustiZvuk", 0);
            }
        }
    }

    /// <summary>
    /// Returns the name of the first collider within 30 units along HudCamera's ray through the
    /// pointer, or an empty string on a miss.
    /// </summary>
    string RaycastFunct(Vector3 tach)
    {
        RaycastHit HitPok;
        Ray RR = HudCamera.ScreenPointToRay(tach + Vector3.forward*4.71f);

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
