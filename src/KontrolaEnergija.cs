using UnityEngine;

/// <summary>
/// The pet's energies, saved under EnergijaSpavacaSoba, EnergijaSobaIgra, EnergijaSobaDress,
/// EnergijaKuhinja and EnergijaKupatilo, and the needs that follow from them.
/// </summary>
public class KontrolaEnergija : MonoBehaviour
{
    private float vremeSpavanja = 0f;

    void Start()
    {
        PodesiPotrebe();
        GameObject.Find("Glavni").SendMessage("EnergijaSpavacaSobaNaPocetku", PlayerPrefs.GetInt("EnergijaSpavacaSoba"));
    }
    /// <summary>
    /// An energy below 30 is a need: sleep (bedroom), food (kitchen), a bath (bathroom). A pet
    /// that wants to sleep does not want to play.
    /// </summary>
    void PodesiPotrebe()
    {
        KontrolaMacke.DaLiHoceDaSpava = PlayerPrefs.GetInt("EnergijaSpavacaSoba") < 30;
        KontrolaMacke.GladnaMacka = PlayerPrefs.GetInt("EnergijaKuhinja") < 30;
        KontrolaMacke.TraziDaSeKupa = PlayerPrefs.GetInt("EnergijaKupatilo") < 30;
        KontrolaMacke.DaliHoceDaSeIgra = !KontrolaMacke.DaLiHoceDaSpava;
    }
    public void PodesiEnergijePrviPut()
    {
        PodesiPotrebe();
    }
    public void PodesiDaTiSeSpava()
    {
        KontrolaMacke.DaLiHoceDaSpava = KontrolaMacke.SpavaJojSe;
        KontrolaMacke.DaliHoceDaSeIgra = !KontrolaMacke.SpavaJojSe;
    }
    public void PopioPotion()
    {
        PlayerPrefs.SetInt("EnergijaSpavacaSoba", 100);
        PodesiPotrebe();
    }
    void Update()
    {
        // Asleep, the bedroom energy rises by one a second up to 100; reaching 100 wakes the pet
        // once (the light stays off, the next lamp tap turns it on).
        if (KontrolaMacke.DaliSpava)
        {
            vremeSpavanja += Time.deltaTime;
            if (vremeSpavanja >= 1f)
            {
                vremeSpavanja -= 1f;
                int energijaSpavacaSoba = PlayerPrefs.GetInt("EnergijaSpavacaSoba");
                if (energijaSpavacaSoba < 100)
                {
                    energijaSpavacaSoba++;
                    PlayerPrefs.SetInt("EnergijaSpavacaSoba", energijaSpavacaSoba);
                    PodesiPotrebe();
                    if (energijaSpavacaSoba == 100)
                    {
                        GameObject.Find("Glavni").SendMessage("UpaliSvetlo");
                    }
                }
            }
        }
        else
        {
            vremeSpavanja = 0f;
        }
    }
    void OnApplicationPause(bool pauza)
    {
        if (pauza)
        {
            SacuvajSpavanje();
        }
    }
    void OnApplicationQuit()
    {
        SacuvajSpavanje();
    }
    private void SacuvajSpavanje()
    {
        if (KontrolaMacke.DaliSpava)
        {
            PlayerPrefs.SetString("OstavljenDaSpava", "da");
        }
        else
        {
            PlayerPrefs.SetString("OstavljenDaSpava", "ne");
        }
    }
}
