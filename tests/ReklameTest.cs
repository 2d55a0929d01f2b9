/*
 * Tests native and cross-promo ads. The native interstitial shown after an interstitial fills its
 * text fields, pauses time and blocks taps until it is closed. It is not shown when no ad was
 * loaded. The sleep bubble shows a loaded native ad, or else offers the first listed game that is
 * not installed. Uspavaj puts the pet to sleep after a restart with low energy, with the ads
 * loaded and packages installed as given.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ReklameTest : ScenaTest
{
    static string Tekst(string ime)
    {
        return GameObject.Find(ime).GetComponent<Text>().text;
    }

    /// <summary>
    /// The pet, sleepy at the next start, goes to sleep with the lamp.
    /// </summary>
    static void Uspavaj(string pre, params string[] instalirano)
    {
        Preskoci();
        // Energy 10 is saved before the restart so the new start reads it.
        PlayerPrefs.SetInt("EnergijaSpavacaSoba", 10);
        PonovoPokreni();
        // Marks the given packages as installed before the bubble picks which game to offer.
        AndroidJavaObject.InstaliraniPaketi.UnionWith(instalirano);
        Izvrsi(pre + " tap DugmeSpavacaSoba tap DuggmeSpavanje wait 0.3");
    }

    [Theory]
    [InlineData("tap ctaButton wait 1.1")]
    [InlineData("tap iconButton wait 1.1")]
    [InlineData("key Escape wait 0.3")]
    public void NativeInterstitialPauziraIBlokiraDokSeNeZatvori(string zatvori)
    {
        Preskoci();
        // Loads an ad named Vest and waits for it, then asks for the native view after the
        // interstitial.
        Izvrsi("ad Vest wait 3.5 send Komunikacija NativeAfterInterstitial x wait 0.2");
        Assert.Equal("Vest", Tekst("Headline"));
        Assert.Equal("A native ad", Tekst("Description"));
        Assert.Equal("Install now", Tekst("CallToAction"));
        // The large image is sized 1 by 1, and the headline is 60 pixels narrower than the screen.
        Assert.Equal(new Vector2(1, 1), GameObject.Find("LargeImage").GetComponent<RectTransform>().sizeDelta);
        Assert.Equal(Screen.width - 60, GameObject.Find("Headline").GetComponent<RectTransform>().sizeDelta.x);
        Assert.Equal(0f, Time.timeScale);
        // The settings tap is ignored while the ad is up.
        Izvrsi("tap DugmeSettings");
        Assert.False(Aktivan("SettingsEkran"));
        // Closing through the CTA or the icon needs 1.1 s, and Escape needs 0.3 s.
        Izvrsi(zatvori);
        Assert.False(Aktivan("NativeInterstitial"));
        Assert.Equal(1f, Time.timeScale);
        Izvrsi("tap DugmeSettings");
        Assert.True(Aktivan("SettingsEkran"));
    }

    [Fact]
    public void BezUcitaneReklameInterstitialSeNePrikazuje()
    {
        // With nothing loaded, the request shows no native view, but the ad request still goes to
        // native once.
        Izvrsi("send Komunikacija NativeAfterInterstitial x send Komunikacija Reklame a");
        Assert.False(Aktivan("NativeInterstitial"));
        Assert.Equal(1, AndroidPozivi("Reklame"));
    }

    [Fact]
    public void MehurSpavanjaPrikazujeNativeReklamu()
    {
        // With an ad named Mehur among those loaded, the bubble shows the native holder with that
        // title instead of the cross-promo holder.
        Uspavaj("ad Inter ad Mini ad Mehur wait 3.5");
        Assert.True(Aktivan("NativeHolder"));
        Assert.False(Aktivan("CrossHolder"));
        Assert.Equal("Mehur", Tekst("TitleBubble"));
        // Tapping the native ad hides the bubble within 0.6 s.
        Izvrsi("tap nativeAdDugme wait 0.6");
        Assert.False(Aktivan("NativeAdBubble"));
    }

    [Theory]
    [InlineData(0, "MashaDugme")]
    [InlineData(1, "EmmaBlastDugme")]
    [InlineData(2, "OscarDugme")]
    [InlineData(3, "Dog2Dugme")]
    [InlineData(4, "EmmaTheCatDugme")]
    [InlineData(5, null)]
    public void MehurNudiPrvuNeinstaliranuIgru(int instalirano, string dugme)
    {
        string[] paketi = { "com.mashathedog.myvirtualpet", "com.emmathecat.fruitmania", "com.oscarthecat.myvirtualpet",
            "com.myvirtualpetdog.louiethepuggame", "com.mycatemma.virtualpet" };
        // The first n packages count as installed, so the bubble offers the button for package n.
        // When all five are installed, no bubble is shown.
        Uspavaj("", paketi.Take(instalirano).ToArray());
        if (dugme == null)
        {
            Assert.False(Aktivan("NativeAdBubble"));
            return;
        }
        Assert.False(Aktivan("NativeHolder"));
        Izvrsi("tap " + dugme);
        // The tap opens exactly one link, the store page for that package id.
        Assert.Equal(new[] { "https://play.google.com/store/apps/details?id=" + paketi[instalirano] }, Application.OtvoreniLinkovi);
        Assert.False(Aktivan("NativeAdBubble"));
    }
}
