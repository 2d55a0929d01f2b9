/*
 * Tests the mini games menu. Presses are simulated frame by frame through the input stub and scene
 * frames, with screen points taken from world objects through the main camera. The tests cover
 * which games load a level and which open an external game, how long a press may last and still
 * count as a tap, the scroll bounds with and without a native ad row, and the native row's content
 * and dismissal.
 */
using UnityEngine;
using Xunit;

public class MiniIgreTest : ScenaTest
{
    /// <summary>
    /// Skips the tutorial, closes the Try screen and opens the mini games menu.
    /// </summary>
    const string Otvori = "tap DugmmeSkip wait 1.5 tap TryColl tap MoreGamesDugme wait 0.5";

    /// <summary>
    /// Presses at od, holds for frejmova frames at do, then releases there.
    /// </summary>
    static void Drzi(Vector3 od, Vector3 doo, int frejmova)
    {
        Input.mousePosition = od;
        Input.Mis(0, true);
        Scena.Frejm(Domacin.Frejm);
        Input.mousePosition = doo;
        for (int i = 0; i < frejmova; i++)
        {
            Scena.Frejm(Domacin.Frejm);
        }
        Input.Mis(0, false);
        Scena.Frejm(Domacin.Frejm);
    }

    static Vector3 Mesto(string ime)
    {
        // Screen point of the named object's position through the main camera, used as a press
        // location.
        return Camera.main.WorldToScreenPoint(Domacin.Meta(ime).transform.position);
    }

    [Fact]
    public void MeniPokreceIgreIZatvaraSe()
    {
        Izvrsi(Otvori);
        Assert.True(Aktivan("MiniGamesEkran"));
        Assert.True(PlayerPrefs.HasKey("nekadPokusaoLogIN"));
        // Of the three games, only the jump game loads a level, 6. The other two are handed to
        // native with OtvoriIgricu.
        Izvrsi("tap JumpIgra tap OscarIgra tap LuiIgra");
        Assert.Equal(new[] { 6 }, Application.UcitaniNivoi);
        Assert.Contains("UcitajReklame(Jumping)", AndroidJavaObject.Pozivi);
        Assert.Contains("FlurryLog(PocetakIgrice:6dogJump)", AndroidJavaObject.Pozivi);
        Assert.Contains("OtvoriIgricu(LuiIgra)", AndroidJavaObject.Pozivi);
        Assert.Contains("OtvoriIgricu(OscarIgra)", AndroidJavaObject.Pozivi);
        Izvrsi("tap MiniDuugmmeClose");
        Assert.True(Aktivan("GlavniEkran"));
        Assert.False(Aktivan("MiniGamesEkran"));
        // Escape also closes the menu back to the hall.
        Izvrsi("tap MoreGamesDugme wait 0.5 key Escape");
        Assert.True(Aktivan("GlavniEkran"));
        Assert.Empty(Debug.Greske);
    }

    [Theory]
    [InlineData(3, true)]
    [InlineData(4, false)]
    public void DodirJeIgraSamoKraciOd015s(int frejmova, bool igra)
    {
        Izvrsi(Otvori);
        Vector3 m = Mesto("FlappyIgra");
        // Holding in place for 3 frames counts as a tap and loads level 2. With 4 frames it is not
        // taken as a tap.
        Drzi(m, m, frejmova);
        Assert.Equal(igra, Application.UcitaniNivoi.Contains(2));
    }

    [Theory]
    [InlineData(false, 8.7f)]
    [InlineData(true, 9.9f)]
    public void PrevlacenjeOstajeUGranicama(bool reklama, float gore)
    {
        if (reklama)
        {
            // Loads the Inter and Mini ads so the menu opens with the native row, which moves the
            // top scroll bound from 8.7 to 9.9.
            Izvrsi("ad Inter ad Mini wait 3.5");
        }
        Izvrsi(Otvori);
        Assert.Equal(reklama, Aktivan("NativeMiniGames"));
        Transform lista = GameObject.Find("HolderSlider").transform;
        // A 1920-pixel drag over 40 frames goes past either bound, so the list stops at the clamp
        // value.
        Drzi(new Vector3(540, 0), new Vector3(540, 1920), 40);
        Assert.Equal(gore, lista.localPosition.y, 3);
        Drzi(new Vector3(540, 1920), new Vector3(540, 0), 40);
        Assert.Equal(0.16f, lista.localPosition.y, 3);
        // With the native row, the left column is moved down by 1.2.
        Assert.Equal(reklama ? -1.2f : 0f, GameObject.Find("LevoIspodNative").transform.localPosition.y, 3);
    }

    [Fact]
    public void NativeRedSePuniINestajeNaDodir()
    {
        Izvrsi("ad Inter ad Mini wait 3.5 " + Otvori);
        // The row's title comes from the loaded ad named Mini.
        Assert.Equal("Mini", GameObject.Find("TitleMiniGames").GetComponent<UnityEngine.UI.Text>().text);
        Assert.Equal("Install now", GameObject.Find("CtaMiniGames").GetComponent<UnityEngine.UI.Text>().text);
        Izvrsi("tap OscarIgra");
        Assert.Contains("OtvoriIgricu(OscarIgra)", AndroidJavaObject.Pozivi);
        // Tapping another game while the row is shown still goes to native and loads no level.
        Assert.Empty(Application.UcitaniNivoi);
        Izvrsi("tap nativeAdDugme");
        Assert.False(Aktivan("NativeMiniGames"));
        // Dismissing the row puts the static top bound back to the value used without an ad.
        Assert.Equal(8.7f, miniGamesEkran.GranicaGore);
    }
}
