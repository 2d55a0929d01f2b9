/*
 * Tests helper screens: Try, Pump, how-to-play, the microphone screen and the mini games icons.
 * The how-to-play buttons move on to their target screens only when the pet is not sleepy. The
 * microphone screen loads level 1 whether a microphone is present or not. Icon state is set from a
 * string with one letter per icon.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PomocniEkraniTest : ScenaTest
{
    [Fact]
    public void TryIPumpSeZatvaraju()
    {
        Izvrsi("tap DugmmeSkip wait 1.5");
        Assert.True(Aktivan("TryEkran"));
        Izvrsi("key Escape");
        Assert.False(Aktivan("TryEkran"));
        // Escape clears the static TryAktivan along with hiding the screen.
        Assert.False(TryEkran.TryAktivan);
        // With rate 2 and the answer "nema" saved, the next start shows PumpEkran.
        PlayerPrefs.SetInt("rate", 2);
        Izvrsi("send Komunikacija MikrofonEkran nema");
        PonovoPokreni();
        Assert.True(Aktivan("PumpEkran"));
        Izvrsi("tap PumpColl");
        Assert.False(Aktivan("PumpEkran"));
        Assert.True(Aktivan("GlavniEkran"));
        Assert.Empty(Debug.Greske);
    }

    [Theory]
    [InlineData("HowToPlayDuugmmeClose", 0, "Ekran1")]
    [InlineData("CetrvtiDeoPlayGames", 0, "MiniGamesEkran")]
    [InlineData("PetiDeoPlayGames", 0.5, "SobaEkran6")]
    [InlineData("SestiDeoPiano", 3.6, "SviranjeSoba")]
    public void UputstvoVodiDalje(string dugme, float cekaj, string cilj)
    {
        Preskoci();
        Izvrsi("send KontrolaEkrana UpaliEkran 3");
        Assert.True(Aktivan("HowToPlayEkran"));
        // The wait is written with a dot in any locale.
        Izvrsi("tap " + dugme + " wait " + cekaj.ToString(System.Globalization.CultureInfo.InvariantCulture));
        Assert.False(Aktivan("HowToPlayEkran"));
        Assert.True(Aktivan(cilj));
        Assert.Empty(Debug.Greske);
    }

    [Theory]
    [InlineData("CetrvtiDeoPlayGames")]
    [InlineData("PetiDeoPlayGames")]
    [InlineData("SestiDeoPiano")]
    public void PospanLjubimacOstajeNaUputstvu(string dugme)
    {
        Preskoci();
        // Energy 10, read on the next start, keeps all three buttons on the how-to-play screen
        // even after the longest wait.
        PlayerPrefs.SetInt("EnergijaSpavacaSoba", 10);
        PonovoPokreni();
        Izvrsi("send KontrolaEkrana UpaliEkran 3 tap " + dugme + " wait 3.6");
        Assert.True(Aktivan("HowToPlayEkran"));
        Assert.False(Aktivan("MiniGamesEkran"));
        Assert.False(Aktivan("SobaEkran6"));
        Assert.False(Aktivan("SviranjeSoba"));
    }

    [Theory]
    [InlineData("tap OKDugme", 1)]
    [InlineData("key Escape", 1)]
    [InlineData("tap OKDugme", 0)]
    [InlineData("key Escape", 0)]
    public void MikrofonEkranUcitavaNivo(string akcija, int mikrofona)
    {
        Preskoci();
        Izvrsi("send Komunikacija PrikaziMic prikazi");
        Assert.True(Aktivan("MikrofonEkran"));
        Assert.Empty(Application.UcitaniNivoi);
        // Leaves either the first microphone or none, so level 1 must load in both cases.
        Microphone.devices = Microphone.devices.Take(mikrofona).ToArray();
        Izvrsi(akcija);
        Assert.Equal(new[] { 1 }, Application.UcitaniNivoi);
        Assert.Empty(Debug.Greske);
    }

    [Fact]
    public void IkoniceIgrajIliPreuzmi()
    {
        Preskoci();
        Izvrsi("tap MoreGamesDugme wait 0.5");
        Assert.True(Aktivan("MiniGamesEkran"));
        // Opening the menu asks native once which games are installed.
        Assert.Equal(1, AndroidPozivi("ProveriDownload"));
        // One letter for each of the 16 icons: 'i' shows Play and 'd' shows Download. Here icons 0
        // and 15 get Play and icon 1 gets Download.
        Izvrsi("send MiniGamesEkran PodesiIkonice iddddddddddddddi");
        Assert.True(Aktivan("Play0"));
        Assert.False(Aktivan("Download0"));
        Assert.False(Aktivan("Play1"));
        Assert.True(Aktivan("Download1"));
        Assert.True(Aktivan("Play15"));
        Assert.False(Aktivan("Download15"));
        Izvrsi("send MiniGamesEkran PodesiIkonice dddddddddddddddd");
        Assert.False(Aktivan("Play0"));
        Assert.True(Aktivan("Download0"));
        Assert.Empty(Debug.Greske);
    }
}
