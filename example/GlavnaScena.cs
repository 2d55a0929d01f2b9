/*
 * Builds the main scene's objects in code at every app start: each object, its components, the
 * public fields the scripts read, and a BoxCollider wherever a name is meant to be tapped. Small
 * helpers make a named object under a parent with an active flag, a button at a grid cell or a
 * given place, rows of inactive objects, audio sources, and text, label and image parts. Napravi
 * resets the grid counter, then creates everything in an order where objects that other scripts
 * look up when enabled come first, and glavniEkran, which takes references to most of them, comes
 * last. The only state kept between helpers is celija, the next free grid cell, counted per build.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The main scene, as Unity's scene file would hold it: every object the scripts find by name, every
/// public field they use wired, and every name they compare a hit to as an object with a BoxCollider at
/// a place of its own. Rooms and the HUD lie at z 0, screens at z -1, dialogs at z -2 (nearer the camera).
/// </summary>
public static class GlavnaScena
{
    /// <summary>
    /// Index of the next free cell for the grid overload of Dugme; only that overload advances it,
    /// and Napravi sets it back to 0 so each build hands out the same places in the same order.
    /// </summary>
    static int celija;

    /// <summary>
    /// Every object in the scene goes through here. The flag is the object's own: a child made
    /// active under an inactive parent is still not active in the hierarchy, which is what
    /// Domacin.Meta and AktivniObjekti check, so many buttons below can't be tapped until their
    /// holder is switched on.
    /// </summary>
    static GameObject Obj(string ime, GameObject roditelj = null, bool aktivan = true)
    {
        GameObject g = new GameObject(ime);
        // A null parent leaves the object at the root of the scene.
        g.transform.SetParent(roditelj == null ? null : roditelj.transform);
        g.SetActive(aktivan);
        return g;
    }
    /// <summary>
    /// A button: a box at the next free place of the grid in the middle of the screen.
    /// </summary>
    static GameObject Dugme(string ime, GameObject roditelj, float z = 0, bool aktivan = true)
    {
        // Post-increment hands this button the current cell and reserves the next one.
        int k = celija++;
        // Eleven columns 0.3 apart from x -1.5 to 1.5, with rows stepping down 0.3 from y 4.2.
        // Cell 10 gives x = -1.5 + 10·0.3 = 1.5 at y 4.2; cell 11 wraps to x -1.5, y 3.9. Only x
        // and y come from the cell; z is the caller's layer.
        return Dugme(ime, roditelj, new Vector3(-1.5f + (k % 11) * 0.3f, 4.2f - (k / 11) * 0.3f, z), aktivan);
    }
    static GameObject Dugme(string ime, GameObject roditelj, Vector3 mesto, bool aktivan = true)
    {
        GameObject g = Obj(ime, roditelj, aktivan);
        // The place is set in world space after parenting, so it does not depend on where the
        // parent sits.
        g.transform.position = mesto;
        // A 0.2 cube around the object's origin, so Domacin's MestoNaEkranu aims at the position
        // itself; being smaller than the 0.3 grid step, neighbouring grid buttons leave a 0.1 gap
        // and never overlap.
        g.AddComponent<BoxCollider>().size = new Vector3(0.2f, 0.2f, 0.2f);
        g.AddComponent<Animation>();
        return g;
    }
    /// <summary>
    /// Names run from the prefix plus 0 to the prefix plus n-1, e.g. Hint0 to Hint13 for 14; the
    /// objects start inactive unless asked otherwise.
    /// </summary>
    static GameObject[] Niz(string prefiks, int n, GameObject roditelj, bool aktivan = false)
    {
        GameObject[] niz = new GameObject[n];
        for (int i = 0; i < n; i++)
        {
            niz[i] = Obj(prefiks + i, roditelj, aktivan);
        }
        return niz;
    }
    static AudioSource Zvuk(GameObject g, float duzina, bool petlja = false)
    {
        // Each call adds another AudioSource to g, so several sources can share one object; the
        // callers keep the returned references.
        AudioSource a = g.AddComponent<AudioSource>();
        a.clip = new AudioClip();
        a.clip.name = g.name + "Klip";
        a.clip.length = duzina;
        a.loop = petlja;
        return a;
    }
    static AudioSource[] Zvuci(GameObject g, int n, params int[] petlje)
    {
        AudioSource[] niz = new AudioSource[n];
        for (int i = 0; i < n; i++)
        {
            // Every clip here has length 1, and an index listed in petlje gets a looping source:
            // Zvuci(g, 33, 5, 12, 15) gives 33 sources of which 5, 12 and 15 loop. With no
            // indices, none loop.
            niz[i] = Zvuk(g, 1f, System.Array.IndexOf(petlje, i) >= 0);
        }
        return niz;
    }
    static Text Tekst(string ime, GameObject roditelj)
    {
        GameObject g = Obj(ime, roditelj);
        g.AddComponent<RectTransform>();
        return g.AddComponent<Text>();
    }
    static TextMesh Natpis(string ime, GameObject roditelj)
    {
        GameObject g = Obj(ime, roditelj);
        g.AddComponent<MeshRenderer>();
        return g.AddComponent<TextMesh>();
    }
    static Image Slika(string ime, GameObject roditelj)
    {
        GameObject g = Obj(ime, roditelj);
        return g.AddComponent<Image>();
    }

    /// <summary>
    /// Builds the scene; Scena.Pokreni then sends Awake and OnEnable, as a loaded scene gets them.
    /// </summary>
    public static void Napravi()
    {
        // Restarting at cell 0 keeps every grid button's place the same across builds in one
        // process.
        celija = 0;
        // Set before anything is created; nothing in this method clears it again.
        Scena.Ucitava = true;
        // One pair of fonts and one pair of materials serve the localization, the subscription
        // form and the Spikes and Pump labels alike; the names are what tells each pair apart.
        Font standardni = new Font(), tajlandski = new Font();
        standardni.name = "Standardni";
        tajlandski.name = "Tajlandski";
        Material obican = new Material(), tajMaterijal = new Material();

        GameObject kamera = Obj("HudCamera");
        // Domacin projects every tap through Camera.main, which finds a camera by this tag; the
        // same Camera is then handed to each script with a HUD camera field. At z -10 it is
        // nearest to the dialogs at z -2, then the screens at -1, then the rooms at 0.
        kamera.tag = "MainCamera";
        kamera.transform.position = new Vector3(0, 0, -10);
        Camera hud = kamera.AddComponent<Camera>();

        // Komunikacija first: the others read Komunikacija.instance when they are enabled.
        GameObject komGo = Obj("Komunikacija");
        Komunikacija kom = komGo.AddComponent<Komunikacija>();

        GameObject zvuciSve = Obj("ZvuciSve");
        KontrolaZvuka kontrolaZvuka = zvuciSve.AddComponent<KontrolaZvuka>();
        // 33 sources on ZvuciSve; indices 5, 12 and 15 loop.
        kontrolaZvuka.Zvuci = Zvuci(zvuciSve, 33, 5, 12, 15);
        GameObject zvuciSkripta = Obj("ZvuciSkripta");
        // Three sources; only index 2 loops. ZvuciMaster below gets three that don't loop.
        zvuciSkripta.AddComponent<ZvuciSkripta>().Zvuci = Zvuci(zvuciSkripta, 3, 2);
        GameObject zvuciMaster = Obj("ZvuciMaster");
        zvuciMaster.AddComponent<ZvuciMaster>().Zvuci = Zvuci(zvuciMaster, 3);

        // The language: its OnEnable saves "jezik" before the mini games' labels read it.
        GameObject lokGo = Obj("Lokalizacija");
        uniqueLocalization lok = lokGo.AddComponent<uniqueLocalization>();
        lok.StandardFont = standardni;
        lok.thaiFont = tajlandski;
        lok.texts = new uniqueLocalization.TextElementList();
        // PromenaJezika shares the Lokalizacija object and is pointed at the same
        // uniqueLocalization.
        lokGo.AddComponent<PromenaJezika>().JezikSkripta = lok;

        GameObject gp = Obj("GooglePlay");
        kom.googleLeader = gp.AddComponent<GPlaySkripta>();
        GameObject dugmici = Obj("Dugmici");
        // The one KontrolaEnergija, given to glavniEkran further down twice, as kontrolaEner and
        // as levelNesto.
        KontrolaEnergija energija = dugmici.AddComponent<KontrolaEnergija>();

        // The pet.
        GameObject celaMacka = Obj("CelaMacka");
        // The pet is nested CelaMacka, MackaCela, KontrolaMacke; glavniEkran gets the outer two as
        // transforms.
        GameObject mackaCela = Obj("MackaCela", celaMacka);
        GameObject mackaGo = Obj("KontrolaMacke", mackaCela);
        Animator mackaAnim = mackaGo.AddComponent<Animator>();
        // The pet's own collider; it is sized to 0.6 by 0.6 by 0.2 further down, once the bed
        // behind it exists.
        BoxCollider kolajder = mackaGo.AddComponent<BoxCollider>();
        KontrolaMacke macka = mackaGo.AddComponent<KontrolaMacke>();
        macka.MackaAnim = mackaAnim;
        macka.KolajderMacke = kolajder;
        macka.Prljavstina = Obj("Prljavstina", mackaGo, false);

        // The talking pet's ears.
        GameObject slushanje = Obj("Slushanje");
        // MicControlC and slusanjeIsmaranje share the Slushanje object; that same object goes to
        // the pet here and to the piano room further down.
        MicControlC mic = slushanje.AddComponent<MicControlC>();
        mic.mixer = new UnityEngine.Audio.AudioMixer();
        mic.SlushanjeSkripta = slushanje.AddComponent<slusanjeIsmaranje>();
        macka.Slushanje = slushanje;

        // The splash, with the loader on it.
        GameObject splash = Obj("Splash");
        splash.AddComponent<LoaderMainScene>();

        // Screens 1-12 (kontrolaEkrana counts from 1): 3 how to play, 4 mini games, 5 the hall's HUD, 7 settings.
        GameObject keGo = Obj("KontrolaEkrana");
        kontrolaEkrana ke = keGo.AddComponent<kontrolaEkrana>();
        ke.ekrani = new GameObject[12];
        string[] imenaEkrana = { "Ekran1", "Ekran2", "HowToPlayEkran", "MiniGamesEkran", "GlavniEkran", "RateEkran", "SettingsEkran", "Ekran8", "Ekran9", "Ekran10", "Ekran11", "Ekran12" };
        for (int i = 0; i < 12; i++)
        {
            // Only index 4, GlavniEkran (screen 5), starts active; the other eleven screens are
            // created inactive under KontrolaEkrana.
            ke.ekrani[i] = Obj(imenaEkrana[i], keGo, i == 4);
        }
        // An inactive root object, shared later with glavniEkran as its loaderGame too.
        ke.loaderGame = Obj("LoaderGame", null, false);

        GameObject ekranHow = ke.ekrani[2];
        howtoplayEkran how = ekranHow.AddComponent<howtoplayEkran>();
        how.HudCamera = hud;
        foreach (string ime in new[] { "HowToPlayDuugmmeClose", "CetrvtiDeoPlayGames", "PetiDeoPlayGames", "SestiDeoPiano" })
        {
            // The first grid buttons of the build, cells 0 to 3 at the screens' z -1:
            // HowToPlayDuugmmeClose at (-1.5, 4.2), SestiDeoPiano at (-0.6, 4.2).
            Dugme(ime, ekranHow, -1);
        }

        // Mini games (screen 4): the list scrolls in HolderSlider; the native ad row on top.
        GameObject ekranMini = ke.ekrani[3];
        miniGamesEkran mini = ekranMini.AddComponent<miniGamesEkran>();
        mini.ctrlZvuka = kontrolaZvuka;
        mini.HudCamera = hud;
        // Cells 4 and 5: MiniDuugmmeClose at (-0.3, 4.2, -1), BlokMain at (0, 4.2, -1).
        Dugme("MiniDuugmmeClose", ekranMini, -1);
        Dugme("BlokMain", ekranMini, -1);
        GameObject holder = Obj("HolderSlider", ekranMini);
        mini.HolderSlider = holder.transform;
        holder.transform.localPosition = new Vector3(0, 0.16f, 0);
        mini.levoIspodNative = Obj("LevoIspodNative", holder).transform;
        mini.desnoIspodNative = Obj("DesnoIspodNative", holder).transform;
        string[] igre = { "JumpIgra", "FlappyIgra", "FoodIgra", "WatchIgra", "SpikesIgra", "MasterMindIgra", "SmashIgra", "XOIgra",
            "KimmyIgra", "LadyDogIgra", "TalkingCatIgra", "PregnantEmmaIgra", "EmmaIgra", "MashaIgra", "OscarIgra", "LuiIgra" };
        DownloadIcons ikonice = ekranMini.AddComponent<DownloadIcons>();
        ikonice.DecaIkonice = new GameObject[igre.Length];
        ikonice.DecaIkonicePlay = new GameObject[igre.Length];
        for (int i = 0; i < igre.Length; i++)
        {
            // Two columns of rows 0.6 apart, below the grid: the right-hand holder moves 2.72 to the right, so both start at -1.36.
            GameObject igra = Dugme(igre[i], i % 2 == 0 ? mini.levoIspodNative.gameObject : mini.desnoIspodNative.gameObject,
                new Vector3(-1.36f, 2.1f - i / 2 * 0.6f, -1));
            // Both arrays use the game's index in igre; the download child starts shown and the
            // play child hidden.
            ikonice.DecaIkonice[i] = Obj("Download" + i, igra);
            ikonice.DecaIkonicePlay[i] = Obj("Play" + i, igra, false);
        }
        // The native row starts inactive, so its buttons, though made active, are not active in
        // the hierarchy and Domacin.Meta can't hit them until the row is shown.
        mini.nativeCeoObj = Obj("NativeMiniGames", holder, false);
        // Cells 6 and 7. nativeAdDugme and IconButton are names used again in the sleep bubble;
        // Meta takes the first active match with a collider, so which one a tap by name reaches
        // depends on which holder is showing.
        mini.ctaButton = Dugme("nativeAdDugme", mini.nativeCeoObj, -1);
        mini.iconButton = Dugme("IconButton", mini.nativeCeoObj, -1);
        // The ad-choice mark here is a plain object with no collider, unlike adchoiceDugme in the
        // bubble.
        mini.adsenceButton = Obj("AdChoiceMiniGames", mini.nativeCeoObj);
        mini.ctaText = Tekst("CtaMiniGames", mini.nativeCeoObj);
        mini.titleText = Tekst("TitleMiniGames", mini.nativeCeoObj);
        mini.iconImage = Slika("IconMiniGames", mini.nativeCeoObj);

        // Settings (screen 7), with the subscription form.
        GameObject forma = Obj("SubscribeForma", ke.ekrani[6]);
        xmlParserSubscribe sub = forma.AddComponent<xmlParserSubscribe>();
        sub.ObicanFont = standardni;
        sub.taiFont = tajlandski;
        sub.ObicanFontMaterijal = obican;
        sub.taiMaterijal = tajMaterijal;
        // Eleven TextMesh labels, SubscribeTekst0 to SubscribeTekst10, in array order.
        sub.Tekstovi = new TextMesh[11];
        for (int i = 0; i < 11; i++)
        {
            sub.Tekstovi[i] = Natpis("SubscribeTekst" + i, forma);
        }
        sub.nameTXT = Obj("NameInput", forma).AddComponent<InputField>();
        // Each placeholder is a Text object made as a child of its own InputField.
        sub.nameTXT.placeholder = Tekst("NamePlaceholder", sub.nameTXT.gameObject);
        sub.emailTXT = Obj("EmailInput", forma).AddComponent<InputField>();
        sub.emailTXT.placeholder = Tekst("EmailPlaceholder", sub.emailTXT.gameObject);

        // The HUD on the hall's screen: left and right columns, the bottom row (the rooms) and its highlights.
        GameObject hudGo = Obj("DugmiciGlavni", ke.ekrani[4]);
        string[] levo = { "DugmmeSound", "PlayMusicDugme", "MoreGamesDugme", "KlupkoDugme", "IgraDugme", "DuugmmeClose", "PoljubacDugme",
            "PoklonDugme", "KovcegDuggme", "DugmePotion", "DugmmeBuyFull", "DugmeSettings", "DugmeKupidon" };
        GameObject[] dugmiciLevo = new GameObject[levo.Length];
        for (int i = 0; i < levo.Length; i++)
        {
            // Thirteen buttons at x -2.25, 0.6 apart downward from y 4.2; index 11, DugmeSettings,
            // lands at 4.2 - 11·0.6 = -2.4. The last, DugmeKupidon, would fall at -3.0 and is put
            // in the corner at -4.2 instead.
            dugmiciLevo[i] = Dugme(levo[i], hudGo, new Vector3(-2.25f, i == 12 ? -4.2f : 4.2f - i * 0.6f, 0));
        }
        GameObject[] dugmiciDesno = new GameObject[5];
        for (int i = 0; i < 5; i++)
        {
            // Index 0 is DugmeKupidonClose, the rest DesnoDugme1 to DesnoDugme4; index 4 would sit
            // at 1.8 and goes to -4.2, level with DugmeKupidon across the screen.
            dugmiciDesno[i] = Dugme(i == 0 ? "DugmeKupidonClose" : "DesnoDugme" + i, hudGo, new Vector3(2.25f, i == 4 ? -4.2f : 4.2f - i * 0.6f, 0));
        }
        string[] dole = { "DugmeSobaIgra", "DugmeKuhinja", "DugmeKupatilo", "DugmeSpavacaSoba", "DugmeDressUp" };
        GameObject[] dugmiciDole = new GameObject[5], iznad = new GameObject[5];
        for (int i = 0; i < 5; i++)
        {
            // Five room buttons on y -4.6 at 1.125 steps from -2.25 to 2.25, so the ends line up
            // with the side columns.
            dugmiciDole[i] = Dugme(dole[i], hudGo, new Vector3(-2.25f + i * 1.125f, -4.6f, 0));
            iznad[i] = Obj("Iznad" + i, hudGo);
            // Each highlight, Iznad0 to Iznad4, takes the world place of its room button but has
            // no collider of its own.
            iznad[i].transform.position = dugmiciDole[i].transform.position;
        }
        // Children of particular left buttons: index 0, DugmmeSound, gets the hidden off icon, 3
        // and 4 the locks, and 9, DugmePotion, the potion count.
        GameObject ikonicaOff = Obj("IkonicaOff", dugmiciLevo[0], false);
        GameObject zakljucanoKlupko = Obj("ZakljucanoKlupko", dugmiciLevo[3]);
        GameObject zakljucanaIgra = Obj("ZakljucanaIgra", dugmiciLevo[4]);
        TextMesh potionsText = Natpis("PotionsText", dugmiciLevo[9]);
        // Cell 8, since 0 to 7 went to the how-to-play, mini games and native-row buttons: (0.9,
        // 4.2, 0) on the hall's screen, made inactive.
        GameObject skip = Dugme("DugmmeSkip", ke.ekrani[4], 0, false);

        // Rooms 0-12: 1 bedroom, 2 dress-up, 3 kitchen, 4 bathroom, 6 music, 7 rock-paper-scissors, 8 piano, 9-12 dress rooms.
        GameObject[] pozadine = new GameObject[13], stanja = new GameObject[13], ekraniSoba = new GameObject[13];
        for (int i = 0; i < 13; i++)
        {
            // Only room 0 starts with its background and state active; index 1's background is
            // SpavanjeRoom and index 8's screen SviranjeSoba, all others numbered by index.
            pozadine[i] = Obj(i == 1 ? "SpavanjeRoom" : "Pozadina" + i, null, i == 0);
            stanja[i] = Obj("Stanje" + i, null, i == 0);
            ekraniSoba[i] = Obj(i == 8 ? "SviranjeSoba" : "SobaEkran" + i, null, false);
        }
        // Room screens are all created inactive first, then the hall's own screen, index 0, is
        // switched on.
        ekraniSoba[0].SetActive(true);
        // Settings open only from the hall, whose room buttons they are among: Escape closes them with
        // UkljuciSobu(prethodnaSoba), and only the hall switches back to screen 5.
        dugmiciLevo[11].transform.SetParent(ekraniSoba[0].transform);
        // The bed lies behind the pet: a tap reaches it only while the pet's collider is off.
        GameObject krevet = Dugme("Krevet", pozadine[1], new Vector3(0.13f, -0.04f, 3f));
        // The box reaches 0.3 each way from the pet's origin, so the bed's x 0.13 and y -0.04 fall
        // inside it as seen from the camera; that overlap is what the comment above relies on.
        kolajder.size = new Vector3(0.6f, 0.6f, 0.2f);
        // Cell 9, (1.2, 4.2, 0), in the bedroom's screen.
        GameObject lampa = Dugme("DuggmeSpavanje", ekraniSoba[1]);
        // Index 0 is on and shown, index 1 off and hidden; glavniEkran receives the pair in that
        // order.
        GameObject[] sijalice = { Obj("SijalicaOn", ekraniSoba[1]), Obj("SijalicaOff", ekraniSoba[1], false) };
        GameObject[] dress = new GameObject[4];
        for (int i = 0; i < 4; i++)
        {
            // DugmeDress1 to DugmeDress4 fill cells 10 to 13, so DugmeDress2 starts the grid's
            // second row at (-1.5, 3.9).
            dress[i] = Dugme("DugmeDress" + (i + 1), ekraniSoba[2]);
        }
        kuhinja kuh = ekraniSoba[3].AddComponent<kuhinja>();
        kuh.slotovi = new GameObject[3];
        for (int i = 0; i < 3; i++)
        {
            GameObject slot = Obj("Slot" + i, ekraniSoba[3], false);
            // Slots at x -1, 1.3 and 3.6 on y -2.5, each hidden, with its SlotScript and a Hrana
            // child.
            slot.transform.position = new Vector3(-1f + 2.3f * i, -2.5f, 0);
            slot.AddComponent<SlotScript>();
            Obj("Hrana" + i, slot);
            kuh.slotovi[i] = slot;
        }
        // Both fields hold the same array, so an element replaced through one is seen through the
        // other.
        macka.slotovi = kuh.slotovi;
        // The music room.
        GameObject muzika = ekraniSoba[6];
        muzika.AddComponent<musicEkran>();
        foreach (string ime in new[] { "ColCarrols", "DugggmePesmaAktivna", "DugmeBackCarols" })
        {
            // Cells 14 to 16 in the music room.
            Dugme(ime, muzika);
        }
        GameObject padajuci = Obj("PadajuciMeni", muzika);
        Animator padajuciAnim = padajuci.AddComponent<Animator>();
        GameObject strelica = Obj("StrelicaPadajuci", muzika);
        TextMesh imePesme = Natpis("ImePesme", muzika);
        imePesme.gameObject.AddComponent<textLayers>();
        AudioSource[] pesme = new AudioSource[6];
        for (int i = 0; i < 6; i++)
        {
            // Song buttons DugmePesma1 to DugmePesma6 take cells 17 to 22 inside the dropdown.
            GameObject dugmePesma = Dugme("DugmePesma" + (i + 1), padajuci);
            Text naziv = Tekst("NazivPesme" + (i + 1), dugmePesma);
            uniqueLocalization.Texts t = new uniqueLocalization.Texts();
            t.textTransform = naziv.transform;
            // Localization indices run 51 to 56 in song order, each tied to its song button's name
            // text.
            t.xmlIndex = 51 + i;
            lok.texts.Add(t);
            // Each song is a source on its own Pesma object in the music room, lengths 20 to 25,
            // none looping.
            pesme[i] = Zvuk(Obj("Pesma" + (i + 1), muzika), 20f + i);
        }
        // Rock-paper-scissors.
        GameObject pkmGo = Obj("PapirKamenMakaze", ekraniSoba[7]);
        PapirKamenMakaze pkm = pkmGo.AddComponent<PapirKamenMakaze>();
        // Both arrays keep the listed order, paper, rock, scissors and draw, player win, pet win,
        // and every element starts hidden.
        pkm.IzborMacke = new[] { Obj("MackaPapir", pkmGo, false), Obj("MackaKamen", pkmGo, false), Obj("MackaMakaze", pkmGo, false) };
        pkm.Ishod = new[] { Obj("Nereseno", pkmGo, false), Obj("PobedaIgraca", pkmGo, false), Obj("PobedaMacke", pkmGo, false) };
        foreach (string ime in new[] { "PapirDugme", "KamenDugme", "MakazeDugme", "DugmeBackPKM" })
        {
            // Cells 23 to 26 in the rock-paper-scissors room.
            Dugme(ime, ekraniSoba[7]);
        }
        // The piano.
        GameObject klavir = ekraniSoba[8];
        SviranjeSoba sviranje = klavir.AddComponent<SviranjeSoba>();
        sviranje.HudCamera = hud;
        sviranje.Slushanje = slushanje;
        sviranje.KontrolaMacke = mackaGo;
        sviranje.DugmiciGlavni = hudGo;
        sviranje.KucheAnim = mackaAnim;
        sviranje.gradientPar = new Gradient();
        // Two colour keys: red at time 0, white at time 1.
        sviranje.gradientPar.colorKeys = new[] { new GradientColorKey(Color.red, 0), new GradientColorKey(Color.white, 1) };
        sviranje.parLevo = Obj("ParLevo", klavir).AddComponent<ParticleSystem>();
        sviranje.parDesno = Obj("ParDesno", klavir).AddComponent<ParticleSystem>();
        GameObject holderPiano = Obj("HolderPiano", klavir);
        sviranje.HolderPiano = holderPiano.transform;
        sviranje.NoteNeaktivne = new GameObject[8];
        sviranje.NoteAktivne = new GameObject[8];
        sviranje.Note = new AudioSource[8];
        for (int i = 0; i < 8; i++)
        {
            // Keys Nota1 to Nota8 take cells 27 to 34; the arrays use index i for key i+1, and
            // each key's 0.5-long sound is a source on the key object itself.
            GameObject nota = Dugme("Nota" + (i + 1), holderPiano);
            sviranje.NoteNeaktivne[i] = Obj("NotaNeaktivna" + (i + 1), nota);
            sviranje.NoteAktivne[i] = Obj("NotaAktivna" + (i + 1), nota, false);
            sviranje.Note[i] = Zvuk(nota, 0.5f);
        }
        // Cell 35: 35 % 11 = 2 and 35 / 11 = 3, so (-0.9, 3.3, 0).
        Dugme("CloseSviranjeDuggme", klavir);

        // Overlays.
        GameObject buyEkran = Obj("BuyEkran", null, false);
        GameObject tryEkran = Obj("TryEkran", null, false);
        tryEkran.AddComponent<TryEkran>();
        Dugme("TryColl", tryEkran, -2);
        GameObject pumpEkran = Obj("PumpEkran", null, false);
        // The Try and Pump screens both run TryEkran, each with its own button on the dialog
        // layer, cells 36 and 37.
        pumpEkran.AddComponent<TryEkran>();
        Dugme("PumpColl", pumpEkran, -2);
        GameObject noviLevel = Obj("NoviLevelEkran", null, false);
        noviLevel.AddComponent<NoviLevel>();

        GameObject rate2 = Obj("RateEkran2", null, false);
        rate2.AddComponent<rate2Ekran>().HUDCamera = hud;
        // Yes and No are cells 38 and 39 at z -2.
        Dugme("Yes", rate2, -2);
        Dugme("No", rate2, -2);
        // In ekrani (screen 6), so that switching to screen 5 on Escape closes it.
        GameObject rate = ke.ekrani[5];
        rateEkran rateE = rate.AddComponent<rateEkran>();
        rateE.HUDCamera = hud;
        rateE.EkranRate2 = rate2;
        foreach (string ime in new[] { "Sad", "Normal", "Happy" })
        {
            // Sad, Normal and Happy take cells 40 to 42 on the dialog layer.
            Dugme(ime, rate, -2);
        }

        GameObject watch = Obj("WatchVideoDijalog", null, false);
        WatchVideoDijalog watchD = watch.AddComponent<WatchVideoDijalog>();
        watchD.HUDCamera = hud;
        watchD.pustiZvuk = kontrolaZvuka;
        Dugme("WatchDuggme", watch, -2);
        // Both video dialogs hold a WatchVideoCloseDuggme and both start hidden, so a tap by that
        // name reaches whichever dialog is showing.
        Dugme("WatchVideoCloseDuggme", watch, -2);
        GameObject watched = Obj("WatchedVideoDijalog", null, false);
        WatchedVideoDijalog watchedD = watched.AddComponent<WatchedVideoDijalog>();
        watchedD.HUDCamera = hud;
        watchedD.pustiZvuk = kontrolaZvuka;
        Dugme("OKDuggme", watched, -2);
        Dugme("WatchVideoCloseDuggme", watched, -2);

        // The sleep bubble: the native ad or a sibling game (0 masha, 1 lui, 2 emmablast, 3 oscar, 4 emma).
        GameObject mehur = Obj("NativeAdBubble", null, false);
        PrikaziReklamuSleep bubble = mehur.AddComponent<PrikaziReklamuSleep>();
        bubble.HudCamera = hud;
        // The two cloud transforms are shown with the bubble; the ad holder and the sibling-game
        // holder both start hidden.
        bubble.oblacici = new[] { Obj("Oblacic1", mehur).transform, Obj("Oblacic2", mehur).transform };
        bubble.nativeHolder = Obj("NativeHolder", mehur, false);
        bubble.ctaButton = Dugme("nativeAdDugme", bubble.nativeHolder, -2);
        bubble.iconButton = Dugme("IconButton", bubble.nativeHolder, -2);
        bubble.adsenceButton = Dugme("adchoiceDugme", bubble.nativeHolder, -2);
        bubble.callToActionTXT = Tekst("CallToActionBubble", bubble.nativeHolder);
        bubble.titleTXT = Tekst("TitleBubble", bubble.nativeHolder);
        bubble.ikonica = Slika("IkonicaBubble", bubble.nativeHolder);
        bubble.crossHolder = Obj("CrossHolder", mehur, false);
        bubble.listaIgrica = new GameObject[5];
        string[] cross = { "MashaDugme", "Dog2Dugme", "EmmaBlastDugme", "OscarDugme", "EmmaTheCatDugme" };
        for (int i = 0; i < 5; i++)
        {
            // Each sibling-game button is hidden as well as its holder, so showing one needs both
            // switched on; they take cells 50 to 54.
            bubble.listaIgrica[i] = Dugme(cross[i], bubble.crossHolder, -2, false);
        }

        // The native interstitial.
        GameObject inter = Obj("NativeInterstitial", null, false);
        native_ad_calculations nac = inter.AddComponent<native_ad_calculations>();
        nac.NativeAdCamera = hud;
        nac.canvasRect = Obj("CanvasNative", inter).AddComponent<RectTransform>();
        // Screen.width and Screen.height are read once, at build time.
        nac.canvasRect.sizeDelta = new Vector2(Screen.width, Screen.height);
        nac.native_ad_largeImage_source = Obj("LargeImageSource", inter).AddComponent<RawImage>();
        GameObject velika = Obj("LargeImage", inter);
        velika.AddComponent<RectTransform>();
        nac.native_ad_largeImage = velika.AddComponent<RawImage>();
        nac.native_ad_logoImage = Slika("LogoImage", inter);
        nac.native_ad_contentWrapper = Obj("ContentWrapper", inter).AddComponent<RectTransform>();
        nac.native_ad_headline = Tekst("Headline", inter);
        nac.native_ad_description = Tekst("Description", inter);
        nac.native_ad_callToAction = Tekst("CallToAction", inter);
        nac.ctaButton = Dugme("ctaButton", inter, -2);
        nac.iconButton = Dugme("iconButton", inter, -2);
        nac.adChoiceButton = Obj("adChoiceButton", inter);
        // Komunikacija gets the same objects the interstitial's script holds, so both work on one
        // set of buttons and texts.
        kom.nativeInterstitial = inter;
        kom.ctaButton = nac.ctaButton;
        kom.iconButton = nac.iconButton;
        kom.adchoicesButton = nac.adChoiceButton;
        kom.bigImageObject = velika;
        kom.headlineObject = nac.native_ad_headline.gameObject;
        kom.descriptionObject = nac.native_ad_description.gameObject;

        // The microphone screen and Komunikacija's dialogs.
        GameObject micDijalog = Obj("MikrofonEkran", null, false);
        mikrofonEkran micE = micDijalog.AddComponent<mikrofonEkran>();
        micDijalog.AddComponent<AudioSource>();
        // The OK button, cell 57, carries a 0.2-long sound; the mic screen also has a bare
        // AudioSource of its own.
        micE.dugme = Zvuk(Dugme("OKDugme", micDijalog, -2), 0.2f);
        kom.micDijalog = micDijalog;
        kom.xmlMic = Obj("XmlMic", null, false);
        kom.blokadazbogChartboost = Obj("BlokadaChartboost", null, false);
        kom.loader = Obj("Loader", null, false);
        kom.mikrofonEkranAndroid = Obj("MikrofonEkranAndroid", null, false);
        // Komunikacija's other dialogs are empty, inactive root objects.
        kom.mikrofonEkranAndroid2 = Obj("MikrofonEkranAndroid2", null, false);

        // The mini games' own parts that this scene shows: their labels and effects.
        GameObject spikes = Obj("SpikesNatpisi");
        XMLSpikes xs = spikes.AddComponent<XMLSpikes>();
        xs.Normalan = standardni;
        xs.thaiFont = tajlandski;
        xs.NormalanMat = obican;
        xs.ThaiMat = tajMaterijal;
        xs.Tekstovi = new TextMesh[5];
        for (int i = 0; i < 5; i++)
        {
            // Five labels, SpikesTekst0 to SpikesTekst4; Pump gets a single one, and both use the
            // same fonts and materials as the subscription form.
            xs.Tekstovi[i] = Natpis("SpikesTekst" + i, spikes);
        }
        GameObject pump = Obj("PumpNatpisi");
        XMLPump xp = pump.AddComponent<XMLPump>();
        xp.Normalan = standardni;
        xp.thaiFont = tajlandski;
        xp.NormalanMat = obican;
        xp.ThaiMat = tajMaterijal;
        xp.Tekstovi = new[] { Natpis("PumpTekst0", pump) };
        GameObject hudPauza = Obj("HudPauza");
        // HudPauza is active at the root; SmashKraj starts hidden and holds a reference to it.
        Obj("SmashKraj", null, false).AddComponent<GasiHUDSmash>().hudPauza = hudPauza;
        GameObject zvezdice = Obj("Zvezdice", null, false);
        zvezdice.AddComponent<ParticleSystem>();
        zvezdice.AddComponent<Renderer>();
        zvezdice.AddComponent<ZvezdiceEfekti>();
        LayerForParticle sloj = zvezdice.AddComponent<LayerForParticle>();
        sloj.layer = "Efekti";
        // The effect's layer name is Efekti, with order number 5.
        sloj.red_broj = 5;
        GameObject pena = Obj("Pena");
        pena.AddComponent<proveraKolizijePena>();
        // The foam's second collision script gets the ParticleSystem found on Zvezdice.
        pena.AddComponent<proveraKolzije>().Par = zvezdice.GetComponent<ParticleSystem>();

        // Glavni last: it reaches all of the above.
        GameObject glavniGo = Obj("Glavni");
        glavniEkran g = glavniGo.AddComponent<glavniEkran>();
        g.HudCamera = hud;
        g.xml = lok;
        g.kontrolaZvuka = kontrolaZvuka;
        g.SkriptaMacka = macka;
        g.kontrolaEner = energija;
        g.levelNesto = energija;
        g.MackaAnim = mackaAnim;
        g.CelaMacka = celaMacka.transform;
        g.MackaCela = mackaCela.transform;
        g.splash = splash;
        g.DugmiciLevo = dugmiciLevo;
        g.DugmiciDesno = dugmiciDesno;
        g.DugmiciDole = dugmiciDole;
        g.DugmiciDoleIznad = iznad;
        g.DugmiciZaDress = dress;
        g.SobePozadine = pozadine;
        g.AktivnaStanja = stanja;
        g.SobeDugmiciEkrani = ekraniSoba;
        // Fourteen Hint objects and six Ruka objects, all inactive at the root.
        g.SobeTutorijali = Niz("Hint", 14, null);
        g.rukaPokazivac = Niz("Ruka", 6, null);
        g.dugmeSkipTutorijal = skip;
        g.ZatamniSpavanje = Obj("ZatamniSpavanje", pozadine[1], false);
        g.SvetloEfekat = Obj("SvetloEfekat", pozadine[1]);
        g.SijalicaOnOFF = sijalice;
        g.SpavanjeGame = Obj("SpavanjeGame", ekraniSoba[1], false);
        g.buyEkran = buyEkran;
        g.buyDugme = dugmiciLevo[10];
        g.zakljucanoKlupko = zakljucanoKlupko;
        g.zakljucanaIgra = zakljucanaIgra;
        g.IkonicaOff = ikonicaOff;
        g.potionsText = potionsText;
        // An empty array, so no gift objects exist.
        g.Pokloni = new GameObject[0];
        // Three Naocare objects, hidden children of the pet's own object.
        g.naocare = Niz("Naocare", 3, mackaGo);
        g.Odelo = new Material();
        g.PetMe = Obj("PetMe", null, false);
        g.RateEkran = rate;
        g.OblacicGladnaMacka = Obj("OblacicGladnaMacka", null, false);
        g.Poljubac = Obj("Poljubac", null, false);
        g.poklonKutija = Obj("PoklonKutija", null, false);
        g.Leptir = Obj("Leptir", null, false);
        g.NewItem = Obj("NewItem", null, false);
        // NewItem starts hidden, with UgasiSeNaVreme set to 2.
        g.NewItem.AddComponent<UgasiSeNaVreme>().vreme = 2f;
        g.RukaLampa = Obj("RukaLampa", null, false);
        g.RukaSundjer = Obj("RukaSundjer", null, false);
        g.DressUpEkran = ekraniSoba[2];
        g.ikonicaKamera = Obj("IkonicaKamera", hudGo);
        g.ikonicaKamera.AddComponent<SpriteRenderer>();
        g.Tamna = new Color(0.2f, 0.2f, 0.3f);
        g.StrelicaPadajuci = strelica.transform;
        g.PadajuciAnim = padajuciAnim;
        g.ImePesme = imePesme;
        // The same six-source array built for the music room, index i for DugmePesma i+1.
        g.Pesmica = pesme;
        g.nativeAdGame = mehur;
        g.loaderGame = ke.loaderGame;
        g.watchDijalog = watch;
        g.watchedDijalog = watched;
        g.TryEkranGame = tryEkran;
        g.PumpEkranGame = pumpEkran;
    }
}
