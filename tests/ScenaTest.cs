using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a fresh scene, with cleared PlayerPrefs and the scripts' statics as a new
/// start of the app has them.
/// </summary>
public abstract class ScenaTest
{
    protected ScenaTest()
    {
        Debug.Tiho = true;
        PlayerPrefs.Fajl = Path.Combine(Path.GetTempPath(), "PlayerPrefs-testovi-" + Environment.ProcessId + ".txt");
        File.Delete(PlayerPrefs.Fajl);
        Domacin.Pokreni();
    }

    /// <summary>
    /// The app quits and starts again, with what it saved.
    /// </summary>
    protected static void PonovoPokreni()
    {
        Domacin.Izadji();
        Domacin.Pokreni();
    }

    protected static void Izvrsi(string akcije)
    {
        Domacin.Izvrsi(akcije.Split(' ', StringSplitOptions.RemoveEmptyEntries));
    }

    /// <summary>
    /// The tutorial skipped and the Try screen closed: the hall as the game is played.
    /// </summary>
    protected static void Preskoci()
    {
        Izvrsi("tap DugmmeSkip wait 1.5 tap TryColl");
    }

    /// <summary>
    /// An object of the scene by name, active or not.
    /// </summary>
    protected static GameObject Objekat(string ime)
    {
        return Scena.Objekti.First(g => g.name == ime);
    }

    protected static bool Aktivan(string ime)
    {
        return GameObject.Find(ime) != null;
    }

    protected static int AnimacijaMacke()
    {
        return GameObject.Find("Glavni").GetComponent<glavniEkran>().MackaAnim.GetInteger("MackaAnimacija");
    }

    protected static AudioSource Zvuk(int i)
    {
        return GameObject.Find("ZvuciSve").GetComponent<KontrolaZvuka>().Zvuci[i];
    }

    protected static int AndroidPozivi(string metod)
    {
        return AndroidJavaObject.Pozivi.Count(p => p.StartsWith(metod + "("));
    }
}
