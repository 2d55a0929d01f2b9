/*
 * Checks that the sound button mutes and restores AudioListener.volume and keeps that choice
 * across a restart. Also checks that the settings screen replaces the hall and closes on Escape.
 */
using UnityEngine;
using Xunit;

public class ZvukIPodesavanjaTest : ScenaTest
{
    [Fact]
    public void ZvukSeGasiIPaliIPamti()
    {
        Preskoci();
        Izvrsi("tap DugmmeSound");
        Assert.Equal(0f, AudioListener.volume);
        Assert.True(Aktivan("IkonicaOff"));
        PonovoPokreni();
        Assert.Equal(0f, AudioListener.volume);
        Assert.True(Aktivan("IkonicaOff"));
        Izvrsi("tap DugmmeSound");
        Assert.Equal(1f, AudioListener.volume);
        Assert.False(Aktivan("IkonicaOff"));
        PonovoPokreni();
        Assert.Equal(1f, AudioListener.volume);
        Assert.False(Aktivan("IkonicaOff"));
    }

    [Fact]
    public void PodesavanjaSeOtvarajuIEscapeZatvara()
    {
        Preskoci();
        Izvrsi("tap DugmeSettings");
        Assert.True(Aktivan("SettingsEkran"));
        Assert.False(Aktivan("GlavniEkran"));
        Izvrsi("key Escape");
        Assert.False(Aktivan("SettingsEkran"));
        Assert.True(Aktivan("GlavniEkran"));
        Assert.Empty(Debug.Greske);
        // Outside the hall Escape could not close them: they open only from the hall.
        Izvrsi("tap DugmeKuhinja");
        // The test expects Izvrsi to throw ArgumentException for this tap once the kitchen is
        // open.
        Assert.Throws<System.ArgumentException>(() => Izvrsi("tap DugmeSettings"));
    }
}
