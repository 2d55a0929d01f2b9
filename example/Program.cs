using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// The start: runs the main scene, plays the actions given on the command line, quits the app and
/// prints the active objects and the PlayerPrefs. The prefs stay in PlayerPrefs.txt, so a second run
/// goes on from the first.
/// </summary>
public static class Program
{
    public static int Main(string[] args)
    {
        int kod = 0;
        Domacin.Pokreni();
        try
        {
            Domacin.Izvrsi(args);
        }
        catch (ArgumentException e)
        {
            Console.Error.WriteLine(e.Message);
            kod = 2;
        }
        Domacin.Izadji();
        Console.WriteLine();
        Console.WriteLine("Active objects: " + string.Join(", ", Domacin.AktivniObjekti()));
        Console.WriteLine("PlayerPrefs:");
        foreach (var p in PlayerPrefs.Sve)
        {
            Console.WriteLine("  " + p.Key + " = " + p.Value);
        }
        return kod;
    }
}
