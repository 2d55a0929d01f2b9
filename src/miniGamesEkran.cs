/*
 * Runs a scrollable list of mini-game buttons with an optional native ad panel at its top. Each
 * press stores the hit name, real time, slider height and pointer height; while held, the slider
 * follows the pointer within limits, and a release is a tap only if it ends on the same object
 * within 0.15 s. Taps load a scene after messages to Komunikacija, open a game through the Android
 * activity, close the screen, or dismiss the ad panel. PodesiNative sets the scroll limit and
 * layout from the ad state on every enable.
 */
using UnityEngine;
using UnityEngine.UI;

public class miniGamesEkran : MonoBehaviour
{
    /// <summary>
    /// Plays sound 0 on every handled tap except taps on the ad panel.
    /// </summary>
    public KontrolaZvuka ctrlZvuka;
    public Camera HudCamera;
    /// <summary>
    /// Real time of the last press, from realtimeSinceStartup so a changed timeScale does not
    /// affect tap timing.
    /// </summary>
    float Vreme;
    public Transform HolderSlider;
    /// <summary>
    /// World y of the pointer at press, measured through HudCamera.
    /// </summary>
    float PocetnaMis;
    /// <summary>
    /// Slider local y at press; drag offsets are applied to this value, not to the current
    /// position.
    /// </summary>
    float PocetnaSlider;
    /// <summary>
    /// True from a press that did not hit BlokMain or Blok until the next release.
    /// </summary>
    bool PoceoScroll;
    /// <summary>
    /// Upper clamp for the slider's local y: 9.9 while the ad panel is shown, 8.7 otherwise;
    /// static, so the value persists between enables.
    /// </summary>
    public static float GranicaGore = 8.7f;
    /// <summary>
    /// Fixed lower clamp for the slider's local y.
    /// </summary>
    float granicaDole = 0.16f;

    /// <summary>
    /// These two objects sit 1.2 units lower while the ad panel is shown and return to y 0 when it
    /// is hidden.
    /// </summary>
    public Transform levoIspodNative;
    public Transform desnoIspodNative;
    public GameObject nativeCeoObj;
    public GameObject ctaButton;
    public GameObject iconButton;
    public GameObject adsenceButton;
    public Text ctaText;
    public Text titleText;
    public Image iconImage;

    string rez = string.Empty;

    void OnEnable()
    {
		KontrolaMacke.aktivnidodatniekrani = true;
		// Only the key's presence is checked, so LogujSe is sent to the GooglePlay object on the
		// first enable only, for as long as the key stays stored.
		if (!PlayerPrefs.HasKey("nekadPokusaoLogIN"))
       	{
			PlayerPrefs.SetString("nekadPokusaoLogIN", "aaaa");
		    GameObject.Find("GooglePlay").SendMessage("LogujSe");
		}
        // Runs on every enable so the layout follows the ad's current state.
        PodesiNative();
	}
    /// <summary>
    /// Shows the ad panel only when the ad is flagged loaded and RegisterForMiniGame returns true;
    /// both failure paths apply the same hidden layout with limit 8.7.
    /// </summary>
    void PodesiNative()
    {
        if(Komunikacija.instance.unifiedNativeAdFullyLoadedMiniGames)
        {
            bool uspelNative = Komunikacija.instance.RegisterForMiniGame(ctaButton,iconButton,adsenceButton);
            if (uspelNative)
            {
                GranicaGore = 9.9f;
                nativeCeoObj.SetActive(true);
                levoIspodNative.localPosition = new Vector3(0,-1.2f,0);
                desnoIspodNative.localPosition = new Vector3(2.72f,-1.2f,0);
                PodesiPodatkeZaNative();
            }
            else
            {
                GranicaGore = 8.7f;
                nativeCeoObj.SetActive(false);
                levoIspodNative.localPosition = Vector3.zero;
                desnoIspodNative.localPosition = new Vector3(2.72f,0,0);
            }
        }
        else
        {
            GranicaGore = 8.7f;
            nativeCeoObj.SetActive(false);
            levoIspodNative.localPosition = Vector3.zero;
            desnoIspodNative.localPosition = new Vector3(2.72f,0,0);
        }
    }
    /// <summary>
    /// Copies title and call-to-action text, then picks the icon: the ad icon if present, else the
    /// first texture in texturesMiniGames, else the icon image is hidden.
    /// </summary>
    void PodesiPodatkeZaNative()
    {
		try
		{
            iconImage.gameObject.SetActive(true);
	        titleText.text = Komunikacija.adtitleFaceMiniGames;
	        ctaText.text = Komunikacija.adCalltoActionFaceMiniGames;
	        Texture2D icon = Komunikacija.instance.iconMiniGames;
	        if(icon!=null)
	        {
	            // The sprite spans the whole texture with a centered pivot.
	            iconImage.sprite = Sprite.Create(icon, new Rect(0, 0, icon.width, icon.height), new Vector2(0.5f, 0.5f));
	        }
	        else
	        {
	            icon =  Komunikacija.instance.texturesMiniGames[0];
	            if(icon!=null)
	            {
	                iconImage.sprite = Sprite.Create(icon, new Rect(0, 0, icon.width, icon.height), new Vector2(0.5f, 0.5f));
	            }
	            else
	            {
	                iconImage.gameObject.SetActive(false);
	            }
	        }
		}
		catch (System.Exception)
		{
            // Any exception, for example from indexing an empty texturesMiniGames, clears the
            // loaded flag; PodesiNative then takes its hidden branch, so there is one retry at
            // most and the panel ends hidden.
            Komunikacija.instance.unifiedNativeAdFullyLoadedMiniGames = false;
            PodesiNative();
		}
    }
    /// <summary>
    /// Clears the loaded flag and rebuilds the layout without the panel, so GranicaGore drops back
    /// to 8.7 and the two lower objects move up.
    /// </summary>
    public void KliknutNative()
    {
        Komunikacija.instance.unifiedNativeAdFullyLoadedMiniGames = false;
        PodesiNative();
    }
    void OnDisable()
    {
        // Cleared on every disable, so the left-menu origin must be set again on the next opening;
        // kontrolaEkrana.UpaliEkran sets it when izIgrica is true.
        KontrolaMacke.paliMiniGamesizLevoMenija = false;
		KontrolaMacke.aktivnidodatniekrani = false;
    }

