/*
 * Applies the saved "jezik" language to this object's TextMesh labels: chooses the Thai font and
 * material or the normal pair, loads the language's interface XML from Resources/MiniGames, and
 * fills five labels from fixed child positions. Awake runs it once; PromeniJezik can be called
 * again after a language change.
 */
using UnityEngine;
using System.Xml;

public class XMLSpikes : MonoBehaviour {
    public Font Normalan, thaiFont;
    public Material NormalanMat, ThaiMat;
    public TextMesh[] Tekstovi;
    
    private TextAsset aset;

    void Awake() {
        PromeniJezik();
    }

    public void PromeniJezik() {
        for (int i = 0; i < Tekstovi.Length; i++) {
            if (PlayerPrefs.GetString("jezik") == "Tajlandski") {
                Tekstovi[i].font = thaiFont;
                Tekstovi[i].GetComponent<Renderer>().material = ThaiMat;
            }
            else {
                Tekstovi[i].font = Normalan;
                Tekstovi[i].GetComponent<Renderer>().material = NormalanMat;
            }
        }
        string xmlName = PlayerPrefs.GetString("jezik") + "Interfejs";
        // If no resource matches the language name, aset is null and ToString throws.
        aset = (TextAsset)Resources.Load("MiniGames/" + xmlName);

        XmlDocument document = new XmlDocument();
        document.LoadXml(aset.ToString());

        int velicina = document.FirstChild.ChildNodes.Count;
        XmlNode node = document.FirstChild;
        // Five labels come from fixed positions under the first node, so the XML needs at least 82
        // children and Tekstovi at least five entries.
        Tekstovi[0].text = node.ChildNodes[39].InnerText;
        Tekstovi[1].text = node.ChildNodes[35].InnerText;
        Tekstovi[2].text = node.ChildNodes[36].InnerText;
        Tekstovi[3].text = node.ChildNodes[81].InnerText;
        Tekstovi[4].text = node.ChildNodes[53].InnerText;
        if (PlayerPrefs.GetString("jezik") == "Arapski") {
            SrediArapski();
        }
    }

    /// <summary>
    /// Reshapes exactly the five labels filled above for Arabic display.
    /// </summary>
    public void SrediArapski() {
        for (int i = 0; i < 5; i++) {
            Tekstovi[i].text = ArabicSupport.ArabicFixer.Fix(Tekstovi[i].text);
        }
    }
}
