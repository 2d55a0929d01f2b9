using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using GoogleMobileAds.Api;
using UnityEngine;

/// <summary>
/// Unity's part: loads the main scene, runs it at 30 frames a second and plays the actions on it.
/// </summary>
public static class Domacin
{
    public const float Frejm = 1f / 30f;
    static Dictionary<FieldInfo, object> pocetneVrednosti;

    /// <summary>
    /// A new start of the app: the scripts' statics as a fresh process has them, the saved PlayerPrefs
    /// read anew, the scene built and loaded, and its first frame run.
    /// </summary>
    public static void Pokreni()
    {
        if (pocetneVrednosti == null)
        {
            pocetneVrednosti = new Dictionary<FieldInfo, object>();
            foreach (Type tip in typeof(glavniEkran).Assembly.GetTypes().Where(t => !t.ContainsGenericParameters))
            {
                foreach (FieldInfo f in tip.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Where(f => !f.IsLiteral && !f.IsInitOnly))
                {
                    pocetneVrednosti[f] = f.GetValue(null);
                }
            }
        }
        foreach (KeyValuePair<FieldInfo, object> p in pocetneVrednosti)
        {
            p.Key.SetValue(null, p.Value);
        }
        Scena.Isprazni();
        AdLoader.ClearQueuedAds();
        GlavnaScena.Napravi();
        Scena.Pokreni();
        Scena.Frejm(Frejm);
    }

    public static void Cekaj(float sekunde)
    {
        for (int i = 0; i < (int)Math.Round(sekunde / Frejm); i++)
        {
            Scena.Frejm(Frejm);
        }
    }

    /// <summary>
    /// The first active object of that name that a tap can hit.
    /// </summary>
    public static GameObject Meta(string ime)
    {
        GameObject meta = Scena.Objekti.FirstOrDefault(g => g.name == ime && g.activeInHierarchy && g.GetComponent<BoxCollider>() != null);
        if (meta == null)
        {
            throw new ArgumentException("nothing named " + ime + " can be tapped now");
        }
        return meta;
    }

    static Vector3 MestoNaEkranu(string ime)
    {
        GameObject meta = Meta(ime);
        return Camera.main.WorldToScreenPoint(meta.transform.position + meta.GetComponent<BoxCollider>().center);
    }

    /// <summary>
    /// A press and a release on that object's place, a frame apart.
    /// </summary>
    public static void Tap(string ime)
    {
        Input.mousePosition = MestoNaEkranu(ime);
        Input.Mis(0, true);
        Scena.Frejm(Frejm);
        Input.Mis(0, false);
        Scena.Frejm(Frejm);
    }

    /// <summary>
    /// A finger lands on that object, stays a frame and lifts.
    /// </summary>
    public static void Touch(string ime)
    {
        Touch t = new Touch();
        t.position = MestoNaEkranu(ime);
        t.phase = TouchPhase.Began;
        Input.Dodiri(t);
        Scena.Frejm(Frejm);
        t.phase = TouchPhase.Stationary;
        Input.Dodiri(t);
        Scena.Frejm(Frejm);
        Input.Dodiri();
        Scena.Frejm(Frejm);
    }

    public static void Taster(string ime)
    {
        KeyCode taster = (KeyCode)Enum.Parse(typeof(KeyCode), ime);
        Input.Taster(taster, true);
        Scena.Frejm(Frejm);
        Input.Taster(taster, false);
        Scena.Frejm(Frejm);
    }

    /// <summary>
    /// The microphone hears a voice for that long, then silence.
    /// </summary>
    public static void Govori(float sekunde)
    {
        Microphone.Glas = 0.5f;
        Cekaj(sekunde);
        Microphone.Glas = 0f;
    }

    /// <summary>
    /// What the Android side or a scene-wired button sends to an object.
    /// </summary>
    public static void Posalji(string objekat, string metod, string arg = null)
    {
        GameObject go = GameObject.Find(objekat);
        if (go == null)
        {
            throw new ArgumentException("no active object named " + objekat);
        }
        go.SendMessage(metod, arg);
        Scena.Frejm(Frejm);
    }

    /// <summary>
    /// Plays the actions of a command line, one after another.
    /// </summary>
    public static void Izvrsi(IList<string> akcije)
    {
        for (int i = 0; i < akcije.Count; i++)
        {
            string akcija = akcije[i];
            Func<string> sledeci = () => i + 1 < akcije.Count ? akcije[++i] : throw new ArgumentException(akcija + " needs an argument");
            switch (akcija)
            {
                case "tap": Tap(sledeci()); break;
                case "touch": Touch(sledeci()); break;
                case "key": Taster(sledeci()); break;
                case "wait": Cekaj(float.Parse(sledeci(), CultureInfo.InvariantCulture)); break;
                case "speak": Govori(float.Parse(sledeci(), CultureInfo.InvariantCulture)); break;
                case "ad": AdLoader.QueueAd(sledeci(), "A native ad", "Install now"); break;
                case "send":
                    string objekat = sledeci(), metod = sledeci();
                    string arg = i + 1 < akcije.Count && !Akcija(akcije[i + 1]) ? akcije[++i] : null;
                    Posalji(objekat, metod, arg);
                    break;
                default: throw new ArgumentException("unknown action " + akcija);
            }
        }
    }

    static bool Akcija(string rec)
    {
        return new[] { "tap", "touch", "key", "wait", "speak", "ad", "send" }.Contains(rec);
    }

    /// <summary>
    /// The app goes to the background and quits; the PlayerPrefs are saved.
    /// </summary>
    public static void Izadji()
    {
        Scena.Izadji();
    }

    public static IEnumerable<string> AktivniObjekti()
    {
        return Scena.Objekti.Where(g => g.activeInHierarchy).Select(g => g.name);
    }
}
