/*
 * Covers the cat's sleep in the bedroom. Each test stores chosen energies through Energije,
 * restarts, and drives the lamp button DuggmeSpavanje by a command script. The assertions read
 * sound 12, the cat's animation number and which objects are active, including after a further
 * restart while the cat is left asleep.
 */
using UnityEngine;
using Xunit;

public class SpavanjeTest : ScenaTest
{
    /// <summary>
    /// After the tutorial, the saved energies are set and the app starts again, as a later day would.
    /// </summary>
    static void Energije(int spavanje, int kuhinja, int kupatilo)
    {
        Preskoci();
        PlayerPrefs.SetInt("EnergijaSpavacaSoba", spavanje);
        PlayerPrefs.SetInt("EnergijaKuhinja", kuhinja);
        PlayerPrefs.SetInt("EnergijaKupatilo", kupatilo);
        PonovoPokreni();
    }

    [Fact]
    public void PospanaMackaSpavaDokSeLampaNeUpali()
    {
        // Sleep energy 20 with the others at 50 is the case where the cat agrees to sleep;
        // MackaKojojSeNeSpavaOdbija covers the refusals.
        Energije(20, 50, 50);
        Izvrsi("tap DugmeSpavacaSoba tap DuggmeSpavanje");
        Assert.True(Zvuk(12).isPlaying);
        Assert.Equal(7, AnimacijaMacke());
        Assert.True(Aktivan("NativeAdBubble"));
        // SpavanjeGame must appear between 1.9 s and 2.1 s after the tap.
        Izvrsi("wait 1.9");
        Assert.False(Aktivan("SpavanjeGame"));
        Izvrsi("wait 0.2");
        Assert.True(Aktivan("SpavanjeGame"));
        Izvrsi("tap DuggmeSpavanje");
        Assert.False(Zvuk(12).isPlaying);
        Assert.False(Aktivan("SpavanjeGame"));
        Assert.False(Aktivan("ZatamniSpavanje"));
        Assert.False(Aktivan("NativeAdBubble"));
        Assert.Equal(8, AnimacijaMacke());
        Assert.Empty(Debug.Greske);
    }

    /// <summary>
    /// Each case is one step away from the sleeping case: sleep energy at 30, or kitchen or
    /// bathroom energy at 29. Only the hungry case, animation 14, also shows OblacicGladnaMacka.
    /// </summary>
    [Theory]
    [InlineData(30, 30, 30, 13)]
    [InlineData(50, 29, 50, 14)]
    [InlineData(50, 50, 29, 15)]
    public void MackaKojojSeNeSpavaOdbija(int spavanje, int kuhinja, int kupatilo, int animacija)
    {
        Energije(spavanje, kuhinja, kupatilo);
        Izvrsi("tap DugmeSpavacaSoba tap DuggmeSpavanje");
        Assert.Equal(animacija, AnimacijaMacke());
        Assert.False(Zvuk(12).isPlaying);
        Assert.Equal(animacija == 14, Aktivan("OblacicGladnaMacka"));
    }

    [Fact]
    public void SpavanjemEnergijaRasteIDoStoBudiMacku()
    {
        Energije(20, 50, 50);
        Izvrsi("tap DugmeSpavacaSoba tap DuggmeSpavanje wait 1.5");
        // After 1.5 s of sleep the energy rises from 20 to 21. Starting again from 98, 3 s ends at
        // 100, not above, and the cat wakes.
        Assert.Equal(21, PlayerPrefs.GetInt("EnergijaSpavacaSoba"));
        PlayerPrefs.SetInt("EnergijaSpavacaSoba", 98);
        Izvrsi("wait 3");
        Assert.Equal(100, PlayerPrefs.GetInt("EnergijaSpavacaSoba"));
        Assert.False(Zvuk(12).isPlaying);
        Assert.False(Aktivan("SpavanjeGame"));
        Assert.True(Aktivan("Hint13"));
        Assert.True(Aktivan("ZatamniSpavanje"));
        Izvrsi("tap DuggmeSpavanje");
        Assert.Equal(47, AnimacijaMacke());
        Assert.False(Aktivan("ZatamniSpavanje"));
    }

    [Theory]
    [InlineData(20, 42, true)]
    [InlineData(100, 1, false)]
    public void OstavljenaDaSpavaSpavaIPosle(int energija, int animacija, bool hrce)
    {
        Energije(20, 50, 50);
        Izvrsi("tap DugmeSpavacaSoba tap DuggmeSpavanje");
        // The energy is changed after sleep starts, so the restart sees the new value. At 20 the
        // cat still sleeps and snores (animation 42); at 100 it shows animation 1 in silence. In
        // both cases the room stays dark until the lamp is tapped.
        PlayerPrefs.SetInt("EnergijaSpavacaSoba", energija);
        PonovoPokreni();
        Assert.True(Aktivan("SobaEkran1"));
        Assert.True(Aktivan("ZatamniSpavanje"));
        Assert.Equal(animacija, AnimacijaMacke());
        Assert.Equal(hrce, Zvuk(12).isPlaying);
        Izvrsi("wait 1.1");
        Assert.False(Aktivan("Splash"));
        Izvrsi("tap DuggmeSpavanje");
        Assert.False(Aktivan("ZatamniSpavanje"));
    }

    [Theory]
    [InlineData(29, false)]
    [InlineData(30, true)]
    public void PospanaMackaNeceDaSeIgra(int spavanje, bool igra)
    {
        Energije(spavanje, 50, 50);
        Izvrsi("tap PlayMusicDugme wait 0.5");
        Assert.Equal(igra, Aktivan("SobaEkran6"));
        Assert.Equal(igra, AnimacijaMacke() >= 100);
    }
}
