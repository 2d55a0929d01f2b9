using UnityEngine;
using Xunit;

public class ZvukTest : ScenaTest
{
    static float Mikser()
    {
        float f;
        GameObject.Find("Slushanje").GetComponent<MicControlC>().mixer.GetFloat("pricanjeAtten", out f);
        return f;
    }

    [Fact]
    public void MackaPonavljaStaJeCulaPaOpetSlusa()
    {
        // The first window (0.5-3.5 s) passes in silence: it listens again from 4 s.
        Izvrsi("wait 4 speak 1 wait 1.2");
        Assert.Equal(2, AnimacijaMacke());
        Assert.Equal(0f, Mikser());
        Assert.True(GameObject.Find("Slushanje").GetComponent<AudioSource>().isPlaying);
        // It talks as long as it recorded (about 2 s: the speech and the silent second).
        Izvrsi("wait 1.6");
        Assert.Equal(2, AnimacijaMacke());
        Izvrsi("wait 0.5");
        Assert.Equal(1, AnimacijaMacke());
        Assert.Equal(-80f, Mikser());
        Izvrsi("wait 0.5 speak 1 wait 1.2");
        Assert.Equal(2, AnimacijaMacke());
        Assert.Empty(Debug.Greske);
    }

    [Fact]
    public void PosleKlaviraOpetSlusa()
    {
        Preskoci();
        Izvrsi("tap PoklonDugme wait 3.6 touch CloseSviranjeDuggme wait 1 speak 1 wait 1.2");
        Assert.True(Aktivan("Slushanje"));
        Assert.Equal(2, AnimacijaMacke());
    }

    [Fact]
    public void SnimakTrajeNajvise10Sekundi()
    {
        Izvrsi("wait 0.6 speak 11");
        Assert.Equal(2, AnimacijaMacke());
        // The voice went on past the limit: the silent second after it must not play it back again.
        AudioSource izvor = GameObject.Find("Slushanje").GetComponent<AudioSource>();
        int pokretanja = izvor.Pokretanja;
        Izvrsi("wait 2");
        Assert.Equal(pokretanja, izvor.Pokretanja);
        // The next turn, after the 10 seconds of talk, has the same limit.
        Izvrsi("wait 7.6 speak 11");
        Assert.Equal(2, AnimacijaMacke());
    }

    [Theory]
    [InlineData(0, 2)]
    [InlineData(3, 1)]
    public void IspocetkaSamoZvuci0I1(int zvuk, int puta)
    {
        int pre = Zvuk(zvuk).Pokretanja;
        Izvrsi("send ZvuciSve PustiZvuk " + zvuk + " send ZvuciSve PustiZvuk " + zvuk);
        Assert.Equal(puta, Zvuk(zvuk).Pokretanja - pre);
    }

    [Fact]
    public void MuzikaNastavljaISkriptaSviraJedanZvuk()
    {
        Izvrsi("wait 0.5 send ZvuciSve PauzirajPozadinskuMuziku wait 1");
        Assert.False(Zvuk(5).isPlaying);
        Izvrsi("send ZvuciSve PustiPozadinskuMuziku");
        Assert.True(Zvuk(5).isPlaying);
        Assert.Equal(1, Zvuk(5).Pokretanja);

        AudioSource[] skripta = GameObject.Find("ZvuciSkripta").GetComponent<ZvuciSkripta>().Zvuci;
        Izvrsi("send ZvuciSkripta PustiLoop 2 send ZvuciSkripta PustiZvuk 1");
        Assert.True(skripta[1].isPlaying);
        Assert.False(skripta[2].isPlaying);
        Izvrsi("send ZvuciMaster PustiZvuk 2");
        Assert.True(GameObject.Find("ZvuciMaster").GetComponent<ZvuciMaster>().Zvuci[2].isPlaying);
    }
}
