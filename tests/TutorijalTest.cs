/*
 * Follows the tutorial's hints. Hintovi lists which of Hint0 to Hint13 are active, and the tests
 * step through rooms with UkljuciSobu messages sent to Glavni. Ending the tutorial by any of the
 * three routes tested stores the tutorijal key and the same five starting energies.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class TutorijalTest : ScenaTest
{
    /// <summary>
    /// The key order matters: the energy checks compare values by position, so 85 belongs to
    /// EnergijaSpavacaSoba and 65 to EnergijaKupatilo.
    /// </summary>
    static readonly string[] Energije = { "EnergijaSpavacaSoba", "EnergijaSobaIgra", "EnergijaSobaDress", "EnergijaKuhinja", "EnergijaKupatilo" };

    static int[] Hintovi()
    {
        return Enumerable.Range(0, 14).Where(i => Aktivan("Hint" + i)).ToArray();
    }

    [Fact]
    public void TutorijalKrozSobeDoLampe()
    {
        Izvrsi("tap DugmeKuhinja");
        Assert.Equal(new[] { 1 }, Hintovi());
        Assert.True(Aktivan("Slot0"));
        // Rooms 4, 2, 0 and 1, in this order, bring the tutorial to Hint8.
        Izvrsi("send Glavni UkljuciSobu 4 send Glavni UkljuciSobu 2 send Glavni UkljuciSobu 0 send Glavni UkljuciSobu 1");
        Assert.Equal(new[] { 8 }, Hintovi());
        Izvrsi("tap DuggmeSpavanje");
        Assert.True(Aktivan("DugmmeSkip"));
        Izvrsi("tap DuggmeSpavanje");
        Assert.False(Aktivan("DugmmeSkip"));
        Assert.Empty(Hintovi());
        Assert.Equal(new[] { 85, 25, 40, 45, 65 }, Energije.Select(e => PlayerPrefs.GetInt(e)));
        Izvrsi("wait 0.9");
        Assert.False(Aktivan("TryEkran"));
        Izvrsi("wait 0.2");
        Assert.True(Aktivan("TryEkran"));
        PonovoPokreni();
        Assert.True(Aktivan("DugmeDressUp"));
        Assert.False(Aktivan("Hint0"));
        Assert.Equal(-1.25f, GameObject.Find("DugmeKupidon").transform.position.x, 3);
        Assert.Empty(Debug.Greske);
    }

    [Theory]
    [InlineData("4", 2)]
    [InlineData("4 4", 3)]
    [InlineData("2", 4)]
    [InlineData("2 2", 5)]
    [InlineData("0", 6)]
    [InlineData("0 0", 7)]
    [InlineData("1 1", 9)]
    public void SvakaSobaImaSvojKorak(string sobe, int hint)
    {
        // Each space-separated room index is sent as its own message, so "4 4" enters room 4 twice
        // and reaches Hint3 instead of Hint2.
        foreach (string soba in sobe.Split(' '))
        {
            Izvrsi("send Glavni UkljuciSobu " + soba);
        }
        Assert.Equal(new[] { hint }, Hintovi());
        Assert.False(PlayerPrefs.HasKey("tutorijal"));
    }

    [Theory]
    [InlineData("tap DugmmeSkip")]
    [InlineData("send Glavni UkljuciSobu 1 send Glavni UkljuciSobu 1 send Glavni UkljuciSobu 3")]
    [InlineData("send Glavni UkljuciSobu 10")]
    public void TutorijalSeZavrsava(string akcije)
    {
        Assert.True(Aktivan("Prljavstina"));
        Izvrsi(akcije);
        Assert.True(PlayerPrefs.HasKey("tutorijal"));
        Assert.False(Aktivan("DugmmeSkip"));
        Assert.False(Aktivan("Prljavstina"));
        Assert.True(Aktivan("DugmeSpavacaSoba"));
        Assert.Equal(new[] { 85, 25, 40, 45, 65 }, Energije.Select(e => PlayerPrefs.GetInt(e)));
    }
}
