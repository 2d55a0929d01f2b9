/*
 * Tests the first start and the next one. The first start goes straight to the hall with the
 * tutorial hint and the hall sound at full volume. After the tutorial is skipped and a sound
 * setting saved, a restart shows no hint, applies the muted volume and shows the off icon.
 */
using UnityEngine;
using Xunit;

public class ScenaPocetakTest : ScenaTest
{
    [Fact]
    public void PrviPocetakOtvaraHolISaveOdTutorijala()
    {
        Izvrsi("wait 0.1");
        Assert.True(Aktivan("GlavniEkran"));
        Assert.False(Aktivan("Splash"));
        Assert.True(Aktivan("Hint0"));
        Assert.True(Zvuk(5).isPlaying);
        Assert.Equal(1f, AudioListener.volume);
    }

    [Fact]
    public void SledeciPocetakPrimenjujeSacuvaniZvuk()
    {
        // Skipping the tutorial is what hides Hint0 on the next start.
        Izvrsi("tap DugmmeSkip");
        // A saved value of 3 comes back at start as volume 0 with the off icon shown.
        PlayerPrefs.SetInt("ZvukUkjucen", 3);
        PonovoPokreni();
        Izvrsi("wait 0.1");
        Assert.True(Aktivan("GlavniEkran"));
        Assert.False(Aktivan("Splash"));
        Assert.False(Aktivan("Hint0"));
        Assert.True(Zvuk(5).isPlaying);
        Assert.Equal(0f, AudioListener.volume);
        Assert.True(Aktivan("IkonicaOff"));
    }
}
