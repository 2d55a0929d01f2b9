/*
 * Drives the Komunikacija object by sending it the messages that native code would send, then
 * checks the calls recorded back through AndroidJavaObject.Pozivi. Covered are ad spacing,
 * language codes, store and social links, the net check, touch blocking during ads, microphone
 * answers and permission dialogs. It also checks that score reports go to the right leaderboard,
 * read from captured console output.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class KomunikacijaTest : ScenaTest
{
    /// <summary>
    /// An ad shown 29 s earlier suppresses the next ad request, while one 31 s earlier allows it. A
    /// purchase answer suppresses the request, and so does a native interstitial closed with Escape
    /// 29 s before.
    /// </summary>
    [Theory]
    [InlineData("send Komunikacija ReklamaPrikazana a wait 29", 0)]
    [InlineData("send Komunikacija ReklamaPrikazana a wait 31", 1)]
    [InlineData("send Komunikacija KupioInApp a", 0)]
    [InlineData("ad Vest wait 3.5 send Komunikacija NativeAfterInterstitial x key Escape wait 29", 0)]
    public void ReklameNajviseNaSvakih30Sekundi(string pre, int poziva)
    {
        // The setup actions run first, and then the ad request is sent. Only calls starting with
        // "Reklame(" are counted.
        Izvrsi(pre + " send Komunikacija Reklame Igra");
        Assert.Equal(poziva, AndroidPozivi("Reklame"));
    }

    [Theory]
    [InlineData("Engleski", "en_US")]
    [InlineData("Grcki", "en_US")]
    public void FaqDobijaKodJezika(string jezik, string kod)
    {
        // Both languages tried here expect the same code.
        PlayerPrefs.SetString("jezik", jezik);
        Izvrsi("send Komunikacija OtvoriFAQ");
        Assert.Equal("OtvoriFAQ(" + kod + ")", AndroidJavaObject.Pozivi.Last());
    }

    [Fact]
    public void LinkoviIProveraNeta()
    {
        string[] linkovi = { "RateLink(ratelink)", "MoreGamesLink(moregames)", "FaceLike(facelike)", "FollowUS(followus)",
            "Share(sharedefault)", "MailUS(mailus)", "RateUS(rateus)" };
        foreach (string l in linkovi)
        {
            // Sends only the method name, the part before '('. The expected entry is that name
            // with the argument the code passes to native.
            Izvrsi("send Komunikacija " + l.Substring(0, l.IndexOf('(')));
        }
        // The last seven recorded calls must match the list in the same order, one call per
        // message.
        Assert.Equal(linkovi, AndroidJavaObject.Pozivi.Skip(AndroidJavaObject.Pozivi.Count - 7));
        // "ima" sets ImaNet. The following ad request then sets the static zoveSeReklama.
        Izvrsi("send Komunikacija ProverioNet ima send Komunikacija Reklame a");
        Assert.True(Komunikacija.ImaNet);
        Assert.True(Komunikacija.zoveSeReklama);
        Izvrsi("send Komunikacija ProverioNet nema");
        Assert.False(Komunikacija.ImaNet);
    }

    [Fact]
    public void DokSeReklamaPrikazujeDodiriSuBlokirani()
    {
        Preskoci();
        // While the interstitial is shown, the blocking overlay is active and a tap on settings
        // does not open it. The overlay goes away once ChartboostSklonjen arrives.
        Izvrsi("send Komunikacija ChartboostPrikazan a tap DugmeSettings");
        Assert.True(Aktivan("BlokadaChartboost"));
        Assert.False(Aktivan("SettingsEkran"));
        Izvrsi("send Komunikacija ChartboostSklonjen a tap DugmeSettings");
        Assert.False(Aktivan("BlokadaChartboost"));
        Assert.True(Aktivan("SettingsEkran"));
    }

    [Fact]
    public void OdgovoriZaMikrofon()
    {
        // The answer is saved as a number: "nema" stores 1 and "ima" stores 2.
        Izvrsi("send Komunikacija MikrofonEkran nema");
        Assert.Equal(1, PlayerPrefs.GetInt("volumeEkran"));
        Izvrsi("send Komunikacija MikrofonEkran ima");
        Assert.Equal(2, PlayerPrefs.GetInt("volumeEkran"));
        // "ne" leaves things as they are, and the first "prikazi" shows MikrofonEkran without
        // loading a level. A second "prikazi" then loads level 1.
        Izvrsi("send Komunikacija PrikaziMic ne send Komunikacija PrikaziMic prikazi");
        Assert.True(Aktivan("MikrofonEkran"));
        Assert.Empty(Application.UcitaniNivoi);
        Izvrsi("send Komunikacija PrikaziMic prikazi");
        Assert.Equal(new[] { 1 }, Application.UcitaniNivoi);
    }

    [Theory]
    [InlineData("ImaPermisiju", "Loader")]
    [InlineData("NemaPermisiju", "Loader")]
    [InlineData("PrikaziPrviDijalog", "MikrofonEkranAndroid")]
    [InlineData("PrikaziDrugiDijalog", "MikrofonEkranAndroid2")]
    public void DijaloziZaDozvoluMikrofona(string odgovor, string dijalog)
    {
        // A storage answer never opens the dialog. Only the same answer with "microphone" does.
        Izvrsi("send Komunikacija " + odgovor + " storage");
        Assert.False(Aktivan(dijalog));
        Izvrsi("send Komunikacija " + odgovor + " microphone");
        Assert.True(Aktivan(dijalog));
    }

    [Fact]
    public void SkoroviIduNaSvojeTabele()
    {
        string[] metodi = { "SkorZaFlappy", "SkorZaFoodDrop", "WatchOutScore", "ScorezaCatSpikes", "ScorezaJump", "SkorZaMastermind", "ScoreZaSmash" };
        string[] table = { "FLAPPY", "FOOD_DROP", "WATCH_OUT", "SPIKES", "JUMP", "MASTERMIND", "SMASH" };
        // Console output is captured and Debug.Tiho turned off so the Social.ReportScore lines are
        // printed where they can be searched. The finally block restores both even if an action
        // throws, because the other tests rely on quiet logging.
        StringWriter izlaz = new StringWriter();
        TextWriter stari = Console.Out;
        Console.SetOut(izlaz);
        Debug.Tiho = false;
        try
        {
            for (int i = 0; i < metodi.Length; i++)
            {
                // Each method gets a different score, i + 10, so a report sent to the wrong table
                // would not match. For example, index 2 must report 12 to WATCH_OUT.
                Izvrsi("send Komunikacija " + metodi[i] + " " + (i + 10));
            }
        }
        finally
        {
            Console.SetOut(stari);
            Debug.Tiho = true;
        }
        for (int i = 0; i < metodi.Length; i++)
        {
            Assert.Contains("Social.ReportScore(" + (i + 10) + ", YOUR_" + table[i] + "_LEADERBOARD_ID)", izlaz.ToString());
        }
    }
}
