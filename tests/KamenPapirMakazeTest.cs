/*
 * Tests the rock-paper-scissors game in room seven. The game opens from the kiss button and
 * returns to the hall, and the round outcome is checked against the rules. After each tap exactly
 * one of the cat's picks and one outcome must be active. The cat's pick is found from which object
 * is active, and the expected outcome is worked out from that pick and the player's button.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class KamenPapirMakazeTest : ScenaTest
{
    /// <summary>
    /// Index plus one is the pick number used below: index 0 is paper (1), 1 is rock (2), 2 is
    /// scissors (3).
    /// </summary>
    static readonly string[] Izbori = { "MackaPapir", "MackaKamen", "MackaMakaze" };
    /// <summary>
    /// Indexed by the expected outcome: 0 is a draw, 1 is a player win, 2 is a cat win.
    /// </summary>
    static readonly string[] Ishodi = { "Nereseno", "PobedaIgraca", "PobedaMacke" };

    [Fact]
    public void IgraSeUSobiSedamIVracaUHol()
    {
        Preskoci();
        Izvrsi("tap PoljubacDugme wait 0.5");
        Assert.True(Aktivan("SobaEkran7"));
        Assert.False(Aktivan("DugmeKuhinja"));
        Izvrsi("tap KamenDugme");
        Assert.Single(Izbori, Aktivan);
        Assert.Single(Ishodi, Aktivan);
        Izvrsi("tap DugmeBackPKM wait 0.5");
        Assert.False(Aktivan("SobaEkran7"));
        Assert.True(Aktivan("GlavniEkran"));
        Assert.True(Aktivan("DugmeKuhinja"));
        Assert.Empty(Debug.Greske);
    }

    // Picks: 1 paper, 2 rock, 3 scissors; paper beats rock, rock beats scissors, scissors beat paper.
    [Theory]
    [InlineData("PapirDugme", 1)]
    [InlineData("KamenDugme", 2)]
    [InlineData("MakazeDugme", 3)]
    public void IshodPratiPravilo(string dugme, int izbor)
    {
        Preskoci();
        Izvrsi("tap PoljubacDugme wait 0.5");
        // Fixes the seed so the cat's picks are the same on every run, which lets the check at the
        // end require all three outcomes within 15 rounds.
        Random.InitState(7);
        HashSet<int> vidjeni = new HashSet<int>();
        for (int k = 0; k < 15; k++)
        {
            Izvrsi("tap " + dugme);
            // If no pick is active, FindIndex gives -1 and this gives 0. The Single check below
            // then fails before the value is used to index into Izbori.
            int macka = System.Array.FindIndex(Izbori, Aktivan) + 1;
            // izbor % 3 + 1 is the pick that izbor beats: paper 1 gives 2 (rock), rock 2 gives 3
            // (scissors), scissors 3 gives 1 (paper). For example, scissors 3 against a cat on
            // paper 1 gives 3 % 3 + 1 = 1, which matches, so the expected outcome is 1, a player
            // win.
            int ocekivan = macka == izbor ? 0 : macka == izbor % 3 + 1 ? 1 : 2;
            Assert.Single(Izbori, Aktivan);
            Assert.Single(Ishodi, Aktivan);
            Assert.True(Aktivan(Ishodi[ocekivan]), dugme + " protiv " + Izbori[macka - 1]);
            vidjeni.Add(ocekivan);
        }
        Assert.Equal(3, vidjeni.Count);
    }
}
