/*
 * Switches among the ekrani screens by a 1-based number, or, while izIgrica is set, shows
 * ekrani[3] without hiding the others and removes the loader after a delay.
 */
using UnityEngine;
using System.Collections;

public class kontrolaEkrana : MonoBehaviour
{
    public GameObject[] ekrani;
    public static bool izIgrica;
    public GameObject loaderGame;

    void Awake()
    {
    }
    public void UpaliEkran(int arg)
    {
        if (!izIgrica)
        {
            Debug.Log("OBICAN EKRAN " + izIgrica);
            for (int i = 0; i < ekrani.Length; i++)
            {
                ekrani[i].SetActive(false);
            }
            // arg must be 1 to ekrani.Length; for example 7 shows ekrani[6], and 7 is the only
            // value that sets AktivanSettingsEkran.
            ekrani[arg - 1].SetActive(true);
            KontrolaMacke.AktivanSettingsEkran = arg == 7;
        }
        else
        {
            Debug.Log("OBICAN EKRAN " + izIgrica);
            ekrani[3].SetActive(true);
            StartCoroutine("ZakasniMalo");
            KontrolaMacke.paliMiniGamesizLevoMenija = true;
        }
    }

    /// <summary>
    /// izIgrica is cleared 0.3 s after the call and loaderGame hidden 0.5 s later, 0.8 s in all.
    /// </summary>
    IEnumerator ZakasniMalo()
    {
        yield return new WaitForSeconds(0.3f); 
        izIgrica = false;
        yield return new WaitForSeconds(0.5f); 
        loaderGame.SetActive(false);
    }
}