    void Update()
    {
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            // Escape returns to screen 5 when this screen was opened through the left-menu path,
            // otherwise to screen 2; the close button follows the same rule.
            if(!KontrolaMacke.paliMiniGamesizLevoMenija)
            {
                GameObject.Find("KontrolaEkrana").SendMessage("UpaliEkran",2);
            }
            else if(KontrolaMacke.paliMiniGamesizLevoMenija)
            {
                GameObject.Find("KontrolaEkrana").SendMessage("UpaliEkran",5);
            }
        }

        if (Input.GetMouseButtonDown(0))
        {
            rez = RaycastFunct(Input.mousePosition);
            // Time, slider height and pointer height are captured on every press, even one that
            // starts no scroll.
            Vreme = Time.realtimeSinceStartup;
            PocetnaSlider = HolderSlider.localPosition.y;
            PocetnaMis = HudCamera.ScreenToWorldPoint(Input.mousePosition).y;
            // A press on BlokMain or Blok does not scroll; any other press, including one that hit
            // nothing, does.
            if (rez != "BlokMain" && rez != "Blok")
            {
                PoceoScroll = true;
            }
        }
        if (Input.GetMouseButton(0))
        {
            if (PoceoScroll)
            {
                // Target is the press height moved by the pointer's travel: slider 2.0, pointer
                // from 1.0 to 3.0 gives 2.0 - (1.0 - 3.0) = 4.0, then clamped to [0.16,
                // GranicaGore].
                float calc = PocetnaSlider - (PocetnaMis - HudCamera.ScreenToWorldPoint(Input.mousePosition).y);
                // MoveTowards moves at most 0.4 units per frame, so a fast drag catches up over
                // several frames; from 2.0 to 4.0 takes five frames.
                HolderSlider.localPosition = Vector3.MoveTowards(HolderSlider.localPosition,new Vector3(HolderSlider.localPosition.x, Mathf.Clamp(calc, granicaDole, GranicaGore),HolderSlider.localPosition.z),0.4f);
            }
        }
        else if (Input.GetMouseButtonUp(0))
        {
            if (PoceoScroll)
            {
                PoceoScroll = false;
            }
            if (rez != string.Empty)
            {
                string rez02 = RaycastFunct(Input.mousePosition);
                // A press lasting 0.15 s or more is treated as a drag and triggers nothing, even
                // if it ends on the same object.
                if (rez == rez02 && Time.realtimeSinceStartup - Vreme < 0.15f)
                {
                    if (rez == rez02)
                    {
                        if (rez02 == "MiniDuugmmeClose")
                        {
                            // Close sets the same two mini-game flags as the scene launches before
                            // returning.
                            KontrolaMacke.UsaoUMiniIgricu = true;
                            KontrolaMacke.PoceoDaIgraMiniIgricu = true;
                            ctrlZvuka.PustiZvuk(0);
                            if(!KontrolaMacke.paliMiniGamesizLevoMenija)
                            {
                                GameObject.Find("KontrolaEkrana").SendMessage("UpaliEkran",2);
                            }
                            else
                            {
                                GameObject.Find("KontrolaEkrana").SendMessage("UpaliEkran",5);
                            }
                        }
                        else if (rez02 == "JumpIgra")
                        {
                            KontrolaMacke.UsaoUMiniIgricu = true;
                            KontrolaMacke.PoceoDaIgraMiniIgricu = true;
                            // Each scene launch sets both mini-game flags, sends UcitajReklame
                            // with a per-game name and LogujDogadjaj with an event name to
                            // Komunikacija, plays sound 0, then loads a scene by build index;
                            // SendMessage runs the handlers before the load call.
                            GameObject.Find("Komunikacija").SendMessage("UcitajReklame","Jumping");
                            GameObject.Find("Komunikacija").SendMessage("LogujDogadjaj","PocetakIgrice:6dogJump");
                            Debug.Log("JumpIgra");	
                            ctrlZvuka.PustiZvuk(0);	
                            Application.LoadLevel(6);
                        }
                        else if (rez02 == "FlappyIgra")
                        {
                            KontrolaMacke.UsaoUMiniIgricu = true;
                            KontrolaMacke.PoceoDaIgraMiniIgricu = true;
                            GameObject.Find("Komunikacija").SendMessage("UcitajReklame","Flappy");
                            GameObject.Find("Komunikacija").SendMessage("LogujDogadjaj","PocetakIgrice:2flappyDog");
                            Debug.Log("2Igra");	
                            ctrlZvuka.PustiZvuk(0);	
                            Application.LoadLevel(2);
                        }
                        else if (rez02 == "FoodIgra")
                        {
                            KontrolaMacke.UsaoUMiniIgricu = true;
                            KontrolaMacke.PoceoDaIgraMiniIgricu = true;
                            GameObject.Find("Komunikacija").SendMessage("UcitajReklame","Food");
                            GameObject.Find("Komunikacija").SendMessage("LogujDogadjaj","PocetakIgrice:3foodDrop");
                            Debug.Log("3Igra");	
                            ctrlZvuka.PustiZvuk(0);	
                            Application.LoadLevel(3);
                        }
                        else if (rez02 == "WatchIgra")
                        {
                            KontrolaMacke.UsaoUMiniIgricu = true;
                            KontrolaMacke.PoceoDaIgraMiniIgricu = true;
                            GameObject.Find("Komunikacija").SendMessage("UcitajReklame","WatchOut");
                            GameObject.Find("Komunikacija").SendMessage("LogujDogadjaj","PocetakIgrice:4watchOut");
                            Debug.Log("4Igra");	
                            ctrlZvuka.PustiZvuk(0);	
                            Application.LoadLevel(4);
                        }
                        else if (rez02 == "SpikesIgra")
                        {
                            KontrolaMacke.UsaoUMiniIgricu = true;
                            KontrolaMacke.PoceoDaIgraMiniIgricu = true;
                            GameObject.Find("Komunikacija").SendMessage("UcitajReklame","Spikes");
                            GameObject.Find("Komunikacija").SendMessage("LogujDogadjaj","PocetakIgrice:5DogSpikes");
                            ctrlZvuka.PustiZvuk(0);	
                            Application.LoadLevel(5);
                        }
                        else if (rez02 == "MasterMindIgra")
                        {
                            KontrolaMacke.UsaoUMiniIgricu = true;
                            KontrolaMacke.PoceoDaIgraMiniIgricu = true;
                            GameObject.Find("Komunikacija").SendMessage("UcitajReklame","Master");
                            // This is the only launch that resets PocetniMastermind.IzMastermind,
                            // done before scene 7 loads.
                            PocetniMastermind.IzMastermind = false;
                            GameObject.Find("Komunikacija").SendMessage("LogujDogadjaj","PocetakIgrice:7Mastermind");
                            ctrlZvuka.PustiZvuk(0);	
                            Application.LoadLevel(7);
                        }
                        else if (rez02 == "SmashIgra")
                        {
                            KontrolaMacke.UsaoUMiniIgricu = true;
                            KontrolaMacke.PoceoDaIgraMiniIgricu = true;
                            GameObject.Find("Komunikacija").SendMessage("UcitajReklame","Smash");
                            GameObject.Find("Komunikacija").SendMessage("LogujDogadjaj","PocetakIgrice:9Smash");
                            ctrlZvuka.PustiZvuk(0);	
                            Application.LoadLevel(9);
                        }
                        else if (rez02 == "XOIgra")
                        {
                            KontrolaMacke.UsaoUMiniIgricu = true;
                            KontrolaMacke.PoceoDaIgraMiniIgricu = true;
                            GameObject.Find("Komunikacija").SendMessage("UcitajReklame","TicTac");
                            GameObject.Find("Komunikacija").SendMessage("LogujDogadjaj","PocetakIgrice:8IksOks");
                            ctrlZvuka.PustiZvuk(0);	
                            Application.LoadLevel(8);
                        }
                        else if (rez02 == "KimmyIgra")
                        {
                            // These entries load no scene and set no mini-game flags; they log an
                            // event and pass a name to MiniIgrica, which can differ from the hit
                            // object's name, as EmmaIgra passing "MyTalkingCat".
                            GameObject.Find("Komunikacija").SendMessage("LogujDogadjaj","OtvaraIgricu:TalkingPanda");
                            ctrlZvuka.PustiZvuk(0);	
                            MiniIgrica("KimmyIgra");
                        }

                        else if (rez02 == "LadyDogIgra")
                        {
                            GameObject.Find("Komunikacija").SendMessage("LogujDogadjaj","OtvaraIgricu:LadyDogIgra");
                            ctrlZvuka.PustiZvuk(0);	
                            MiniIgrica("LadyDogIgra");
                        }
                        else if (rez02 == "TalkingCatIgra")
                        {
                            GameObject.Find("Komunikacija").SendMessage("LogujDogadjaj","OtvaraIgricu:TalkingCat");
                            ctrlZvuka.PustiZvuk(0);	
                            MiniIgrica("TalkingCat");
                        }
                        else if (rez02 == "PregnantEmmaIgra")
                        {
                            GameObject.Find("Komunikacija").SendMessage("LogujDogadjaj","OtvaraIgricu:PregnantEmmaIgra");
                            ctrlZvuka.PustiZvuk(0);	
                            MiniIgrica("PregnantEmmaIgra");
                        }

                        else if (rez02 == "EmmaIgra")
                        {
                            GameObject.Find("Komunikacija").SendMessage("LogujDogadjaj","OtvaraIgricu:MyTalkingKitty");
                            ctrlZvuka.PustiZvuk(0);	
                            MiniIgrica("MyTalkingCat");
                        }
                        else if (rez02 == "MashaIgra")
                        {
                            GameObject.Find("Komunikacija").SendMessage("LogujDogadjaj","OtvaraIgricu:MyTalkingKitty");
                            ctrlZvuka.PustiZvuk(0);	
                            MiniIgrica("MashaIgra");
                        }
                        else if (rez02 == "OscarIgra")
                        {
                            GameObject.Find("Komunikacija").SendMessage("LogujDogadjaj","OtvaraIgricu:MyTalkingKitty");
                            ctrlZvuka.PustiZvuk(0);	
                            MiniIgrica("OscarIgra");
                        }
                        else if (rez02 == "LuiIgra")
                        {
                            GameObject.Find("Komunikacija").SendMessage("LogujDogadjaj","OtvaraIgricu:Louie");
                            ctrlZvuka.PustiZvuk(0);	
                            MiniIgrica("LuiIgra");
                        }
                        else if (rez02 == "IconButton")
                        {
                            // Tapping either the icon or the ad button dismisses the panel through
                            // KliknutNative.
                            KliknutNative();
                        }
                        else if (rez02 == "nativeAdDugme")
                        {
                            KliknutNative();
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Calls OtvoriMajice on the current Android activity, reached through
    /// UnityPlayer.currentActivity; the using blocks dispose the Java references.
    /// </summary>
    void Majice()
    {
        Debug.Log("majice");
        
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("OtvoriMajice");
            }
        }
    }
    /// <summary>
    /// Uses the same activity route to call OtvoriIgricu with ime.
    /// </summary>
    void MiniIgrica(string ime)
    {
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("OtvoriIgricu",ime);
            }
        }
    }
    /// <summary>
    /// Returns the first collider name within 30 units along HudCamera's ray through the pointer,
    /// or an empty string on a miss.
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
