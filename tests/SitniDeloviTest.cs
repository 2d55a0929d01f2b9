/*
 * Tests small components one at a time. The effects objects hide themselves after set delays and
 * apply their sorting layers. The foam hides on a particle hit. Returning from a game opens the
 * mini games and clears the return flag. Escape first closes Try and is ignored while the
 * new-level screen is shown. Binder's public static methods are checked to run without throwing.
 * Several tests switch objects on and off directly through Objekat, which also finds inactive
 * ones.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class SitniDeloviTest : ScenaTest
{
    [Fact]
    public void EfektiSeGaseNaVremeISlojeviSePostavljaju()
    {
        // The fields are set before the room turns on, so the component applies them to ImePesme's
        // renderer. Its sortingLayer value 3 shows up as the renderer's sortingOrder.
        textLayers tekst = Objekat("ImePesme").GetComponent<textLayers>();
        tekst.sortingID = "Tekst";
        tekst.sortingLayer = 3;
        Izvrsi("send Glavni UkljuciSobu 6");
        Objekat("NewItem").SetActive(true);
        Objekat("Zvezdice").SetActive(true);
        Objekat("SmashKraj").SetActive(true);
        // At 1.8 s NewItem is still shown and the HUD pause is hidden while SmashKraj is active.
        // By 2.2 s NewItem is gone, and Zvezdice lasts until somewhere before 3.2 s.
        Izvrsi("wait 1.8");
        Assert.False(Aktivan("HudPauza"));
        Assert.True(Aktivan("NewItem"));
        Renderer zvezdice = GameObject.Find("Zvezdice").GetComponent<Renderer>();
        // Zvezdice sets its own particle limit of 100 and puts itself on layer Efekti with order
        // 5.
        Assert.Equal(100, zvezdice.GetComponent<ParticleSystem>().maxParticles);
        Assert.Equal("Efekti", zvezdice.sortingLayerName);
        Assert.Equal(5, zvezdice.sortingOrder);
        Assert.Equal("Tekst", GameObject.Find("ImePesme").GetComponent<Renderer>().sortingLayerName);
        Assert.Equal(3, GameObject.Find("ImePesme").GetComponent<Renderer>().sortingOrder);
        Izvrsi("wait 0.4");
        Assert.False(Aktivan("NewItem"));
        Assert.True(Aktivan("Zvezdice"));
        Izvrsi("wait 1");
        Assert.False(Aktivan("Zvezdice"));
        Objekat("SmashKraj").SetActive(false);
        // Hiding SmashKraj brings the HUD pause back.
        Assert.True(Aktivan("HudPauza"));
    }

    [Fact]
    public void PenaNestajeKadJeCesticaPogodi()
    {
        // Any colliding object passed with the message hides the foam.
        GameObject.Find("Pena").SendMessage("OnParticleCollision", GameObject.Find("ZvuciSve"));
        Assert.False(Aktivan("Pena"));
        Assert.Empty(Debug.Greske);
    }

    [Fact]
    public void PovratakIzIgricePokazujeMiniIgre()
    {
        Preskoci();
        // The static flag marks a return from a game, and the loader is shown as it would be then.
        kontrolaEkrana.izIgrica = true;
        Objekat("LoaderGame").SetActive(true);
        Izvrsi("send KontrolaEkrana UpaliEkran 2");
        Assert.True(Aktivan("MiniGamesEkran"));
        Assert.True(Aktivan("GlavniEkran"));
        // By 0.7 s the flag is cleared while the loader is still shown. The loader is gone by 0.9
        // s.
        Izvrsi("wait 0.7");
        Assert.False(kontrolaEkrana.izIgrica);
        Assert.True(Aktivan("LoaderGame"));
        Izvrsi("wait 0.2");
        Assert.False(Aktivan("LoaderGame"));
        Izvrsi("tap MiniDuugmmeClose");
        Assert.True(Aktivan("GlavniEkran"));
        // Closing the menu afterwards leaves the hall, with screen 2 not shown.
        Assert.False(Aktivan("Ekran2"));
    }

    [Fact]
    public void EscapePrvoZatvaraTryANeradiDokJeNoviLevel()
    {
        // The room is turned on while the Try screen is still open, so the first Escape closes
        // Try.
        Izvrsi("tap DugmmeSkip wait 1.5 send Glavni UkljuciSobu 6");
        Objekat("NoviLevelEkran").SetActive(true);
        Izvrsi("key Escape");
        Assert.False(Aktivan("TryEkran"));
        // While NoviLevelEkran is active, Escape does nothing. After it is hidden, Escape leaves
        // room 6.
        Izvrsi("key Escape");
        Assert.True(Aktivan("SobaEkran6"));
        Objekat("NoviLevelEkran").SetActive(false);
        Izvrsi("key Escape");
        Assert.False(Aktivan("SobaEkran6"));
    }

    [Fact]
    public void BinderNeradiNistaVanIOS()
    {
        // Every public static method is called with the single argument "x", so each must take
        // exactly one parameter that accepts a string. The test passes when none of them throws.
        foreach (MethodInfo m in typeof(Binder).GetMethods(BindingFlags.Public | BindingFlags.Static))
        {
            m.Invoke(null, new object[] { "x" });
        }
    }
}
