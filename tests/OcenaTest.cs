/*
 * Tests the rating screens. A saved rate of 4 shows the rating screen on the next start. Happy
 * leads to a second screen whose Yes opens the store rating link, and every other path only
 * closes. The flag KontrolaMacke.aktivnidodatniekrani is kept while an extra screen is open. Also
 * tested is which screen the NemaMikrofon message opens for different saved rates.
 */
using UnityEngine;
using Xunit;

public class OcenaTest : ScenaTest
{
    static void OcenaNaPocetku()
    {
        Preskoci();
        // The restart after saving 4 is what brings the rating screen up at start.
        PlayerPrefs.SetInt("rate", 4);
        PonovoPokreni();
        Assert.True(Aktivan("RateEkran"));
    }

    [Fact]
    public void SrecanVodiNaOcenuUProdavnici()
    {
        OcenaNaPocetku();
        Izvrsi("tap Happy");
        Assert.False(Aktivan("RateEkran"));
        Assert.True(Aktivan("RateEkran2"));
        // The static flag is true while the second screen is open and false again after Yes.
        Assert.True(KontrolaMacke.aktivnidodatniekrani);
        Izvrsi("tap Yes");
        Assert.False(Aktivan("RateEkran2"));
        Assert.Equal(1, AndroidPozivi("RateLink"));
        Assert.False(KontrolaMacke.aktivnidodatniekrani);
        Assert.Empty(Debug.Greske);
    }

    [Theory]
    [InlineData("tap Sad")]
    [InlineData("tap Normal")]
    [InlineData("tap Happy tap No")]
    public void OstaloSamoZatvara(string akcije)
    {
        OcenaNaPocetku();
        Izvrsi(akcije);
        Assert.False(Aktivan("RateEkran"));
        Assert.False(Aktivan("RateEkran2"));
        // None of these paths sends the rating link.
        Assert.Equal(0, AndroidPozivi("RateLink"));
        Assert.False(KontrolaMacke.aktivnidodatniekrani);
    }

    [Fact]
    public void EscapeZatvaraOcenu()
    {
        OcenaNaPocetku();
        Izvrsi("key Escape");
        Assert.False(Aktivan("RateEkran"));
        Assert.True(Aktivan("GlavniEkran"));
    }

    [Fact]
    public void NemaMikrofonNudiOcenuSamoJednom()
    {
        Preskoci();
        PlayerPrefs.SetInt("rate", 4);
        // With rate 4, the message shows the rating screen and saves 5.
        Izvrsi("send Glavni NemaMikrofon ima");
        Assert.True(Aktivan("RateEkran"));
        Assert.Equal(5, PlayerPrefs.GetInt("rate"));
        Izvrsi("tap Sad");
        // Putting the saved rate back to 4 does not bring the screen back, and 5 is saved again.
        // So the saved rate alone does not decide this second time.
        PlayerPrefs.SetInt("rate", 4);
        Izvrsi("send Glavni NemaMikrofon ima");
        Assert.False(Aktivan("RateEkran"));
        Assert.Equal(5, PlayerPrefs.GetInt("rate"));
    }

    [Theory]
    [InlineData(1, "ima", "Ekran12")]
    [InlineData(5, "ima", "GlavniEkran")]
    [InlineData(5, "nema", "Ekran12")]
    public void NemaMikrofonBiraEkran(int rate, string arg, string ekran)
    {
        Preskoci();
        PlayerPrefs.SetInt("rate", rate);
        Izvrsi("send Glavni NemaMikrofon " + arg);
        Assert.True(Aktivan(ekran));
        Assert.False(Aktivan("RateEkran"));
    }
}
