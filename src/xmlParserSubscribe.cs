/*
 * Fills on-screen texts from an XML resource chosen by the saved "jezik" language name. Each
 * TextMesh in Tekstovi takes its text from a child node picked by brojkeZaTekstove, and every one
 * but the first also takes a scale from it. The two input fields take placeholder text from child
 * nodes 1 and 2. The font is switched before the texts are set, and Arabic text is reshaped
 * afterwards.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Xml;

public class xmlParserSubscribe : MonoBehaviour {

    public Font ObicanFont;
    public Material ObicanFontMaterijal;
    public Font taiFont;
    public Material taiMaterijal;
    public TextMesh[] Tekstovi;

    public InputField nameTXT;
    public InputField emailTXT;

    private TextAsset aset;
    private int brojPom;
    /// <summary>
    /// Tekstovi[i] reads child node brojkeZaTekstove[i], so Tekstovi needs 11 entries and the XML
    /// container at least 16 children; nodes 10 and 11 each feed two texts.
    /// </summary>
    private int[] brojkeZaTekstove = {9,11,11,4,12,14,6,5,15,10,10};


    private string[] ImenaLok = { "Engleski", "Francuski", "Spanski", "Ruski",
                                 "Portugalski", "Nemacki","Arapski",
                                 "Holandski",  "Turski", "Danski" , "Italijanski" , "Vijetnamski" , "Malezijski", "Indonezanski", "Tajlandski", "Poljski", "Srpski", "Hrvatski", "Kineski", "Norveski" };

    // Update is called once per frame
    void Update()
    {

    }
    void OnEnable () {
    }

    public void PromeniJezikSubscribe()
    {

        string JezikP = PlayerPrefs.GetString("jezik", "Engleski");
        Debug.Log("*************************** Jezik je *************************** " + JezikP);

        float f = 1f;
        Vector3 v = new Vector3(1f, 1f, 1f);

        // ---------- UCITAVANJE IZ ASETA1 --------------

        aset = (TextAsset)Resources.Load("Lokalizacija/Subscription/" + JezikP);
        // The resource name is the language value itself, for example
        // Lokalizacija/Subscription/Engleski; if no such asset exists aset is null and the
        // ToString call below throws.
        XmlDocument xmldoc0 = new XmlDocument();
        // With no resolver set, external DTDs and entities referenced by the XML are not fetched.
        xmldoc0.XmlResolver = null;
        xmldoc0.LoadXml(aset.ToString()); //uneli smo prave podatke u xmldoc

        XmlNode node = xmldoc0.FirstChild; //isto ciklijemo kroz xml i tako citamo podatke iz XMLa

        if (JezikP == "Tajlandski")
            PromeniFontZaTai();
        else if (JezikP != "Tajlandski")
            VratiObicanFont();

        for (int i = 0; i < brojkeZaTekstove.Length; i++)
        {
            Tekstovi[i].text = node.ChildNodes[brojkeZaTekstove[i]].InnerText;
            if (i != 0)
            {
                // Scales are parsed with the invariant culture, so "1.25" reads the same on
                // devices that use a decimal comma and ends as 1.0 after the 0.8 factor; a node
                // without attributes throws here.
                f = float.Parse(node.ChildNodes[brojkeZaTekstove[i]].Attributes[0].Value, System.Globalization.CultureInfo.InvariantCulture);
                v.x = f;
                v.y = f;
                v.z = f;

                Tekstovi[i].transform.localScale = v * 0.8f;
            }
        }
        nameTXT.placeholder.GetComponent<Text>().text = node.ChildNodes[1].InnerText;
        emailTXT.placeholder.GetComponent<Text>().text = node.ChildNodes[2].InnerText;

        // Only the TextMesh texts go through ArabicFixer; the two placeholders keep the XML text
        // as loaded.
        if (JezikP == "Arapski")
            SrediArapskiObicni();
    }

    private void PromeniFontZaTai()
    {

        for (int i = 0; i < brojkeZaTekstove.Length; i++)
        {
            Tekstovi[i].font = taiFont;
            Tekstovi[i].GetComponent<Renderer>().material = taiMaterijal;
        } 
    }

    private void VratiObicanFont()
    {
        for (int i = 0; i < brojkeZaTekstove.Length; i++)
        {
            Tekstovi[i].font = ObicanFont;
            Tekstovi[i].GetComponent<Renderer>().material = ObicanFontMaterijal;
        }
    }

    private void SrediArapskiObicni()
    {
        for (int i = 0; i < brojkeZaTekstove.Length; i++)
        {
            Tekstovi[i].text = ArabicSupport.ArabicFixer.Fix(Tekstovi[i].text);
        }
        
    }
}
