/*
 * Tests that choosing a language updates the scene's labels. The theory switches language by index
 * through an Izvrsi command string, then compares labels with the InnerText of numbered nodes in
 * that language's XML resources, and checks their fonts and renderer materials. The fact removes
 * and re-adds an entry of uniqueLocalization's text list to show that only listed labels change
 * font. Expected Arabic text goes through ArabicFixer.Fix, since the labels hold shaped text.
 */
using System.Globalization;
using System.Linq;
using System.Xml;
using ArabicSupport;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class JezikTest : ScenaTest
{
    /// <summary>
    /// Loads the resource as XML and returns the text of child i of its first node, shaped for
    /// Arabic; e.g. i = 51 of Lokalizacija/Engleski is what NazivPesme1 must show.
    /// </summary>
    static string Ocekivano(string fajl, int i, string jezik)
    {
        XmlDocument d = new XmlDocument();
        d.LoadXml(Resources.Load(fajl).ToString());
        string t = d.FirstChild.ChildNodes[i].InnerText;
        return jezik == "Arapski" ? ArabicFixer.Fix(t) : t;
    }

    [Theory]
    [InlineData(0, "Engleski", "Standardni")]
    [InlineData(6, "Arapski", "Standardni")]
    [InlineData(14, "Tajlandski", "Tajlandski")]
    public void JezikMenjaSveNatpise(int indeks, string jezik, string font)
    {
        // A device whose decimal separator is a comma still reads the files' "1.25".
        CultureInfo kultura = CultureInfo.CurrentCulture;
        CultureInfo.CurrentCulture = new CultureInfo("de-DE");
        Preskoci();
        Izvrsi("tap DugmeSettings send Lokalizacija ChangeLanguageByIndex " + indeks
            + " send SubscribeForma PromeniJezikSubscribe send SpikesNatpisi PromeniJezik send PumpNatpisi PromeniJezik");
        Assert.Equal(jezik, PlayerPrefs.GetString("jezik"));
        Text pesma = Objekat("NazivPesme1").GetComponent<Text>();
        Assert.Equal(Ocekivano("Lokalizacija/" + jezik, 51, jezik), pesma.text);
        Assert.Equal(font, pesma.font.name);
        TextMesh[] natpisi = { Objekat("SubscribeTekst0").GetComponent<TextMesh>(), Objekat("SpikesTekst0").GetComponent<TextMesh>(),
            Objekat("PumpTekst0").GetComponent<TextMesh>() };
        Assert.Equal(Ocekivano("Lokalizacija/Subscription/" + jezik, 9, jezik), natpisi[0].text);
        Assert.Equal(Ocekivano("MiniGames/" + jezik + "Interfejs", 39, jezik), natpisi[1].text);
        Assert.Equal(Ocekivano("MiniGames/" + jezik + "Interfejs", 71, jezik), natpisi[2].text);
        Assert.All(natpisi, n => Assert.Equal(font, n.font.name));
        xmlParserSubscribe forma = Objekat("SubscribeForma").GetComponent<xmlParserSubscribe>();
        Material materijal = jezik == "Tajlandski" ? forma.taiMaterijal : forma.ObicanFontMaterijal;
        Assert.All(natpisi, n => Assert.Same(materijal, n.GetComponent<Renderer>().material));
        // Checked while de-DE is still the current culture, before the culture is set back.
        Assert.Equal(1f, Objekat("SubscribeTekst9").transform.localScale.x, 3);
        CultureInfo.CurrentCulture = kultura;
        if (jezik == "Arapski")
        {
            // "النقاط": the letters in their joined forms, right to left.
            Assert.Equal("\uFEC1\uFE8E\uFED8\uFEE8\uFEDF\uFE8D", natpisi[1].text);
        }
    }

    [Fact]
    public void ListaTekstovaDodajeIUklanja()
    {
        uniqueLocalization.TextElementList lista = GameObject.Find("Lokalizacija").GetComponent<uniqueLocalization>().texts;
        uniqueLocalization.Texts prvi = lista[0], drugi = lista[1];
        lista.Remove(prvi);
        // A Texts that was never added must change nothing: after both calls five entries remain
        // and the old second entry is first.
        lista.Remove(new uniqueLocalization.Texts());
        Assert.Equal(5, lista.Length);
        Assert.Same(drugi, lista[0]);
        Izvrsi("send Lokalizacija ChangeLanguageByIndex 14");
        // With the first entry out of the list, index 14 leaves NazivPesme1 in Standardni while
        // the listed NazivPesme2 gets Tajlandski.
        Assert.Equal("Standardni", Objekat("NazivPesme1").GetComponent<Text>().font.name);
        Assert.Equal("Tajlandski", Objekat("NazivPesme2").GetComponent<Text>().font.name);
        lista.Add(prvi);
        // Add appends, so the re-added entry sits last at index 5, and NazivPesme1 follows the
        // language again.
        Assert.Same(prvi, lista[5]);
        Izvrsi("send Lokalizacija ChangeLanguageByIndex 14");
        Assert.Equal("Tajlandski", Objekat("NazivPesme1").GetComponent<Text>().font.name);
    }
}
