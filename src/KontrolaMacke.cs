using UnityEngine;

/// <summary>
/// The pet: its animation, its collider, its dirt and the kitchen belt, plus the static flags the
/// rooms and screens share.
/// </summary>
public class KontrolaMacke : MonoBehaviour
{
    public static bool MuzickaSoba = false;
    public static bool Kuhinja = false;
    public static bool PodigoHranu = false;
    public static bool paliMiniGamesizLevoMenija = false;
    public static bool aktivnidodatniekrani = false;
    public static bool DaliSpava = false;
    public static bool DaliHoceDaSeIgra = false;
    public static bool GlavnaSoba = false;
    public static bool kupovinaIzDressUpSobe = false;
    public static bool AktivanSettingsEkran = false;
    public static bool DaLiJeUDressUPSoba = false;
    public static bool DaLiHoceDaSpava = false;
    public static bool TraziDaSeKupa = false;
    public static bool GladnaMacka = false;
    public static bool stomakZaTutorijal = false;
    public static bool SpavaJojSe = false;
    public static bool DaLiJeOkupana = false;
    public static bool PojeoHranu = false;
    public static bool UsaoUMiniIgricu = false;
    public static bool PoceoDaIgraMiniIgricu = false;

    public Animator MackaAnim;
    public Collider KolajderMacke;
    public GameObject Prljavstina;
    public GameObject[] slotovi;
    public GameObject Slushanje;

    public void PremiumAnimacije(int anim)
    {
        MackaAnim.SetInteger("MackaAnimacija", anim);
    }
    /// <summary>
    /// With the collider off a tap goes through the pet (to the bed in the bedroom).
    /// </summary>
    public void OnemoguciKlik()
    {
        KolajderMacke.enabled = false;
    }
    public void OmoguciKlik()
    {
        KolajderMacke.enabled = true;
    }
    /// <summary>
    /// The way back from the piano and the music room: the piano also turned the listening off.
    /// </summary>
    public void OmoguciKlik2()
    {
        KolajderMacke.enabled = true;
        Slushanje.SetActive(true);
    }
    /// <summary>
    /// Hunger is shown first, then the wish for a bath, otherwise a plain no.
    /// </summary>
    public void PustiAnimacijuKadNeceDaSeIgra()
    {
        if (GladnaMacka)
        {
            PremiumAnimacije(14);   //gladna
        }
        else if (TraziDaSeKupa)
        {
            PremiumAnimacije(15);   //hoce da se kupa
        }
        else
        {
            PremiumAnimacije(13);   //nece
        }
    }
    public void OtkaziCekanje()
    {
        PremiumAnimacije(1);
    }
    public void ZaustaviPisanje()
    {
        PremiumAnimacije(1);
    }
    public void UkljuciPrljavo()
    {
        TraziDaSeKupa = true;
        Prljavstina.SetActive(true);
    }
    public void PodesiDaLiJePrljava()
    {
        Prljavstina.SetActive(TraziDaSeKupa);
    }
    /// <summary>
    /// Every slot gets its food (its first child) back.
    /// </summary>
    public void TrakaSahranom()
    {
        for (int i = 0; i < slotovi.Length; i++)
        {
            slotovi[i].transform.GetChild(0).gameObject.SetActive(true);
        }
    }
    /// <summary>
    /// The tutorial's kitchen step: kuhinja shows the slots only after the tutorial, so they are
    /// shown here, and the pet is made hungry.
    /// </summary>
    public void PodesiKuhinjuZaTutorijal()
    {
        for (int i = 0; i < slotovi.Length; i++)
        {
            slotovi[i].SetActive(true);
        }
        GladnaMacka = true;
    }
}
