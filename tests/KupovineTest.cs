/*
 * Tests that the ball and game buttons are locked until a "Kupljeno" purchase answer arrives, and
 * that the unlock survives a restart through saved prefs. It also tests that the remove-ads button
 * only sends a purchase request and disappears just when the KupioInApp answer names removeAds.
 */
using UnityEngine;
using Xunit;

public class KupovineTest : ScenaTest
{
    [Theory]
    [InlineData("KlupkoDugme", 34)]
    [InlineData("IgraDugme", 33)]
    public void IgraSamoKadJeOtkljucano(string dugme, int animacija)
    {
        Preskoci();
        Izvrsi("tap " + dugme + " wait 0.5");
        Assert.True(Aktivan("BuyEkran"));
        // While locked, the buy screen opens and the cat stays on animation 1.
        Assert.Equal(1, AnimacijaMacke());
        // After the purchase answer, the same button skips the buy screen and starts the cat
        // animation given for it, 34 for the ball and 33 for the game.
        Izvrsi("send Komunikacija Kupljeno tap " + dugme + " wait 0.5");
        Assert.False(Aktivan("BuyEkran"));
        Assert.Equal(animacija, AnimacijaMacke());
        Assert.Empty(Debug.Greske);
    }

    [Fact]
    public void KupljenoOtkljucavaIZaSledeciPut()
    {
        Preskoci();
        Assert.True(Aktivan("ZakljucanoKlupko"));
        Assert.True(Aktivan("ZakljucanaIgra"));
        Izvrsi("send Komunikacija Kupljeno");
        Assert.False(Aktivan("ZakljucanoKlupko"));
        Assert.False(Aktivan("ZakljucanaIgra"));
        Assert.True(Komunikacija.Otkljucano);
        // A restart keeps the saved prefs, so both lock icons stay hidden.
        PonovoPokreni();
        Assert.False(Aktivan("ZakljucanoKlupko"));
        Assert.False(Aktivan("ZakljucanaIgra"));
        Assert.True(Komunikacija.Otkljucano);
    }

    [Fact]
    public void UklanjanjeReklamaTekNaOdgovor()
    {
        Preskoci();
        // The tap only sends the request; nothing is saved and the button stays until the answer
        // comes.
        Izvrsi("tap DugmmeBuyFull");
        Assert.Contains("KupiInApp(removeAds)", AndroidJavaObject.Pozivi);
        Assert.True(Aktivan("DugmmeBuyFull"));
        Assert.False(PlayerPrefs.HasKey("KupljenInAppRemoveAds"));
        Izvrsi("send Komunikacija KupioInApp removeAds");
        Assert.False(Aktivan("DugmmeBuyFull"));
        // After the answer, a restart keeps the button hidden, so the purchase is read back from
        // saved state.
        PonovoPokreni();
        Assert.False(Aktivan("DugmmeBuyFull"));
        Assert.Empty(Debug.Greske);
    }
}
