/*
 * Tests potions. A watched video rewards a potion, with the game paused while the offer dialog is
 * open. Drinking a potion sets the bedroom energy and lowers the saved count shown in PotionsText.
 * Without potions, drinking does nothing.
 */
using UnityEngine;
using Xunit;

public class NapiciTest : ScenaTest
{
    [Fact]
    public void VideoDonosiNapitakKojiSePije()
    {
        Preskoci();
        Izvrsi("tap KovcegDuggme");
        Assert.True(Aktivan("WatchVideoDijalog"));
        // The offer dialog pauses time. Starting the video resumes it before the reward answer
        // arrives.
        Assert.Equal(0f, Time.timeScale);
        Izvrsi("tap WatchDuggme");
        Assert.Equal(1, AndroidPozivi("PustiVideoReklame"));
        Assert.False(Aktivan("WatchVideoDijalog"));
        Assert.Equal(1f, Time.timeScale);
        Izvrsi("send Komunikacija OdgledaoCeoVideo jeste");
        Assert.True(Aktivan("WatchedVideoDijalog"));
        Izvrsi("tap OKDuggme wait 0.6");
        Assert.False(Aktivan("WatchedVideoDijalog"));
        Assert.Equal(1f, Time.timeScale);
        // After the reward, the count shown is 2.
        Assert.Equal("2", GameObject.Find("PotionsText").GetComponent<TextMesh>().text);
        Izvrsi("tap DugmePotion");
        Assert.Equal(1, PlayerPrefs.GetInt("BrojPotions"));
        // Drinking sets the energy to 100 and saves one potion fewer.
        Assert.Equal(100, PlayerPrefs.GetInt("EnergijaSpavacaSoba"));
        Assert.Equal("1", GameObject.Find("PotionsText").GetComponent<TextMesh>().text);
        Assert.Empty(Debug.Greske);
    }

    [Fact]
    public void BezNapitkaNemaEnergijeNiMinusa()
    {
        Preskoci();
        Izvrsi("tap DugmePotion tap DugmePotion");
        // The default of -1 shows that the key was written as 0, not left missing. Two taps with
        // none left still give 0, and the energy stays at its starting 85.
        Assert.Equal(0, PlayerPrefs.GetInt("BrojPotions", -1));
        Assert.Equal(85, PlayerPrefs.GetInt("EnergijaSpavacaSoba"));
        Assert.Equal("0", GameObject.Find("PotionsText").GetComponent<TextMesh>().text);
    }
}
