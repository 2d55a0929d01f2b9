/*
 * Runs the pet's home screen in Unity: it switches rooms, turns taps on named colliders into
 * actions, and runs the first-run tutorial, the bedroom light and sleep state, and the music
 * room's song player. Update raycasts through HudCamera on press and on release, then branches on
 * the hit object's name. Most actions end in UkljuciSobu, which places the cat, sets shared static
 * flags on KontrolaMacke, shows the chosen room's objects, and hands over to ProveriTutorijal
 * while no "tutorijal" preference is stored. Progress and settings are kept in PlayerPrefs keys.
 * Many delayed steps are started by name through StartCoroutine or Invoke, so StopCoroutine and
 * CancelInvoke with the same string can cancel them. Other scene objects are reached with
 * GameObject.Find and SendMessage, so their names must match.
 */
using ArabicSupport;
using System.Xml;
using UnityEngine;
using System.Collections;

public class glavniEkran : MonoBehaviour
{
    /// <summary>
    /// Being static, these flags keep their values for the whole app run, across scene reloads.
    /// PrviPutVolume lets PodesiRate show a screen at most once per run. firstTime makes only the
    /// first not-sleeping start call LoaderMainScene.instance.SetContinue.
    /// </summary>
    public static bool PrviPutVolume = true;
    public static bool firstTime = true;
    public static bool PrvoPaljenjeSoba = true;

    /// <summary>
    /// Wherever the code sets ZatamniSpavanje, it sets SvetloEfekat to the opposite value: the
    /// first is on while the room is darkened, the second while it is lit.
    /// </summary>
    public GameObject ZatamniSpavanje;
    public GameObject SvetloEfekat;
    public GameObject[] DugmiciZaDress;
    public Transform CelaMacka;
    public GameObject buyEkran;
    public GameObject zakljucanoKlupko;
    public GameObject zakljucanaIgra;
    public uniqueLocalization xml;
    public KontrolaZvuka kontrolaZvuka;
    public GameObject splash;
    public Animator MackaAnim;
    public GameObject[] Pokloni;
    public GameObject[] SijalicaOnOFF;
    public GameObject PetMe;
    public GameObject RateEkran;
    public GameObject OblacicGladnaMacka;
    public GameObject Poljubac;
    public GameObject[] rukaPokazivac;
    public GameObject dugmeSkipTutorijal;
    public GameObject poklonKutija;
    public GameObject DressUpEkran;
    public Transform MackaCela;
    public GameObject SpavanjeGame;
    public KontrolaMacke SkriptaMacka;
    /// <summary>
    /// SobePozadine, SobeDugmiciEkrani and AktivnaStanja are parallel arrays indexed by room
    /// number. UkljuciSobu loops over SobePozadine's length and uses the same index on the other
    /// two, so they need at least as many entries.
    /// </summary>
    public GameObject[] SobePozadine;
    public GameObject[] SobeDugmiciEkrani;
    public GameObject[] AktivnaStanja;
    /// <summary>
    /// DugmiciDole and DugmiciDoleIznad are walked with one shared index, and UkljuciSobu also uses
    /// that index on DugmiciDesno. Both therefore need at least DugmiciDole.Length entries.
    /// UkljuciSobu highlights entry 0 for room 0, 3 for room 1, 2 for rooms 2 and 4, and 1 for room
    /// 3.
    /// </summary>
    public GameObject[] DugmiciDole;
    public GameObject[] DugmiciDoleIznad;
    public GameObject[] DugmiciLevo;
    public GameObject[] DugmiciDesno;
    /// <summary>
    /// Tutorial overlays, addressed by fixed indices up to 13 in ProveriTutorijal, the light code
    /// and HoceDaIgraMiniIgrice, so the array needs at least 14 entries.
    /// </summary>
    public GameObject[] SobeTutorijali;
    private int trenutnaSoba = 0;
    /// <summary>
    /// Room that Escape and the close and back buttons return to. Callers set it after calling
    /// UkljuciSobu, so inside UkljuciSobu it still holds the earlier value. For that reason the
    /// check for 4 there runs ZaustaviPisanje when leaving while the return room is 4.
    /// </summary>
    private int prethodnaSoba;
    /// <summary>
    /// True while the bedroom is darkened (ZatamniSpavanje on, SvetloEfekat off). The
    /// DuggmeSpavanje tap reads it to decide whether to light the room or darken it.
    /// </summary>
    private bool Svetlo = false;
    public Camera HudCamera;
    public Color Tamna;
    private bool snima = false;
    public GameObject ikonicaKamera;
    private float time;
    /// <summary>
    /// Tutorial step flags. Each one records that a room's first tutorial visit has happened, so
    /// ProveriTutorijal shows that room's follow-up overlay on the next visit. krajTutorijala makes
    /// the next UkljuciSobu call finish the tutorial.
    /// </summary>
    private bool nijeTutorijal = false;
    private bool kupatiloTutorijal = false;
    private bool kuhinjaTutorijal = false;
    private bool dressUpTutorijal = false;
    private bool prvaSobaTutorijal = false;
    private bool spavacasobaTutorijal = false;
    /// <summary>
    /// True from the first ProveriTutorijal call until KrajTutorijala. While it is true, the light
    /// tap ends the tutorial, and the sleep ad request and native ad are skipped.
    /// </summary>
    private bool aktivantutorijal = false;
    private bool krajTutorijala = false;
    public static bool DaLiSnimaKamkorde = false;
    public Transform StrelicaPadajuci;
    public Animator PadajuciAnim;
    public TextMesh ImePesme;
    public AudioSource[] Pesmica;
    private int randPesme;
    /// <summary>
    /// Mirrors the JesteGore animator bool and the arrow's y scale, which is 2 when this is true
    /// and -2 when false. Every toggle in this class sets all three together.
    /// </summary>
    private bool MeniCarolsGore = true;
    /// <summary>
    /// -1 means no song is selected, so PustiPesmu treats any index as a change and reloads the
    /// title.
    /// </summary>
    private int trenutnaPesma = -1;
    private int kojaAnimPesme = 0; //0 nista 1 prva 2 druga
    /// <summary>
    /// Child-node positions in the localisation XML that hold the six song titles.
    /// PustiPesmu(pesma) reads node brojkeZaPesme[pesma], so pesma must be 0 to 5.
    /// </summary>
    private int[] brojkeZaPesme = { 51, 52, 53, 54, 55, 56 };
    private string[] NaziviKlipova = { "This is one cute little puppy! #virtual pet #puppy #talking_dog",
        "My Talking Dog Charlie - awesome talking game! #virtual pet #dog #talking_dog",
        "I LOVE this cute puppy dog! He's got some awesome moves! #virtual pet #talking_dog",
        "Playing with this cute dog is awesome! #virtual pet #talking_dog",
        "My Talking dog - a virtual pet for the whole family! #virtual pet #talking_dog"};

    private bool kamcorde = false;
    public GameObject[] naocare;
    public Material Odelo;
    /// <summary>
    /// Set when the cat wakes, either on start with full energy or through UpaliSvetlo. The next
    /// light-on tap consumes it and passes 47 instead of 1 to PremiumAnimacije, unless that tap
    /// takes the energy-below-100 branch.
    /// </summary>
    private bool vracaSeSaSpavanja = false;
    public GameObject buyDugme;

