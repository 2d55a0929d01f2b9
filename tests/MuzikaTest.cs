/*
 * Tests the music room and the piano. The music room plays a chosen carol, advances to the next
 * one when a song ends, and stops the queue when the room is closed. The piano plays a key once
 * per touch, lights the key under the finger, and opens only after a delay. Helpers read playing
 * songs, the title and the menu flag from the hall's glavniEkran, and feed touches through the
 * input stub.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MuzikaTest : ScenaTest
{
    static glavniEkran Glavni()
    {
        return GameObject.Find("Glavni").GetComponent<glavniEkran>();
    }

    static int[] Pesme()
    {
        // Indices of the six songs that are playing right now; normally none or one.
        return Enumerable.Range(0, 6).Where(i => Glavni().Pesmica[i].isPlaying).ToArray();
    }

    static string Naslov()
    {
        return Glavni().ImePesme.text;
    }

    static bool MeniGore()
    {
        return GameObject.Find("PadajuciMeni").GetComponent<Animator>().GetBool("JesteGore");
    }

    [Fact]
    public void MuzickaSobaPustaIzabranuPesmu()
    {
        Preskoci();
        Izvrsi("tap PlayMusicDugme wait 0.5");
        Assert.True(Aktivan("SobaEkran6"));
        // Entering the room starts song index 1, titled Silent Night, and the hall sound 5 stops.
        Assert.Equal(new[] { 1 }, Pesme());
        Assert.Equal("Silent Night", Naslov());
        Assert.False(Zvuk(5).isPlaying);
        Izvrsi("tap ColCarrols");
        Assert.False(MeniGore());
        // After ColCarrols the menu flag is false and the arrow is flipped to a y scale of -2.
        Assert.Equal(-2f, GameObject.Find("StrelicaPadajuci").transform.localScale.y);
        Izvrsi("tap DugmePesma4");
        Assert.True(MeniGore());
        // DugmePesmaN plays song index N - 1, so DugmePesma4 plays index 3.
        Assert.Equal(new[] { 3 }, Pesme());
        Assert.Equal("We Wish You a Merry Christmas", Naslov());
        // Tapping the active-song button toggles the menu flag and plays sound 18.
        Izvrsi("tap DugggmePesmaAktivna");
        Assert.False(MeniGore());
        Assert.True(Zvuk(18).isPlaying);
        Izvrsi("tap DugggmePesmaAktivna");
        Assert.True(MeniGore());
        Assert.Empty(Debug.Greske);
    }

    [Theory]
    [InlineData("DugmePesma4", 23.5f, 4, "O Christmas Tree")]
    [InlineData("DugmePesma6", 25.5f, 1, "Silent Night")]
    public void PoslePesmeIdeSledeca(string dugme, float trajanje, int sledeca, string naslov)
    {
        Preskoci();
        Izvrsi("tap PlayMusicDugme wait 0.5 tap " + dugme);
        // Waits 0.2 s short of the song's end, so the title must not change yet. The number is
        // written with a dot in any locale.
        Izvrsi("wait " + (trajanje - 0.2f).ToString(System.Globalization.CultureInfo.InvariantCulture));
        Assert.NotEqual(naslov, Naslov());
        // Another 0.3 s passes the end by 0.1 s, which is when the next song must be playing.
        Izvrsi("wait 0.3");
        Assert.Equal(new[] { sledeca }, Pesme());
        Assert.Equal(naslov, Naslov());
    }

    [Theory]
    [InlineData("tap DugmeBackCarols wait 0.5")]
    [InlineData("key Escape")]
    public void ZatvaranjeSobeZaustavljaRedPesama(string akcija)
    {
        Preskoci();
        Izvrsi("tap PlayMusicDugme wait 0.5 " + akcija);
        Assert.True(Aktivan("SobaEkran0"));
        Assert.Equal(1, AnimacijaMacke());
        Assert.Empty(Pesme());
        // After the room is closed, a long wait neither starts a song nor changes the title.
        Izvrsi("wait 22");
        Assert.Equal("Silent Night", Naslov());
        Assert.Empty(Pesme());
    }

    /// <summary>
    /// A finger lands on that key and stays there.
    /// </summary>
    static void Prst(int id, string ime, TouchPhase faza)
    {
        Touch t = new Touch();
        t.fingerId = id;
        t.position = Camera.main.WorldToScreenPoint(Domacin.Meta(ime).transform.position);
        t.phase = faza;
        Input.Dodiri(t);
        Izvrsi("wait 0.03");
    }

    static int Svirano(int nota)
    {
        // Counts how often the note's AudioSource was started, so a repeat play on the same key
        // would show.
        return GameObject.Find("Nota" + nota).GetComponent<AudioSource>().Pokretanja;
    }

    [Fact]
    public void KlavirSviraIPaliDirke()
    {
        Preskoci();
        Izvrsi("tap PoklonDugme wait 3.6");
        Assert.True(Aktivan("SviranjeSoba"));
        Assert.False(Aktivan("DugmiciGlavni"));
        Prst(0, "Nota3", TouchPhase.Began);
        Assert.Equal(1, Svirano(3));
        Assert.True(Aktivan("NotaAktivna3"));
        Assert.False(Aktivan("NotaNeaktivna3"));
        // Moving on the same key does not play it again. Sliding onto key 5 plays it once and
        // moves the highlight from 3 to 5.
        Prst(0, "Nota3", TouchPhase.Moved);
        Assert.Equal(1, Svirano(3));
        Prst(0, "Nota5", TouchPhase.Moved);
        Assert.Equal(1, Svirano(5));
        Assert.False(Aktivan("NotaAktivna3"));
        Assert.True(Aktivan("NotaAktivna5"));
        // With no arguments, the touch list is cleared, which acts as lifting the finger.
        Input.Dodiri();
        Izvrsi("wait 0.03");
        Assert.False(Aktivan("NotaAktivna5"));
        // Each struck note emits once from the left particles: note 3 and note 5 make 2.
        Assert.Equal(2, GameObject.Find("ParLevo").GetComponent<ParticleSystem>().Emitovano);
        Assert.Empty(Debug.Greske);
    }

    [Theory]
    [InlineData("tap PoklonDugme", "touch CloseSviranjeDuggme")]
    [InlineData("send KontrolaEkrana UpaliEkran 3 tap SestiDeoPiano", "key Escape")]
    public void KlavirSeOtvaraIZatvara(string otvori, string zatvori)
    {
        Preskoci();
        Izvrsi(otvori + " wait 3.4");
        // The room is still hidden at 3.4 s and shown by 3.6 s after the press.
        Assert.False(Aktivan("SviranjeSoba"));
        Izvrsi("wait 0.2");
        Assert.True(Aktivan("SviranjeSoba"));
        Assert.False(Aktivan("KontrolaMacke"));
        Izvrsi(zatvori);
        Assert.False(Aktivan("SviranjeSoba"));
        Assert.True(Aktivan("SobaEkran0"));
        Assert.True(Aktivan("DugmiciGlavni"));
        Assert.True(Aktivan("KontrolaMacke"));
    }
}
