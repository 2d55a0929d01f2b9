/*
 * Checks room switching through the scene's buttons. Each test drives the scene with a command
 * script passed to Izvrsi, then reads the active room screens through Sobe. The kitchen tests also
 * check where the food slots stand after a timed wait, and that setting KontrolaMacke.PodigoHranu
 * keeps them still.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SobeTest : ScenaTest
{
    /// <summary>
    /// Returns the names of every SobaEkran object active in the hierarchy, in Scena.Objekti order.
    /// Comparing the result with a one-element array also proves that no second room screen is left
    /// on.
    /// </summary>
    static string[] Sobe()
    {
        return Scena.Objekti.Where(g => g.activeInHierarchy && g.name.StartsWith("SobaEkran")).Select(g => g.name).ToArray();
    }

    [Theory]
    [InlineData("DugmeKuhinja", "SobaEkran3")]
    [InlineData("DugmeKupatilo", "SobaEkran4")]
    [InlineData("DugmeSpavacaSoba", "SobaEkran1")]
    [InlineData("DugmeDressUp", "SobaEkran2")]
    public void DugmiciDoleMenjajuSobe(string dugme, string soba)
    {
        Preskoci();
        Izvrsi("tap " + dugme);
        Assert.Equal(new[] { soba }, Sobe());
        Izvrsi("tap DugmeSobaIgra");
        Assert.Equal(new[] { "SobaEkran0" }, Sobe());
        Assert.True(Aktivan("GlavniEkran"));
    }

    [Theory]
    [InlineData("DugmeDress1", "SobaEkran9", "tap DuugmmeClose", "SobaEkran0")]
    [InlineData("DugmeDress2", "SobaEkran12", "key Escape", "SobaEkran1")]
    [InlineData("DugmeDress3", "SobaEkran10", "tap DuugmmeClose", "SobaEkran4")]
    [InlineData("DugmeDress4", "SobaEkran11", "key Escape", "SobaEkran3")]
    public void OdeceVodiUSobuINazad(string dugme, string soba, string nazad, string prethodna)
    {
        Preskoci();
        Izvrsi("tap DugmeDressUp tap " + dugme);
        // Right after the tap only the dress room is shown, and the chosen room appears after the
        // 0.5 s wait. The way back leads to the room given for each case, not to SobaEkran2.
        Assert.Equal(new[] { "SobaEkran2" }, Sobe());
        Izvrsi("wait 0.5");
        Assert.Equal(new[] { soba }, Sobe());
        Izvrsi(nazad);
        Assert.Equal(new[] { prethodna }, Sobe());
    }

    [Fact]
    public void KuhinjaVrtiSlotoveSaHranom()
    {
        Preskoci();
        Izvrsi("tap DugmeKuhinja");
        GameObject hrana = GameObject.Find("Hrana0");
        hrana.transform.localPosition = new Vector3(0, 2, 0);
        hrana.SetActive(false);
        Izvrsi("wait 1");
        // Worked: 1.3 - 30 × 0.004 = 1.18 for Slot1, and -1 + 6.85 - 0.12 = 5.73 for Slot0, both
        // compared to three decimals.
        Assert.Equal(1.3f - 30 * 0.004f, GameObject.Find("Slot1").transform.position.x, 3);
        Assert.Equal(-1f + 6.85f - 30 * 0.004f, GameObject.Find("Slot0").transform.position.x, 3);
        Assert.True(hrana.activeSelf);
        Assert.Equal(0.489f, hrana.transform.localPosition.y, 3);
        Izvrsi("tap DugmeSobaIgra");
        Assert.False(hrana.transform.parent.gameObject.activeSelf);
    }

    [Fact]
    public void PodignutaHranaZaustavljaTraku()
    {
        Preskoci();
        Izvrsi("tap DugmeKuhinja");
        KontrolaMacke.PodigoHranu = true;
        Izvrsi("wait 1");
        Assert.Equal(1.3f, GameObject.Find("Slot1").transform.position.x, 3);
    }
}