    /// <summary>
    /// Reports aktivantutorijal, which is true between the first ProveriTutorijal call and
    /// KrajTutorijala.
    /// </summary>
    public bool ProveriDaLiJeTutorijal()
    {
        return aktivantutorijal;
    }
    /// <summary>
    /// Called from Start only once the tutorial key exists. A stored rate of exactly 4 shows
    /// RateEkran. Any other rate above 1 shows PumpEkranGame, but only when volumeEkran is 1; an
    /// absent volumeEkran key reads as 2 and shows nothing. Rates 0 and 1 leave PrviPutVolume set,
    /// so a later call in the same run can still show a screen.
    /// </summary>
    private void PodesiRate()
    {
        int rate = PlayerPrefs.GetInt("rate");
        if (rate == 4 && PrviPutVolume)
        {
            PrviPutVolume = false;
            RateEkran.SetActive(true);
        }
        else if (rate > 1 && PrviPutVolume)
        {
            PrviPutVolume = false;
            if (PlayerPrefs.GetInt("volumeEkran", 2) == 1)
            {
                PumpEkranGame.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Before the tutorial has finished (no tutorijal key), the bottom rows start hidden so
    /// ProveriTutorijal can reveal them one step at a time. After it, PodesiDugmice lays them out.
    /// The lock icons follow the kupljeno key in both cases.
    /// </summary>
    void Awake()
    {

        if (PlayerPrefs.HasKey("tutorijal"))
        {
            PodesiDugmice();
        }
        else
        {
            for (int i = 0; i < DugmiciDole.Length; i++)
            {
                DugmiciDole[i].SetActive(false);
                DugmiciDoleIznad[i].SetActive(false);
            }
        }
        PodesiZakljucniDugmici();
    }
    void OnDestroy()
    {
        StopAllCoroutines();
    }
    /// <summary>
    /// Only whether the kupljeno key exists matters, not its value. Both lock objects are shown or
    /// hidden together.
    /// </summary>
    private void PodesiZakljucniDugmici()
    {
        if (PlayerPrefs.HasKey("kupljeno"))
        {
            zakljucanaIgra.SetActive(false);
            zakljucanoKlupko.SetActive(false);
        }
        else
        {
            zakljucanaIgra.SetActive(true);
            zakljucanoKlupko.SetActive(true);
        }
    }
    /// <summary>
    /// Applies a completed purchase. When it came from the dress-up room, the flag is cleared
    /// first, so a second call does not reapply the choice. The temporary glasses and suit then
    /// become the saved naocare and odelo, and the DressUp object, which must be in the scene, is
    /// told to update its selection. In every case the buy screen closes and the locks are
    /// refreshed.
    /// </summary>
    public void PodesiPosleKupovine()
    {
        if (KontrolaMacke.kupovinaIzDressUpSobe)
        {
            KontrolaMacke.kupovinaIzDressUpSobe = false;
            int tempNaocare = PlayerPrefs.GetInt("tempnaocare");
            // A negative tempnaocare index means no glasses, so no naocare entry is activated, but
            // the negative value is still saved.
            if (tempNaocare >= 0)
            {
                naocare[tempNaocare].SetActive(true);
            }
            int tempOdelo = PlayerPrefs.GetInt("tempodelo");
            // The suit texture is loaded from Resources by index: tempodelo 3 loads
            // Odela/Textura3. The result is assigned straight to the shared Odelo material.
            Odelo.mainTexture = Resources.Load("Odela/Textura" + tempOdelo) as Texture;
            PlayerPrefs.SetInt("naocare", tempNaocare);
            PlayerPrefs.SetInt("odelo", tempOdelo);
            GameObject.Find("DressUp").SendMessage("PodesiDajeDugmeSelektovano");
            
        }
        buyEkran.SetActive(false);
        PodesiZakljucniDugmici();
    }

    /// <summary>
    /// Hides the buy button, the same effect OnEnable has when KupljenInAppRemoveAds is stored.
    /// </summary>
    private void PodesiAkoJeKupljeno(string pom)
    {
        buyDugme.SetActive(false);
    }
    /// <summary>
    /// Runs after Awake. The ZvukUkjucen preference counts as on when it is 1 or absent; any other
    /// value means off, and the sound button writes 3 for off. Returning from a mini game
    /// (kontrolaEkrana.izIgrica) opens the main room at once. Before the tutorial ends, every start
    /// calls UkljuciPrljavo; after it, PodesiDaLiJePrljava decides.
    /// </summary>
    void Start()
    {
        if (PlayerPrefs.HasKey("tutorijal"))
        {
            PodesiRate();
        }
        if (PlayerPrefs.GetInt("ZvukUkjucen", 1) == 1)
        {
            AudioListener.volume = 1f;
            IkonicaOff.SetActive(false);
            ZvukUkjucen = true;
        }
        else
        {
            AudioListener.volume = 0f;
            IkonicaOff.SetActive(true);
            ZvukUkjucen = false;
        }

        if (kontrolaEkrana.izIgrica)
        {
            UkljuciSobu(0);
        }

        if (PlayerPrefs.HasKey("tutorijal"))
        {
            SkriptaMacka.PodesiDaLiJePrljava();
        }
        else
        {
            SkriptaMacka.UkljuciPrljavo();
        }
    }
    /// <summary>
    /// Chooses what to open through KontrolaEkrana. A rate of 4 shows RateEkran unless upaliorejt
    /// is stored, and moves rate to 5 in both cases, so this branch runs only once and opens no
    /// KontrolaEkrana screen. Rate 1 opens screen 12. Otherwise arg "ima" opens 5 and any other arg
    /// opens 12.
    /// </summary>
    public void NemaMikrofon(string arg)
    {
        int rate = PlayerPrefs.GetInt("rate");
        if (rate == 4)
        {
            if (!PlayerPrefs.HasKey("upaliorejt"))
            {
                RateEkran.SetActive(true);
            }
            PlayerPrefs.SetInt("rate", 5);
        }
        else if(rate==1)
        {
            GameObject.Find("KontrolaEkrana").SendMessage("UpaliEkran", 12);
        }
        else if (arg == "ima")
        {
            GameObject.Find("KontrolaEkrana").SendMessage("UpaliEkran", 5);
        }
        else
        {
            GameObject.Find("KontrolaEkrana").SendMessage("UpaliEkran", 12);
        }
    }
    /// <summary>
    /// Lays the buttons on a grid of five equal columns across a central square of the screen: the
    /// height-wide middle in landscape, the full width in portrait. Only x changes. Bottom button i
    /// takes column i, left buttons take column 0 and right buttons column 4.
    /// </summary>
    public void PodesiDugmice()
    {
        float startPoint;
        float endPoint;
        if (Screen.width > Screen.height)
        {
            // Screen sizes are ints, so these halves are integer divisions. For 1920x1080 the
            // square runs from pixel 420 to 1500; if those map to world x -5 and 5, tackica is 2
            // and columns 0 to 4 sit at -4, -2, 0, 2 and 4.
            startPoint = HudCamera.ScreenToWorldPoint(new Vector3(Screen.width / 2 - Screen.height / 2, 0, 0)).x;
            endPoint = HudCamera.ScreenToWorldPoint(new Vector3(Screen.width / 2 + Screen.height / 2, 0, 0)).x;
        }
        else
        {
            startPoint = HudCamera.ScreenToWorldPoint(new Vector3(0, 0, 0)).x;
            endPoint = HudCamera.ScreenToWorldPoint(new Vector3(Screen.width, 0, 0)).x;
        }
        float tackica = (endPoint - startPoint) / 5f;
        for (int i = 0; i < DugmiciDole.Length; i++)
        {
            DugmiciDole[i].transform.position = new Vector3(startPoint + tackica / 2 + i * tackica, DugmiciDole[i].transform.position.y, DugmiciDole[i].transform.position.z);
            DugmiciDoleIznad[i].transform.position = new Vector3(startPoint + tackica / 2 + i * tackica, DugmiciDoleIznad[i].transform.position.y, DugmiciDoleIznad[i].transform.position.z);
        }
        for (int i = 0; i < DugmiciLevo.Length; i++)
        {
            DugmiciLevo[i].transform.position = new Vector3(startPoint + tackica / 2, DugmiciLevo[i].transform.position.y, DugmiciLevo[i].transform.position.z);
        }
        for (int i = 0; i < DugmiciDesno.Length; i++)
        {
            DugmiciDesno[i].transform.position = new Vector3(startPoint + tackica / 2 + 4 * tackica, DugmiciDesno[i].transform.position.y, DugmiciDesno[i].transform.position.z);
        }
        // Two buttons are moved one world unit inward from their column: right button 4 to the
        // left and left button 12 to the right. DugmiciDesno therefore needs at least 5 entries
        // and DugmiciLevo at least 13.
        DugmiciDesno[4].transform.position = new Vector3(startPoint + tackica / 2 + 4 * tackica - 1, DugmiciDesno[4].transform.position.y, DugmiciDesno[4].transform.position.z);
        DugmiciLevo[12].transform.position = new Vector3(startPoint + tackica / 2 +1, DugmiciLevo[12].transform.position.y, DugmiciLevo[12].transform.position.z);
        // Also resets kamcorde and hides right buttons 2 and 4. The two delayed ProveriEveryplay
        // calls repeat that hiding at 2 and 4 seconds, undoing anything that shows those buttons
        // again within that time.
        kamcorde = false;
        DugmiciDesno[2].SetActive(false);
        DugmiciDesno[4].SetActive(false);
        for (int i = 0; i < DugmiciZaDress.Length; i++)
        {
            DugmiciZaDress[i].SetActive(true);
        }
        Invoke("ProveriEveryplay", 2f);
        Invoke("ProveriEveryplay", 4f);
    }
    private bool ZvukUkjucen = true;
    /// <summary>
    /// Gates both taps and Escape in Update. PoljubacDugme clears it during its 0.4 s delay, and
    /// upalisakasnjenjem sets it back.
    /// </summary>
    private bool mozeKlik = true;
    /// <summary>
    /// Deactivating a GameObject stops its coroutines, so a pending upalisakasnjenjem would never
    /// restore mozeKlik. Resetting it here on re-enable keeps input from staying blocked.
    /// </summary>
    void OnEnable()
    {
        mozeKlik = true;
        if (PlayerPrefs.HasKey("KupljenInAppRemoveAds"))
        {
            buyDugme.SetActive(false);
        }
    }
    /// <summary>
    /// Invoked by name from PodesiDugmice at 2 s and 4 s to repeat the hiding of right buttons 2
    /// and 4.
    /// </summary>
    private void ProveriEveryplay()
    {
        kamcorde = false;
        DugmiciDesno[2].SetActive(false);
        DugmiciDesno[4].SetActive(false);
    }
    /// <summary>
    /// Chooses the starting room from OstavljenDaSpava, where "da" means the cat was left sleeping
    /// and the default is "ne". With energy below 100, the cat keeps sleeping in the darkened
    /// bedroom: sleep loop 12 plays, UpaliZZZ runs and the cat script's clicks are off. At 100 or
    /// more, the sleep effects stop but the room stays darkened (Svetlo true), and
    /// vracaSeSaSpavanja is set for the next light tap. In both sleeping cases the splash hides
    /// after one second.
    /// </summary>
    public void EnergijaSpavacaSobaNaPocetku(int energijaSpavacaSoba)
    {
        if (PlayerPrefs.GetString("OstavljenDaSpava", "ne") == "da")    //ostavljena da spava
        {
            Debug.Log("spava");
            splash.SetActive(true);
            // UkljuciSobu(1) runs first; when Svetlo is false at that point it lights the room,
            // and the lines below then darken it, so this call must come before them.
            UkljuciSobu(1);
            if (energijaSpavacaSoba < 100)
            {
                SkriptaMacka.PremiumAnimacije(42);  //spava
                Svetlo = true;  //misli da j eupaljeno
                KontrolaMacke.DaliSpava = true;
                StartCoroutine("UpaliZZZ");
                SkriptaMacka.OnemoguciKlik();
                kontrolaZvuka.PustiLoop(12); //12 ZApocinju svirati dufke pocinju sa spavanjem
                ZatamniSpavanje.SetActive(true);
                SvetloEfekat.SetActive(false);
                SijalicaOnOFF[0].SetActive(false);
                SijalicaOnOFF[1].SetActive(true);
                vracaSeSaSpavanja = false;
            }
            else
            {
                Svetlo = true;
                KontrolaMacke.DaliSpava = false;
                StopCoroutine("UpaliZZZ");
                SkriptaMacka.OmoguciKlik();
                SpavanjeGame.SetActive(false);
                ZatamniSpavanje.SetActive(true);
                SvetloEfekat.SetActive(false);
                SobeTutorijali[9].SetActive(false);
                StartCoroutine("PoslePaljenjaSvetla");
                SijalicaOnOFF[0].SetActive(false);
                SijalicaOnOFF[1].SetActive(true);
                kontrolaZvuka.ZaustaviLoop(12); //12 ZApocinju svirati dufke pocinju sa spavanjem
                splash.SetActive(false);
                vracaSeSaSpavanja = true;
                SkriptaMacka.PremiumAnimacije(1);
            }
            StartCoroutine("UgasiSplash");
        }
        else
        {
            Debug.Log("ne spava");
            UkljuciSobu(0);
            // Only the first not-sleeping start of the app run hands over to LoaderMainScene
            // instead of hiding the splash here.
            if (firstTime)
            {
                firstTime = false;
                LoaderMainScene.instance.SetContinue();
            }
            else
            {
                StartCoroutine("UgasiSplash");
            }
        }
    }
    IEnumerator UgasiSplash()
    {
        yield return new WaitForSeconds(1f);
        splash.SetActive(false);
    }
    public void UkljuciPrethodnu()
    {
        UkljuciSobu(prethodnaSoba);
    }

    /// <summary>
    /// Each frame handles Escape first, then a tap as a press followed by a release. Both are
    /// ignored while mozeKlik is false.
    /// </summary>
    void Update()
    {

        // The Escape checks form a priority chain and only the first true condition acts:
        // settings, then the try and pump screens, then an open level (which does nothing), then
        // the music room (songs stop first), then the dress-up rooms, then room 7's buttons, then
        // room 8's background.
        if (Input.GetKeyUp(KeyCode.Escape) && mozeKlik)
        {
            Debug.Log("ovdeeeeeee");
            if (KontrolaMacke.AktivanSettingsEkran && !KontrolaMacke.aktivnidodatniekrani)
            {

                Debug.Log("ovdeeeeeee1");
                Debug.Log("gasi settings");
                UkljuciSobu(prethodnaSoba);
            }
            else if (TryEkran.TryAktivan)
            {
                Debug.Log("ovdeeeeeee2");
                TryEkranGame.SetActive(false);
                PumpEkranGame.SetActive(false);
            }
            else if (NoviLevel.OtvorenLevel)
            {
                Debug.Log("ovdeeeeeee3");
            }
            else if (KontrolaMacke.MuzickaSoba)
            {
                Debug.Log("ovdeeeeeee4");
                UgasiCarols();
                UkljuciSobu(prethodnaSoba);
            }
            else if (KontrolaMacke.DaLiJeUDressUPSoba)
            {
                Debug.Log("ovdeeeeeee5");
                UkljuciSobu(prethodnaSoba);
            }
            else if (SobeDugmiciEkrani[7].activeInHierarchy)
            {
                Debug.Log("ovdeeeeeee666");
                Debug.Log("ovdeeeeeee 7777777");
                UkljuciSobu(prethodnaSoba);
            }
            else if (SobePozadine[8].activeInHierarchy)
            {
                UkljuciSobu(prethodnaSoba);
            }
        }
        // A press cancels any pending lamp or sponge hint by clearing the flags the 13 s Invoke
        // checks, and hides hints already shown. The hit name is kept in rez and the button plays
        // its press animation.
        if (Input.GetMouseButtonDown(0) && mozeKlik)
        {
            proveriSpavacu = false;
            proveriKupatilo = false;
            if (RukaLampa.activeInHierarchy)
            {
                RukaLampa.SetActive(false);
            }
            if (RukaSundjer.activeInHierarchy)
            {
                RukaSundjer.SetActive(false);
            }
            rez = RaycastFunct(Input.mousePosition);
            if (rez != string.Empty)
            {
                AnimateButton(GameObject.Find(rez), 1);
            }
        }
        else if (Input.GetMouseButtonUp(0)&& mozeKlik)
        {
            if (rez != string.Empty)
            {
                string rez2 = RaycastFunct(Input.mousePosition);
                if (rez == rez2)
                {
                    // Names are matched exactly, so the scene objects must keep these names. A
                    // matching name with no branch below does nothing.
                    if (rez2 == "DugmeSobaIgra")
                    {
                        kontrolaZvuka.ZaustaviZvuk();
                        kontrolaZvuka.PustiZvuk(0);
                        UkljuciSobu(0);
                        prethodnaSoba = 0;
                    }
                    else if (rez2 == "TryColl")
                    {
                        TryEkranGame.SetActive(false);
                        PumpEkranGame.SetActive(false);
                        UkljuciSobu(0);
                        prethodnaSoba = 0;
                        kontrolaZvuka.PustiZvuk(0);
                    }
                    else if (rez2 == "PumpColl")
                    {
                        TryEkranGame.SetActive(false);
                        PumpEkranGame.SetActive(false);
                        UkljuciSobu(0);
                        prethodnaSoba = 0;
                        kontrolaZvuka.PustiZvuk(0);
                    }
                    else if (rez2 == "DugmeDress1")
                    {
                        kontrolaZvuka.ZaustaviZvuk();
                        kontrolaZvuka.PustiZvuk(0);
                        StartCoroutine(upalisakasnjenjem(rez2));
                        prethodnaSoba = 0;
                    }
                    else if (rez2 == "DugmeDress3")
                    {
                        kontrolaZvuka.ZaustaviZvuk();
                        kontrolaZvuka.PustiZvuk(0);
                        StartCoroutine(upalisakasnjenjem(rez2));
                        prethodnaSoba = 4;
                    }
                    else if (rez2 == "DugmeDress4")
                    {
                        kontrolaZvuka.ZaustaviZvuk();
                        kontrolaZvuka.PustiZvuk(0);
                        StartCoroutine(upalisakasnjenjem(rez2));
                        prethodnaSoba = 3;
                    }
                    else if (rez2 == "DugmeDress2")
                    {
                        kontrolaZvuka.ZaustaviZvuk();
                        kontrolaZvuka.PustiZvuk(0);
                        StartCoroutine(upalisakasnjenjem(rez2));
                        prethodnaSoba = 1;
                    }
                    else if (rez2 == "DugmeSpavacaSoba")
                    {
                        // While the bedroom is darkened, entering it leaves the current sound
                        // playing.
                        if (!Svetlo)
                        {
                            kontrolaZvuka.ZaustaviZvuk();
                        }
                        kontrolaZvuka.PustiZvuk(0);
                        UkljuciSobu(1);
                        prethodnaSoba = 1;
                    }
                    else if (rez2 == "DugmeDressUp")
                    {
                        kontrolaZvuka.ZaustaviZvuk();
                        kontrolaZvuka.PustiZvuk(0);
                        UkljuciSobu(2);
                        prethodnaSoba = 0;
                    }
                    else if (rez2 == "DugmeKuhinja")
                    {
                        kontrolaZvuka.ZaustaviZvuk();
                        kontrolaZvuka.PustiZvuk(0);
                        UkljuciSobu(3);
                        prethodnaSoba = 3;
                    }
                    else if (rez2 == "DugmeKupatilo")
                    {
                        kontrolaZvuka.ZaustaviZvuk();
                        kontrolaZvuka.PustiZvuk(0);
                        UkljuciSobu(4);
                        prethodnaSoba = 4;
                    }
                    else if (rez2 == "PlayMusicDugme")
                    {
                        SkriptaMacka.PremiumAnimacije(1);
                        kontrolaZvuka.ZaustaviZvuk();
                        if (KontrolaMacke.DaliHoceDaSeIgra)
                        {
                            kontrolaZvuka.PustiZvuk(0);
                            StartCoroutine(upalisakasnjenjem(rez2));
                        }
                        else
                        {
                            SkriptaMacka.PustiAnimacijuKadNeceDaSeIgra();
                        }
                    }
                    else if (rez2 == "DugmeBackCarols")
                    {
                        kontrolaZvuka.PustiZvuk(0);
                        StartCoroutine(upalisakasnjenjem(rez2));
                    }
                    else if (rez2 == "DugmeBackPKM")
                    {
                        kontrolaZvuka.PustiZvuk(0);
                        StartCoroutine(upalisakasnjenjem(rez2));
                    }
                    else if (rez2 == "ColCarrols")
                    {
                        if (MeniCarolsGore)
                        {
                            MeniCarolsGore = false;
                            PadajuciAnim.SetBool("JesteGore", false);
                            StrelicaPadajuci.localScale = new Vector3(2, -2, 2);
                        }
                        else
                        {
                            MeniCarolsGore = true;
                            PadajuciAnim.SetBool("JesteGore", true);
                            StrelicaPadajuci.localScale = new Vector3(2, 2, 2);
                        }

                    }
                    else if (rez2 == "DugggmePesmaAktivna")
                    {
                        GameObject.Find("ZvuciSve").SendMessage("PustiZvuk", 18);
                        kontrolaZvuka.PustiZvuk(0);
                        if (MeniCarolsGore)
                        {
                            MeniCarolsGore = false;
                            PadajuciAnim.SetBool("JesteGore", false);
                            StrelicaPadajuci.localScale = new Vector3(2, -2, 2);
                        }
                        else
                        {
                            MeniCarolsGore = true;
                            PadajuciAnim.SetBool("JesteGore", true);
                            StrelicaPadajuci.localScale = new Vector3(2, 2, 2);
                        }

                    }
                    else if (rez2 == "DugmePesma1")
                    {
                        kontrolaZvuka.PustiZvuk(0);
                        PustiPesmu(0, "dsad");
                    }
                    else if (rez2 == "DugmePesma2")
                    {
                        kontrolaZvuka.PustiZvuk(0);
                        PustiPesmu(1, "dsad");
                    }
                    else if (rez2 == "DugmePesma3")
                    {
                        kontrolaZvuka.PustiZvuk(0);
                        PustiPesmu(2, "dsad");
                    }
                    else if (rez2 == "DugmePesma4")
                    {
                        kontrolaZvuka.PustiZvuk(0);
                        PustiPesmu(3, "dsad");
                    }
                    else if (rez2 == "DugmePesma5")
                    {
                        kontrolaZvuka.PustiZvuk(0);
                        PustiPesmu(4, "dsad");
                    }
                    else if (rez2 == "DugmePesma6")
                    {
                        kontrolaZvuka.PustiZvuk(0);
                        PustiPesmu(5, "dsad");
                    }
                    else if (rez2 == "DuggmeSpavanje")
                    {

                        if (Svetlo)
                        {
                            if (aktivantutorijal)
                            {
                                PlayerPrefs.SetString("tutorijal", "sadsadasdsad");
                                KrajTutorijala();
                            }
                            else
                            {
                                Svetlo = false;  //misli da j eupaljeno
                                KontrolaMacke.DaliSpava = false;
                                nativeAdGame.SetActive(false);
                                kontrolaZvuka.ZaustaviLoop(12);
                                StopCoroutine("UpaliZZZ");
                                SkriptaMacka.OmoguciKlik();
                                SpavanjeGame.SetActive(false);
                                ZatamniSpavanje.SetActive(false);
                                SvetloEfekat.SetActive(true);
                                // With energy under 100 and no active object named Muve, the tap
                                // passes 8 to PremiumAnimacije and plays sound 32. Otherwise it
                                // passes 47 if the cat has just woken, else 1.
                                int energijaSpavacaSoba = PlayerPrefs.GetInt("EnergijaSpavacaSoba");
                                if (energijaSpavacaSoba < 100 && GameObject.Find("Muve") == null)
                                {
                                    SkriptaMacka.PremiumAnimacije(8);
                                    kontrolaZvuka.PustiZvuk(32);
                                }
                                else
                                {
                                    if (vracaSeSaSpavanja)
                                    {
                                        vracaSeSaSpavanja = false;
                                        SkriptaMacka.PremiumAnimacije(47);
                                    }
                                    else
                                    {
                                        SkriptaMacka.PremiumAnimacije(1);
                                    }
                                }
                                SobeTutorijali[13].SetActive(false);
                            }
                            kontrolaZvuka.PustiZvuk(17);
                            SijalicaOnOFF[0].SetActive(true);
                            SijalicaOnOFF[1].SetActive(false);
                        }
                        else if (KontrolaMacke.DaLiHoceDaSpava == false)
                        {
                            SobeTutorijali[13].SetActive(false);
                            if (KontrolaMacke.TraziDaSeKupa)
                            {
                                Debug.Log("Ako nece da spava a trazi da se kupa");
                                SkriptaMacka.PremiumAnimacije(15);  //nece da spava tjaz da se opere

                                if (Svetlo)
                                {
                                    Svetlo = false;  //misli da j eupaljeno
                                    KontrolaMacke.DaliSpava = false;
                                    StopCoroutine("UpaliZZZ");
                                    SkriptaMacka.OmoguciKlik();
                                    SpavanjeGame.SetActive(false);
                                    ZatamniSpavanje.SetActive(false);
                                    SvetloEfekat.SetActive(true);
                                    SkriptaMacka.PremiumAnimacije(1);
                                    SijalicaOnOFF[0].SetActive(true);
                                    SijalicaOnOFF[1].SetActive(false);
                                }
                                else
                                {
                                    Svetlo = true;
                                    ZatamniSpavanje.SetActive(true);
                                    SvetloEfekat.SetActive(false);
                                    SijalicaOnOFF[0].SetActive(false);
                                    SijalicaOnOFF[1].SetActive(true);
                                    kontrolaZvuka.PustiZvuk(18);
                                }
                            }
                            else if (KontrolaMacke.GladnaMacka)
                            {
                                SkriptaMacka.PremiumAnimacije(14);
                                // The hunger bubble appears only after the tutorial; UgasiOblak
                                // hides it after 2 s either way.
                                if (PlayerPrefs.HasKey("tutorijal"))
                                {
                                    OblacicGladnaMacka.SetActive(true);
                                }
                                StartCoroutine("UgasiOblak");

                                if (Svetlo)
                                {
                                    Svetlo = false;  //misli da j eupaljeno
                                    KontrolaMacke.DaliSpava = false;
                                    StopCoroutine("UpaliZZZ");
                                    SkriptaMacka.OmoguciKlik();
                                    SpavanjeGame.SetActive(false);
                                    ZatamniSpavanje.SetActive(false);
                                    SvetloEfekat.SetActive(true);
                                    SkriptaMacka.PremiumAnimacije(1);
                                }
                                else
                                {
                                    Svetlo = true;
                                    ZatamniSpavanje.SetActive(true);
                                    SvetloEfekat.SetActive(false);
                                    kontrolaZvuka.PustiZvuk(18);
                                }
                            }
                            else
                            {
                                if (Svetlo)
                                {
                                    Svetlo = false;  //misli da j eupaljeno
                                    KontrolaMacke.DaliSpava = false;
                                    StopCoroutine("UpaliZZZ");
                                    SkriptaMacka.OmoguciKlik();
                                    SpavanjeGame.SetActive(false);
                                    ZatamniSpavanje.SetActive(false);
                                    SvetloEfekat.SetActive(true);
                                    SkriptaMacka.PremiumAnimacije(1);
                                    kontrolaZvuka.PustiZvuk(17);
                                }
                                else
                                {
                                    Svetlo = true;
                                    ZatamniSpavanje.SetActive(true);
                                    SvetloEfekat.SetActive(false);
                                    kontrolaZvuka.PustiZvuk(18);
                                    SkriptaMacka.PremiumAnimacije(13);
                                    kontrolaZvuka.PustiZvuk(22);
                                }
                            }
                        }
                        else//ako hoce da spava mu se spava
                        {
                            SobeTutorijali[9].SetActive(false);
                            rukaPokazivac[5].SetActive(false);
                            Svetlo = true;
                            KontrolaMacke.DaliSpava = true;
                            kontrolaZvuka.PustiLoop(12);
                            if (Svetlo)
                            {
                                SkriptaMacka.OnemoguciKlik();
                                StartCoroutine("UpaliZZZ");
                            }
                            else
                            {
                                SpavanjeGame.SetActive(false);
                            }
                            ZatamniSpavanje.SetActive(true);
                            SvetloEfekat.SetActive(false);

                            // GameObject.Find only finds active objects, so the
                            // PremiumAnimacije(7) call is passed only while SpavanjeRoom is
                            // active.
                            if (GameObject.Find("SpavanjeRoom") != null)
                            {
                                SkriptaMacka.PremiumAnimacije(7);    //mica ide na spavanje
                            }
                            kontrolaZvuka.PustiZvuk(18); //18 ZA SADA PALJENJE I GASENJE SVETLA ISTO je
                            StartCoroutine("ReklameSpavanje", 0.001f);
                            if (!aktivantutorijal)
                            {
                                PrikaziNativeAd();
                            }
                            
                        }
                    }
                    else if (rez2 == "MoreGamesDugme")
                    {
                        if (KontrolaMacke.DaliHoceDaSeIgra)
                        {
                            kontrolaZvuka.PustiZvuk(0);
                            StartCoroutine(upalisakasnjenjem(rez2));
                        }
                        else
                        {
                            SkriptaMacka.PustiAnimacijuKadNeceDaSeIgra();
                        }
                    }
                    else if (rez2 == "KlupkoDugme")
                    {
                        if (KontrolaMacke.DaliHoceDaSeIgra)
                        {
                            kontrolaZvuka.PustiZvuk(0);
                            StartCoroutine(DugmeZaZakasnjenjem(rez2));
                        }
                        else
                        {
                            SkriptaMacka.PustiAnimacijuKadNeceDaSeIgra();
                        }
                    }
                    else if (rez2 == "IgraDugme")
                    {
                        StartCoroutine(DugmeZaZakasnjenjem(rez2));
                    }
                    else if (rez2 == "PoljubacDugme")
                    {
                        SkriptaMacka.PremiumAnimacije(1);
                        kontrolaZvuka.ZaustaviZvuk();
                        if (KontrolaMacke.DaliHoceDaSeIgra)
                        {
                            kontrolaZvuka.PustiZvuk(0);
                            mozeKlik = false;
                            StartCoroutine(upalisakasnjenjem(rez2));
                        }
                        else
                        {
                            SkriptaMacka.PustiAnimacijuKadNeceDaSeIgra();
                        }
                    }
                    else if (rez2 == "PoklonDugme")
                    {
                        prethodnaSoba = 0;
                        if (KontrolaMacke.DaliHoceDaSeIgra)
                        {
                            kontrolaZvuka.ZaustaviZvuk();
                            SkriptaMacka.PremiumAnimacije(1);
                            StartCoroutine(PrekiniPaPustiAnim(31));
                            SkriptaMacka.OtkaziCekanje();
                            StartCoroutine("Soba8");
                        }
                        else
                        {
                            SkriptaMacka.PustiAnimacijuKadNeceDaSeIgra();
                        }
                    }
                    else if (rez2 == "DugmeSettings")
                    {
                        kontrolaZvuka.PustiZvuk(0);
                        GameObject.Find("KontrolaEkrana").SendMessage("UpaliEkran", 7);
                    }
                    else if (rez2 == "DugmmeSound")
                    {
                        // Stores 3 for off and 1 for on; Start treats every value except 1 as off.
                        if (ZvukUkjucen)
                        {
                            AudioListener.volume = 0f;
                            IkonicaOff.SetActive(true);
                            ZvukUkjucen = false;
                            PlayerPrefs.SetInt("ZvukUkjucen", 3);
                        }
                        else
                        {
                            AudioListener.volume = 1f;
                            IkonicaOff.SetActive(false);
                            ZvukUkjucen = true;
                            PlayerPrefs.SetInt("ZvukUkjucen", 1);
                        }
                    }
                    else if (rez2 == "DugmmeSkip")
                    {
                        // Komunikacija is told about the skip only when such an object is active.
                        // The tutorial key is written before KrajTutorijala runs.
                        if (GameObject.Find("Komunikacija") != null)
                        {
                            GameObject.Find("Komunikacija").SendMessage("Reklame", "Skip");
                        }
                        kontrolaZvuka.PustiZvuk(0);
                        PlayerPrefs.SetString("tutorijal", "sadsadasdsad");
                        KrajTutorijala();
                    }
                    else if (rez2 == "DuugmmeClose")
                    {
                        kontrolaZvuka.PustiZvuk(0);
                        UkljuciSobu(prethodnaSoba);
                    }
                    else if (rez2 == "Krevet")
                    {
                        kontrolaZvuka.PustiZvuk(24);
                    }
                    else if (rez2 == "PapirDugme")
                    {
                        PKMFunkcija(1);
                    }
                    else if (rez2 == "KamenDugme")
                    {
                        PKMFunkcija(2);
                    }
                    else if (rez2 == "MakazeDugme")
                    {
                        PKMFunkcija(3);
                    }
                    else if (rez2 == "KovcegDuggme")
                    {
                        // numberOfVideos counts how often this dialog is opened, going up by one
                        // on every tap whether or not a video is watched.
                        kontrolaZvuka.ZaustaviZvuk();
                        kontrolaZvuka.PustiZvuk(0);
                        int numberOfVideos = PlayerPrefs.GetInt("numberOfVideos", 0);
                        watchDijalog.SetActive(true);
                        numberOfVideos++;
                        PlayerPrefs.SetInt("numberOfVideos", numberOfVideos);
                    }
                    else if (rez2 == "DugmePotion")
                    {
                        kontrolaZvuka.ZaustaviZvuk();
                        kontrolaZvuka.PustiZvuk(0);
                        int numberOfPotions = PlayerPrefs.GetInt("BrojPotions", 0);
                        if (numberOfPotions > 0)
                        {
                            numberOfPotions--;
                            kontrolaEner.PopioPotion();
                        }
                        PlayerPrefs.SetInt("BrojPotions", numberOfPotions);

                        
                        potionsText.text = PlayerPrefs.GetInt("BrojPotions").ToString();
                    }
                    else if (rez2 == "DugmmeBuyFull")
                    {
                        if (GameObject.Find("Komunikacija") != null)
                        {
                            GameObject.Find("Komunikacija").SendMessage("KupiInApp", "removeAds");
                        }
                    }
                    else if(rez2 == "DugmeKupidon")
                    {
                        Debug.Log("DugmeKupidon kliknuto");
                    }
                    else if (rez2 == "DugmeKupidonClose")
                    {
                        Debug.Log("DugmeKupidonClose kliknuto");
                        StartCoroutine("ReklameSpavanje", 0.01f);
                    }
                }
            }
            else
            {
                // A release that started on empty space, or moved off the pressed button, only
                // closes the song menu while the music room is shown.
                if (SobeDugmiciEkrani[6].activeInHierarchy)
                {
                    MeniCarolsGore = true;
                    PadajuciAnim.SetBool("JesteGore", true);
                    StrelicaPadajuci.localScale = new Vector3(2, 2, 2);
                }
            }
        }
    }
    /// <summary>
    /// Shown only through PrikaziNativeAd. Hidden again by the light-on tap, UpaliSvetlo and
    /// OtkaziReklameSpavanje.
    /// </summary>
    public GameObject nativeAdGame;

    private void PrikaziNativeAd()
    {
        nativeAdGame.SetActive(true);
    }

    /// <summary>
    /// Shows the watched dialog. The potion label reads BrojPotions only when OsveziBrojPotiona
    /// runs 0.5 s later, so a count stored within that half second is what appears.
    /// </summary>
    public void OdgledaoVideo(string pom)
    {
        watchedDijalog.SetActive(true);
        Invoke("OsveziBrojPotiona",0.5f);
    }

    public void OsveziBroj()
    {
        Invoke("OsveziBrojPotiona", 0.5f);
    }
    public void OsveziBrojPotiona()
    {
        potionsText.text = PlayerPrefs.GetInt("BrojPotions").ToString();
    }

    /// <summary>
    /// StopCoroutine with a string stops only coroutines started with that same string.
    /// ReklameSpavanje is always started that way in this class, so this cancels a request still
    /// waiting on its delay.
    /// </summary>
    public void OtkaziReklameSpavanje()
    {
        Debug.Log("OtkaziReklameSpavanje");
        nativeAdGame.SetActive(false);
        StopCoroutine("ReklameSpavanje");
    }
    /// <summary>
    /// After arg seconds it asks Komunikacija for the sleep ad, unless a tutorial is active by
    /// then. With no active Komunikacija object nothing happens.
    /// </summary>
    IEnumerator ReklameSpavanje(float arg)
    {
        yield return new WaitForSeconds(arg);
        Debug.Log("reklameSpavanje");
        if (!aktivantutorijal)
        {
            if (GameObject.Find("Komunikacija") != null)
            {
                GameObject.Find("Komunikacija").SendMessage("Reklame", "Spavanje");
            }
        }
    }
    IEnumerator Soba8()
    {
        yield return new WaitForSeconds(3.5f);
        UkljuciSobu(8);
    }
    /// <summary>
    /// Forwards a note number to SviranjeSoba, which must be an active object.
    /// </summary>
    void NotaKliknuta(int nota)
    {
        GameObject.Find("SviranjeSoba").SendMessage("PustiNotu", nota);
    }
    /// <summary>
    /// The three buttons pass 1 for PapirDugme, 2 for KamenDugme and 3 for MakazeDugme to the
    /// PapirKamenMakaze object.
    /// </summary>
    void PKMFunkcija(int pom)
    {
        GameObject.Find("PapirKamenMakaze").SendMessage("Odabir", pom);
    }
    /// <summary>
    /// Waits 0.4 s, then plays 34 for the ball or 33 for the game when kupljeno is stored; without
    /// it, both open the buy screen.
    /// </summary>
    IEnumerator DugmeZaZakasnjenjem(string arg)
    {
        yield return new WaitForSeconds(0.4f);
        if (arg == "KlupkoDugme")
        {
            if (PlayerPrefs.HasKey("kupljeno"))
            {
                kontrolaZvuka.ZaustaviZvuk();
                StartCoroutine(PrekiniPaPustiAnim(34));
            }
            else
            {
                buyEkran.SetActive(true);
            }
        }
        else if (arg == "IgraDugme")
        {
            if (PlayerPrefs.HasKey("kupljeno"))
            {
                kontrolaZvuka.ZaustaviZvuk();
                StartCoroutine(PrekiniPaPustiAnim(33));
            }
            else
            {
                buyEkran.SetActive(true);
            }
        }
    }
    /// <summary>
    /// Hides the butterfly, kiss, gift box and tutorial overlay 12 first, then waits 0.05 s before
    /// passing arg to PremiumAnimacije, so those objects are already off when it starts.
    /// </summary>
    IEnumerator PrekiniPaPustiAnim(int arg)
    {
        Leptir.SetActive(false);
        Poljubac.SetActive(false);
        poklonKutija.SetActive(false);
        SobeTutorijali[12].SetActive(false);
        yield return new WaitForSeconds(0.05f);
        SkriptaMacka.PremiumAnimacije(arg);
    }
    /// <summary>
    /// Started with an IEnumerator rather than a name, so StopCoroutine with a string cannot cancel
    /// it. It runs the button's action 0.4 s after the click sound. The checks on DaliHoceDaSeIgra
    /// are repeated here because the cat's state can change during the wait.
    /// </summary>
    IEnumerator upalisakasnjenjem(string arg)
    {
        yield return new WaitForSeconds(0.4f);
        if (arg == "MoreGamesDugme")
        {
            if (KontrolaMacke.DaliHoceDaSeIgra)
            {
                KontrolaMacke.paliMiniGamesizLevoMenija = true;
                GameObject.Find("KontrolaEkrana").SendMessage("UpaliEkran", 4);
            }
            else
            {
                SkriptaMacka.PustiAnimacijuKadNeceDaSeIgra();
            }
        }
        else if (arg == "PlayMusicDugme")
        {
            if (KontrolaMacke.DaliHoceDaSeIgra)
            {
                SkriptaMacka.OtkaziCekanje();
                UkljuciSobu(6);
                PokreniCarols();
            }
            else
            {
                SkriptaMacka.PustiAnimacijuKadNeceDaSeIgra();
            }
        }
        else if (arg == "DugmeBackCarols")
        {
            UkljuciSobu(prethodnaSoba);
            UgasiCarols();
        }
        else if (arg == "DugmeBackPKM")
        {
            UkljuciSobu(prethodnaSoba);
        }
        else if (arg == "PoljubacDugme")
        {
            if (KontrolaMacke.DaliHoceDaSeIgra)
            {
                Leptir.SetActive(false);
                UkljuciSobu(7);
            }
            else
            {
                SkriptaMacka.PustiAnimacijuKadNeceDaSeIgra();
            }
            mozeKlik = true;
        }
        else if (arg == "DugmeDress1")
        {
            UkljuciSobu(9);
        }
        else if (arg == "DugmeDress3")
        {
            UkljuciSobu(10);
        }
        else if (arg == "DugmeDress4")
        {
            UkljuciSobu(11);
        }
        else if (arg == "DugmeDress2")
        {
            UkljuciSobu(12);
        }
    }
    /// <summary>
    /// Shows Poljubac after 0.5 s and hides it 2 s later through UgasiPoljubac.
    /// </summary>
    IEnumerator PosaljiPoljubac()
    {
        yield return new WaitForSeconds(0.5f);
        Poljubac.SetActive(true);
        StartCoroutine("UgasiPoljubac");
    }
    IEnumerator UgasiPoljubac()
    {
        yield return new WaitForSeconds(2f);
        Poljubac.SetActive(false);
    }
    IEnumerator UgasiOblak()
    {
        yield return new WaitForSeconds(2f);
        OblacicGladnaMacka.SetActive(false);
    }
    IEnumerator RukaNaKutiju()
    {
        yield return new WaitForSeconds(1f);
        SobeTutorijali[12].SetActive(true);
    }
    /// <summary>
    /// MenjajBoje and Promeni start each other by name, switching the camera icon between black and
    /// red every 0.5 s with no end. Stopping it means stopping both names.
    /// </summary>
    IEnumerator MenjajBoje()
    {
        yield return new WaitForSeconds(0.5f);
        ikonicaKamera.GetComponent<SpriteRenderer>().color = Color.black;
        StartCoroutine("Promeni");
    }
    IEnumerator Promeni()
    {
        yield return new WaitForSeconds(0.5f);
        ikonicaKamera.GetComponent<SpriteRenderer>().color = Color.red;
        StartCoroutine("MenjajBoje");
    }
    /// <summary>
    /// Shows SpavanjeGame 2 s after sleep starts, but only if SpavanjeRoom is active and DaliSpava
    /// is still true. Each wake path calls StopCoroutine("UpaliZZZ") to cancel a show still
    /// pending.
    /// </summary>
    IEnumerator UpaliZZZ()
    {
        yield return new WaitForSeconds(2f);
        if (GameObject.Find("SpavanjeRoom") != null)
        {
            if (KontrolaMacke.DaliSpava)
            {
                SpavanjeGame.SetActive(true);
            }
        }
        yield return new WaitForSeconds(2f);
    }

    public GameObject IkonicaOff;
    public GameObject loaderGame;
    public GameObject watchDijalog;
    public GameObject watchedDijalog;
    public KontrolaEnergija kontrolaEner;

    /// <summary>
    /// Entry from another screen. It opens the music room only in the main room with a cat that
    /// wants to play; outside the main room it does nothing.
    /// </summary>
    public void UpaliCarolsizHowToPlay()
    {
        if (KontrolaMacke.DaliHoceDaSeIgra &&KontrolaMacke.GlavnaSoba)
        {
            UkljuciSobu(6);
            PokreniCarols();
        }
        else
        {
            if (KontrolaMacke.GlavnaSoba)
            {
                SkriptaMacka.PustiAnimacijuKadNeceDaSeIgra();
            }
        }
    }
    /// <summary>
    /// Same gift sequence as PoklonDugme (31, then room 8 after 3.5 s), but it runs only from the
    /// main room and neither calls OtkaziCekanje nor sets prethodnaSoba.
    /// </summary>
    public void UpaliPianoHow()
    {
        if (KontrolaMacke.DaliHoceDaSeIgra && KontrolaMacke.GlavnaSoba)
        {
            kontrolaZvuka.ZaustaviZvuk();
            SkriptaMacka.PremiumAnimacije(1);
            StartCoroutine(PrekiniPaPustiAnim(31));
            StartCoroutine("Soba8");
        }
        else
        {
            if (KontrolaMacke.GlavnaSoba)
            {
                SkriptaMacka.PustiAnimacijuKadNeceDaSeIgra();
            }
        }
    }
    public GameObject Leptir;
    public GameObject NewItem;
    public GameObject RukaLampa;
    /// <summary>
    /// Set when the bedroom opens and cleared by any press. ProveriSpavacuSobu, invoked 13 s later,
    /// shows the lamp hint only if no press came in between and the tutorial is finished.
    /// proveriKupatilo does the same for the sponge in the bathroom.
    /// </summary>
    bool proveriSpavacu = false;
    private void ProveriSpavacuSobu()
    {
        if (PlayerPrefs.HasKey("tutorijal") && proveriSpavacu)
        {
            RukaLampa.SetActive(true);
        }
    }
    public GameObject RukaSundjer;
    bool proveriKupatilo = false;
    public TextMesh potionsText;
    public KontrolaEnergija levelNesto;
    private void ProveriSobuKupatilo()
    {
        if (PlayerPrefs.HasKey("tutorijal") && proveriKupatilo)
        {
            RukaSundjer.SetActive(true);
        }
    }
    /// <summary>
    /// Switches to room sobiche. Rooms in this class are 0 main, 1 bedroom, 2 dress-up, 3 kitchen,
    /// 4 bathroom, 6 music, 7 from the kiss button, 8 from the gift, and 9 to 12 the per-room
    /// dress-up screens. The steps run in order: cat position, shared flags, tutorial or full
    /// button set, bottom highlight and hint timers, light state, then one-of-N activation.
    /// </summary>
    public void UkljuciSobu(int sobiche)
    {
        NewItem.SetActive(false);
        if (prethodnaSoba == 4)
        {
            SkriptaMacka.ZaustaviPisanje();
        }
        if (sobiche == 6 || sobiche == 7 || sobiche == 9)   //srecna neiza z apoklone i klupko soba
        {
            DugmiciLevo[7].SetActive(false);
        }
        else
        {
            DugmiciLevo[7].SetActive(true);
        }
        // Rooms 4 and 10 share one cat position and rooms 1 and 12 another; every other room uses
        // (0, 0.2, 0).
        if (sobiche == 4 || sobiche == 10)
        {
            CelaMacka.position = new Vector3(-0.18f, 0.21f, -1.02f);
        }
        else if (sobiche == 1 || sobiche == 12)
        {
            CelaMacka.position = new Vector3(0.13f, -0.04f, 1.34f);
        }
        else
        {
            CelaMacka.position = new Vector3(0f, 0.2f, 0f);
        }
        trenutnaSoba = sobiche;
        KontrolaMacke.GlavnaSoba = sobiche == 0;
        // True for 2, 9, 10, 11 and 12, and false for 8 and 13.
        KontrolaMacke.DaLiJeUDressUPSoba = (sobiche > 8 && sobiche < 13) || sobiche == 2;
        if (!PlayerPrefs.HasKey("tutorijal"))
        {
            if (!krajTutorijala)
            {
                ProveriTutorijal(sobiche);
            }
            else
            {
                // The key is written first, so ProveriTutorijal skips its steps and KrajTutorijala
                // closes the tutorial.
                PlayerPrefs.SetString("tutorijal", "sad");
                ProveriTutorijal(sobiche);
                KrajTutorijala();
            }
        }
        else
        {
            // After the tutorial every overlay is hidden, the bottom row is shown with its
            // highlights cleared, and the first DugmiciDole.Length right buttons are shown.
            for (int i = 0; i < SobeTutorijali.Length; i++)
            {
                SobeTutorijali[i].SetActive(false);
            }
            for (int i = 0; i < DugmiciDole.Length; i++)
            {
                DugmiciDole[i].SetActive(true);
                DugmiciDoleIznad[i].SetActive(false);
                DugmiciDesno[i].SetActive(true);
            }
        }
        if (sobiche == 0 && PlayerPrefs.HasKey("tutorijal"))
        {
            for (int i = 0; i < DugmiciDoleIznad.Length; i++)
            {
                DugmiciDoleIznad[i].SetActive(false);
            }
            DugmiciDoleIznad[0].SetActive(true);
        }
        else if (sobiche == 1)
        {
            potionsText.text = PlayerPrefs.GetInt("BrojPotions").ToString();
            // CancelInvoke before Invoke restarts the 13 s hint timer on each entry instead of
            // stacking calls.
            CancelInvoke("ProveriSpavacuSobu");
            proveriSpavacu = true;
            Invoke("ProveriSpavacuSobu", 13f);
            for (int i = 0; i < DugmiciDoleIznad.Length; i++)
            {
                DugmiciDoleIznad[i].SetActive(false);
            }
            DugmiciDoleIznad[3].SetActive(true);

        }
        else if (sobiche == 2)
        {

            for (int i = 0; i < DugmiciDoleIznad.Length; i++)
            {
                DugmiciDoleIznad[i].SetActive(false);
            }
            DugmiciDoleIznad[2].SetActive(true);
        }
        else if (sobiche == 3)
        {
            for (int i = 0; i < DugmiciDoleIznad.Length; i++)
            {
                DugmiciDoleIznad[i].SetActive(false);
            }
            DugmiciDoleIznad[1].SetActive(true);
        }
        else if (sobiche == 4)
        {
            CancelInvoke("ProveriSobuKupatilo");
            proveriKupatilo = true;
            Invoke("ProveriSobuKupatilo", 13f);
            for (int i = 0; i < DugmiciDoleIznad.Length; i++)
            {
                DugmiciDoleIznad[i].SetActive(false);
            }
            DugmiciDoleIznad[2].SetActive(true);
        }
        if (!kamcorde)
        {
            DugmiciDesno[2].SetActive(false);
            DugmiciDesno[4].SetActive(false);
        }

        if (sobiche == 0)
        {
            GameObject.Find("KontrolaEkrana").SendMessage("UpaliEkran", 5);
        }

        // Entering the bedroom keeps an existing darkness. Only a lit room is reset here.
        if (sobiche == 1)   //spavacaSoba
        {

            if (!Svetlo)
            {
                MackaCela.localPosition = new Vector3(0f, 0.16f, 0f);
                SpavanjeGame.SetActive(false);
                Svetlo = false;
                SkriptaMacka.PremiumAnimacije(1);
                ZatamniSpavanje.SetActive(false);
                SvetloEfekat.SetActive(true);
                MackaCela.localPosition = Vector3.zero;
            }
            OblacicGladnaMacka.SetActive(false);

        }
        else if (sobiche == 6 || sobiche == 7)
        {
            // Rooms 6 and 7 hide the bottom row and the first DugmiciDole.Length right buttons,
            // and stop loop 12.
            for (int i = 0; i < DugmiciDole.Length; i++)
            {
                DugmiciDole[i].SetActive(false);
                DugmiciDesno[i].SetActive(false);
            }
            kontrolaZvuka.ZaustaviLoop(12);
        }
        else
        {
            // Every other room resets to lit, stops loop 15 through the ZvuciSve object, stops
            // loop 12 and hides the hunger bubble. Leaving the bedroom therefore always ends the
            // darkened state.
            GameObject.Find("ZvuciSve").SendMessage("ZaustaviLoop", 15);
            SpavanjeGame.SetActive(false);
            Svetlo = false;
            SkriptaMacka.PremiumAnimacije(1);
            ZatamniSpavanje.SetActive(false);
            SvetloEfekat.SetActive(true);
            MackaCela.localPosition = Vector3.zero;
            OblacicGladnaMacka.SetActive(false);
            kontrolaZvuka.ZaustaviLoop(12);
        }
        // Exactly one index's state object, background and buttons are turned on, and all others
        // are turned off.
        for (int i = 0; i < SobePozadine.Length; i++)
        {
            if (i == sobiche)
            {
                AktivnaStanja[i].SetActive(true);
                SobePozadine[i].SetActive(true);
                SobeDugmiciEkrani[i].SetActive(true);
            }
            else
            {
                AktivnaStanja[i].SetActive(false);
                SobePozadine[i].SetActive(false);
                SobeDugmiciEkrani[i].SetActive(false);

            }
        }
        // Rooms 2 and 5 to 8 reuse the main room's background: for sobiche 6, background 6 is
        // turned off again and background 0 on.
        if (((sobiche > 4 && sobiche < 9) || sobiche == 2))
        {
            SobePozadine[sobiche].SetActive(false);
            SobePozadine[0].SetActive(true);
        }
        // The bedroom turns off clicks through the cat script's OnemoguciKlik; all other rooms
        // turn them back on.
        if (sobiche == 1)
        {
            SkriptaMacka.OnemoguciKlik();
        }
        else
        {
            SkriptaMacka.OmoguciKlik();
        }
        PrvoPaljenjeSoba = false;
    }
    public void UpaliOblacicPrviTut()
    {
        StartCoroutine("UpaliOblakTutorijalPRVI");
    }
    IEnumerator UpaliOblakTutorijalPRVI()
    {
        yield return new WaitForSeconds(2f);
        SobeTutorijali[0].SetActive(true);
    }

    IEnumerator UgasiTutzaMiniGames()
    {
        yield return new WaitForSeconds(4f);
        for (int i = 0; i < SobeTutorijali.Length; i++)
        {
            SobeTutorijali[i].SetActive(false);
        }
    }
    /// <summary>
    /// Hides all overlays, shows mini-game hints 10 and 11, and hides them again after 4 s through
    /// UgasiTutzaMiniGames.
    /// </summary>
    public void HoceDaIgraMiniIgrice()
    {
        for (int i = 0; i < SobeTutorijali.Length; i++)
        {
            SobeTutorijali[i].SetActive(false);
        }
        SobeTutorijali[10].SetActive(true);
        SobeTutorijali[11].SetActive(true);
        StartCoroutine("UgasiTutzaMiniGames");
    }

    /// <summary>
    /// Wakes the cat without changing Svetlo: the room stays darkened and vracaSeSaSpavanja is set.
    /// The next DuggmeSpavanje tap therefore takes the light-on branch and passes 47 to
    /// PremiumAnimacije, unless that tap takes the energy-below-100 branch.
    /// </summary>
    public void UpaliSvetlo()
    {
        nativeAdGame.SetActive(false);
        for (int i = 0; i < SobeTutorijali.Length; i++)
        {
            SobeTutorijali[i].SetActive(false);
        }
        SobeTutorijali[13].SetActive(true);
        SpavanjeGame.SetActive(false);
        StopCoroutine("UpaliZZZ");
        SkriptaMacka.OmoguciKlik();
        kontrolaZvuka.ZaustaviLoop(12);
        vracaSeSaSpavanja = true;
        SkriptaMacka.PremiumAnimacije(1);
        
    }
    /// <summary>
    /// One second after waking, a hungry cat shows the bubble with 14 for two seconds.
    /// </summary>
    IEnumerator PoslePaljenjaSvetla()
    {
        yield return new WaitForSeconds(1f);
        if (KontrolaMacke.GladnaMacka)
        {
            OblacicGladnaMacka.SetActive(true);
            SkriptaMacka.PremiumAnimacije(14);
            yield return new WaitForSeconds(2f);
            OblacicGladnaMacka.SetActive(false);
        }
    }
    /// <summary>
    /// Tutorial step machine, active only until the tutorijal key exists. Each visited room first
    /// hides every left and right button, overlay and pointer, then reveals just the buttons and
    /// overlay for the current step. Per-room flags pick the first-visit or follow-up overlay.
    /// </summary>
    public void ProveriTutorijal(int BrojSoba)
    {
        if (!PlayerPrefs.HasKey("tutorijal"))
        {
            Debug.Log("KOJA SOBA " + BrojSoba);
            dugmeSkipTutorijal.SetActive(true);
            aktivantutorijal = true;
            if (BrojSoba == 0/*HOL*/)//POSLE SpavacaSoba
            {
                for (int i = 0; i < DugmiciLevo.Length; i++)
                {
                    DugmiciLevo[i].SetActive(false);
                }
                for (int i = 0; i < DugmiciDesno.Length; i++)
                {
                    DugmiciDesno[i].SetActive(false);
                }
                for (int i = 0; i < SobeTutorijali.Length; i++)
                {
                    SobeTutorijali[i].SetActive(false);
                }
                for(int i = 0; i < rukaPokazivac.Length; i++)
                {
                    rukaPokazivac[i].SetActive(false);
                }
                // Main room visits: the first points to the kitchen, the second shows overlay 6
                // with pointer 3, and later visits show overlay 7 with PetMe and set the stomach,
                // play and no-sleep flags.
                if (!nijeTutorijal)//Prvi ulazak PosleSpavacaSoba da ide na kuhinju
                {
                    Debug.Log(" Trazi da ide u kuhinju ");
                    nijeTutorijal = true;
                    DugmiciDole[1].SetActive(true);
                    DugmiciDoleIznad[1].SetActive(true);
                    SobeTutorijali[BrojSoba].SetActive(true);
                    rukaPokazivac[2].SetActive(true);
                    DugmiciDoleIznad[0].SetActive(false);
                }
                else if (!prvaSobaTutorijal)
                {
                    Debug.Log(" Ovde Sam 1 ");
                    prvaSobaTutorijal = true;
                    DugmiciLevo[5].SetActive(true);
                    DugmiciDesno[0].SetActive(true);
                    DugmiciDole[0].SetActive(true);
                    DugmiciDoleIznad[2].SetActive(false);
                    DugmiciDoleIznad[0].SetActive(true);
                    SobeTutorijali[6].SetActive(true);
                    rukaPokazivac[3].SetActive(true);
                }
                else
                {
                    Debug.Log("Ovde sam 2");
                    KontrolaMacke.stomakZaTutorijal = true;
                    KontrolaMacke.DaliHoceDaSeIgra = true;
                    prvaSobaTutorijal = true;
                    DugmiciLevo[5].SetActive(true);
                    DugmiciDesno[0].SetActive(true);
                    DugmiciDole[0].SetActive(true);
                    DugmiciDoleIznad[0].SetActive(true);
                    SobeTutorijali[7].SetActive(true);
                    PetMe.SetActive(true);
                    KontrolaMacke.SpavaJojSe = false;
                    Debug.Log("ne spava mu se");
                    KontrolaMacke.DaliHoceDaSeIgra = true;
                }
            }
            else if (BrojSoba == 3/*KUHINJA*/)    //nakon pocetnog ekrana
            {
                for (int i = 0; i < DugmiciLevo.Length; i++)
                {
                    DugmiciLevo[i].SetActive(false);
                }
                for (int i = 0; i < DugmiciDesno.Length; i++)
                {
                    DugmiciDesno[i].SetActive(false);
                }
                for (int i = 0; i < SobeTutorijali.Length; i++)
                {
                    SobeTutorijali[i].SetActive(false);
                }
                for (int i = 0; i < rukaPokazivac.Length; i++)
                {
                    rukaPokazivac[i].SetActive(false);
                }
                DugmiciDole[1].SetActive(true);
                DugmiciDoleIznad[1].SetActive(true);
                SobeTutorijali[1].SetActive(true);
                GameObject.Find("KontrolaMacke").SendMessage("PodesiKuhinjuZaTutorijal");
            }
            else if (BrojSoba == 4/*KUPATILO*/)    //nakon pocetnog ekrana
            {
                for (int i = 0; i < DugmiciLevo.Length; i++)
                {
                    DugmiciLevo[i].SetActive(false);
                }
                for (int i = 0; i < DugmiciDesno.Length; i++)
                {
                    DugmiciDesno[i].SetActive(false);
                }
                for (int i = 0; i < SobeTutorijali.Length; i++)
                {
                    SobeTutorijali[i].SetActive(false);
                }
                for (int i = 0; i < rukaPokazivac.Length; i++)
                {
                    rukaPokazivac[i].SetActive(false);
                }
                DugmiciDole[2].SetActive(true);
                DugmiciDoleIznad[2].SetActive(true);
                // The bathroom shows overlay 2 with pointer 0 on the first visit and overlay 3
                // afterwards.
                if (!kupatiloTutorijal)
                {
                    kupatiloTutorijal = true;
                    SobeTutorijali[2].SetActive(true);
                    rukaPokazivac[0].SetActive(true);
                }
                else
                {
                    SobeTutorijali[3].SetActive(true);
                }
            }
            else if (BrojSoba == 2/*DRESS UP*/)    //nakon pocetnog ekrana
            {
                for (int i = 0; i < DugmiciLevo.Length; i++)
                {
                    DugmiciLevo[i].SetActive(false);
                }
                for (int i = 0; i < DugmiciDesno.Length; i++)
                {
                    DugmiciDesno[i].SetActive(false);
                }
                for (int i = 0; i < SobeTutorijali.Length; i++)
                {
                    SobeTutorijali[i].SetActive(false);
                }
                for (int i = 0; i < rukaPokazivac.Length; i++)
                {
                    rukaPokazivac[i].SetActive(false);
                }
                DugmiciDole[1].SetActive(true);
                DugmiciDoleIznad[1].SetActive(true);
                // The dress-up room shows overlay 4 with pointer 2 on the first visit and overlay
                // 5 afterwards.
                if (!dressUpTutorijal)
                {
                    dressUpTutorijal = true;
                    SobeTutorijali[4].SetActive(true);
                    rukaPokazivac[2].SetActive(true);
                }
                else
                {
                    SobeTutorijali[5].SetActive(true);
                }
                DugmiciLevo[5].SetActive(true);
                DugmiciDesno[0].SetActive(true);
            }
            else if (BrojSoba == 1/*Spavaca soba*/)
            {
                for (int i = 0; i < DugmiciLevo.Length; i++)
                {
                    DugmiciLevo[i].SetActive(false);
                }
                for (int i = 0; i < DugmiciDesno.Length; i++)
                {
                    DugmiciDesno[i].SetActive(false);
                }
                for (int i = 0; i < SobeTutorijali.Length; i++)
                {
                    SobeTutorijali[i].SetActive(false);
                }
                for (int i = 0; i < rukaPokazivac.Length; i++)
                {
                    rukaPokazivac[i].SetActive(false);
                }
                DugmiciLevo[5].SetActive(true);
                DugmiciDesno[0].SetActive(true);
                DugmiciDesno[3].SetActive(true);
                DugmiciDole[3].SetActive(true);
                DugmiciDoleIznad[3].SetActive(true);
                PetMe.SetActive(false);
                // The first bedroom visit makes the cat sleepy through levelNesto and shows
                // overlay 8. The second shows overlay 9 and sets krajTutorijala, so the next
                // UkljuciSobu ends the tutorial.
                if (!spavacasobaTutorijal)
                {
                    levelNesto.PodesiDaTiSeSpava();
                    spavacasobaTutorijal = true;
                    SobeTutorijali[8].SetActive(true);
                    rukaPokazivac[1].SetActive(true);
                    KontrolaMacke.SpavaJojSe = true;
                    Debug.Log("-----spava joj se sad-------" + KontrolaMacke.SpavaJojSe);
                    levelNesto.PodesiDaTiSeSpava();
                }
                else
                {
                    SobeTutorijali[9].SetActive(true);
                    rukaPokazivac[5].SetActive(true);
                    krajTutorijala = true;
                }
            }

            // Room 10 ends the tutorial at once.
            if (BrojSoba == 10)
            {
                KrajTutorijala();
            }
        }
    }

    /// <summary>
    /// Leaves the tutorial in one pass. It shows every button row, hides all rooms and overlays,
    /// and wakes the cat if the room was darkened. It then opens the main room directly without
    /// UkljuciSobu and lays out the buttons again. Finally it seeds the five energy preferences and
    /// tells Dugmici, writes the tutorijal key, resets the bath and food flags, and shows
    /// TryEkranGame after 1 s.
    /// </summary>
    void KrajTutorijala()
    {
        PlayerPrefs.SetString("zavrsioCeoTut", "aaa");
        aktivantutorijal = false;
        PetMe.SetActive(false);
        for (int i = 0; i < DugmiciDoleIznad.Length; i++)
        {
            DugmiciDoleIznad[i].SetActive(true);
        }
        for (int i = 0; i < DugmiciLevo.Length; i++)
        {
            DugmiciLevo[i].SetActive(true);
        }
        for (int i = 0; i < DugmiciDole.Length; i++)
        {
            DugmiciDole[i].SetActive(true);
        }
        for (int i = 0; i < DugmiciDesno.Length; i++)
        {
            DugmiciDesno[i].SetActive(true);
        }
        for (int i = 0; i < SobeTutorijali.Length; i++)
        {
            SobeTutorijali[i].SetActive(false);
        }
        for (int i = 0; i < AktivnaStanja.Length; i++)
        {
            AktivnaStanja[i].SetActive(false);
        }
        for (int i = 0; i < SobePozadine.Length; i++)
        {
            SobePozadine[i].SetActive(false);
        }
        for (int i = 0; i < SobeDugmiciEkrani.Length; i++)
        {
            SobeDugmiciEkrani[i].SetActive(false);
        }
        for (int i = 0; i < rukaPokazivac.Length; i++)
        {
            rukaPokazivac[i].SetActive(false);
        }
        // The show-all loop above turns on right buttons 2 and 4, so they are hidden again here
        // while kamcorde is false.
        if (!kamcorde)
        {
            DugmiciDesno[2].SetActive(false);
            DugmiciDesno[4].SetActive(false);
        }
        dugmeSkipTutorijal.SetActive(false);
        if (Svetlo)
        {
            Svetlo = false;
            KontrolaMacke.DaliSpava = false;
            StopCoroutine("UpaliZZZ");
            SkriptaMacka.OmoguciKlik();
            SpavanjeGame.SetActive(false);
            ZatamniSpavanje.SetActive(false);
            SvetloEfekat.SetActive(true);
            SkriptaMacka.PremiumAnimacije(8);
        }
        AktivnaStanja[0].SetActive(true);
        SobePozadine[0].SetActive(true);
        SobeDugmiciEkrani[0].SetActive(true);
        prethodnaSoba = 0;
        KontrolaMacke.GlavnaSoba = true;
        KontrolaMacke.DaLiJeUDressUPSoba = false;
        PodesiDugmice();
        PlayerPrefs.SetInt("EnergijaSpavacaSoba", 85);
        PlayerPrefs.SetInt("EnergijaSobaIgra", 25);
        PlayerPrefs.SetInt("EnergijaSobaDress", 40);
        PlayerPrefs.SetInt("EnergijaKuhinja", 45);
        PlayerPrefs.SetInt("EnergijaKupatilo", 65);
           GameObject.Find("Dugmici").SendMessage("PodesiEnergijePrviPut");
        SkriptaMacka.PremiumAnimacije(1);
        PlayerPrefs.SetString("tutorijal", "sadsadasdsad");
        SkriptaMacka.TrakaSahranom();
        SkriptaMacka.PodesiDaLiJePrljava();
        KontrolaMacke.DaLiJeOkupana = false;
        KontrolaMacke.PojeoHranu = false;
        for (int i = 0; i < DugmiciZaDress.Length; i++)
        {
            DugmiciZaDress[i].SetActive(true);
        }
        StartCoroutine("TryKasnije");
        // Places the cat at the default position that UkljuciSobu uses for rooms other than 1, 4,
        // 10 and 12.
        CelaMacka.position = new Vector3(0f, 0.2f, 0f);
    }
    public GameObject TryEkranGame;
    public GameObject PumpEkranGame;
    IEnumerator TryKasnije()
    {
        yield return new WaitForSeconds(1);
        TryEkranGame.SetActive(true);
    }
    /// <summary>
    /// Queues the next song after the current clip plus 0.5 s: a 120 s clip waits 120.5 s. After
    /// index 5 the chain continues at index 1, otherwise at the next index.
    /// </summary>
    IEnumerator ZakaziPesmu(float vreme)
    {
        yield return new WaitForSeconds(vreme + 0.5f);
        if (trenutnaPesma == 5)
        {
            PustiPesmu(1, "dsad");
        }
        else
        {
            PustiPesmu(trenutnaPesma + 1, "dsad");
        }
    }

    /// <summary>
    /// Switches to song pesma when it differs from the current one: it shows the localised title,
    /// plays that AudioSource, stops all others and schedules the next song. With any arg except
    /// "prviput" the cat also dances. The song menu always collapses at the end.
    /// </summary>
    public void PustiPesmu(int pesma, string arg)
    {

        if (trenutnaPesma != pesma)
        {
            string jezik = PlayerPrefs.GetString("jezik");
            TextAsset xmlFile =  (TextAsset)Resources.Load("Lokalizacija/" + jezik); // string tekst u sebi desifruje xml fajl sa jezikom
            XmlDocument xmldoc = new XmlDocument();
            // With no resolver, XmlDocument does not fetch external DTDs or entities while
            // parsing.
            xmldoc.XmlResolver = null;
            xmldoc.LoadXml(xmlFile.ToString());
            XmlNode node = xmldoc.FirstChild;
            // FirstChild must be the element holding the strings; an XML declaration at the top of
            // the resource would be the first child instead. A resource must exist under
            // Lokalizacija for the stored jezik value.
            ImePesme.text = node.ChildNodes[brojkeZaPesme[pesma]].InnerText;
            if (jezik == "Arapski")
            {
                // Arabic titles are passed through ArabicFixer.Fix before display in the TextMesh.
                ImePesme.text = ArabicFixer.Fix(ImePesme.text);
            }
            // The pending next-song timer is stopped before a new one starts, so only one chain
            // runs.
            StopCoroutine("ZakaziPesmu");
            trenutnaPesma = pesma;
            for (int i = 0; i < Pesmica.Length; i++)
            {
                if (i == trenutnaPesma)
                {
                    Pesmica[i].Play();
                    StartCoroutine("ZakaziPesmu", Pesmica[i].clip.length);

                }
                else
                {
                    Pesmica[i].Stop();
                }
            }
        }
        if (arg != "prviput")
        {
            Igraj();
        }
        MeniCarolsGore = true;
        PadajuciAnim.SetBool("JesteGore", true);
        StrelicaPadajuci.localScale = new Vector3(2, 2, 2);
    }

    /// <summary>
    /// Picks one of three dance states at random. When the same pick repeats, a different state is
    /// used: pick 1 gives 101 the first time and 102 if the previous pick was also 1. kojaAnimPesme
    /// stores the latest pick.
    /// </summary>
    private void Igraj()
    {
        randPesme = UnityEngine.Random.Range(0, 3);
        int anim = 0;
        if (randPesme == 0)
        {
            if (kojaAnimPesme == 0)//2
            {
                anim = 101;//2
            }
            else
            {
                anim = 100;//1
            }
            kojaAnimPesme = 0;
        }
        else if (randPesme == 1)
        {
            if (kojaAnimPesme == 1)
            {
                anim = 102;//3
            }
            else
            {
                anim = 101;//2
            }
            kojaAnimPesme = 1;
        }
        else
        {
            if (kojaAnimPesme == 2)
            {
                anim = 100;//1
            }
            else
            {
                anim = 102;//3
            }
            kojaAnimPesme = 2;
        }
        MackaAnim.SetInteger("MackaAnimacija", anim);
    }
    /// <summary>
    /// Resetting trenutnaPesma to -1 makes PustiPesmu(1) load the title and play even when song 1
    /// was last. "prviput" leaves the first dance to IGRAJMO.
    /// </summary>
    public void PokreniCarols()
    {
        StrelicaPadajuci.localScale = new Vector3(2, 2, 2);
        MeniCarolsGore = true;
        trenutnaPesma = -1;
        StartCoroutine("IGRAJMO");
        PustiPesmu(1, "prviput");
    }
    /// <summary>
    /// After 0.01 s it maps a random 1 to 100, 2 to 101 and 0 to 102.
    /// </summary>
    IEnumerator IGRAJMO()
    {
        yield return new WaitForSeconds(0.01f);
        int anim = 0;
        randPesme = UnityEngine.Random.Range(0, 3);
        if (randPesme == 1)
        {
            anim = 100;
        }
        else if (randPesme == 2)
        {
            anim = 101;
        }
        else
        {
            anim = 102;
        }
        MackaAnim.SetInteger("MackaAnimacija", anim);
    }

    /// <summary>
    /// Stops the song chain and the dance and resets the animator to 1. MuzickaSoba is cleared only
    /// 0.2 s later, by ZakasniMusic.
    /// </summary>
    public void UgasiCarols()
    {
        SkriptaMacka.OmoguciKlik2();
        StopCoroutine("ZakaziPesmu");
        StopCoroutine("IGRAJMO");
        MeniCarolsGore = true;
        MackaAnim.SetInteger("MackaAnimacija", 1);
        StartCoroutine("ZakasniMusic");
    }
    IEnumerator ZakasniMusic()
    {
        yield return new WaitForSeconds(0.2f);
        KontrolaMacke.MuzickaSoba = false;
    }
    private void PodesiKamcord()
    {
    }
    /// <summary>
    /// Press feedback only. A name containing "Dugme" but not "DugmePesma" plays click_Button at
    /// speed 2, and a name containing "Dugmme" plays click_Button1 at 2.5. Names such as
    /// DuggmeSpavanje match neither and are not animated.
    /// </summary>
    void AnimateButton(GameObject btn, int Onoff)
    {
        if (Onoff == 1)
        {
            if (btn.name.Contains("Dugme"))
            {
                if (!btn.name.Contains("DugmePesma"))
                {
                    if (btn.GetComponent<Animation>() != null)
                    {
                        btn.GetComponent<Animation>()["click_Button"].speed = 2f;
                        btn.GetComponent<Animation>().Play("click_Button");
                    }
                }
            }
            else if (btn.name.Contains("Dugmme"))
            {
                if (btn.GetComponent<Animation>() != null)
                {
                    btn.GetComponent<Animation>()["click_Button1"].speed = 2.5f;
                    btn.GetComponent<Animation>().Play("click_Button1");
                }
            }
        }
    }
    private string rez = string.Empty;
    /// <summary>
    /// Casts from HudCamera through the screen point up to 30 units and returns the hit transform's
    /// name, or an empty string when nothing is hit; Update compares these names.
    /// </summary>
    private string RaycastFunct(Vector3 tach)
    {
        RaycastHit hit;
        Ray ray = HudCamera.ScreenPointToRay(tach + Vector3.forward * 4.71f);
        if (Physics.Raycast(ray, out hit, 30f))
        {
            return hit.transform.name;
        }
        return string.Empty;
    }
}
