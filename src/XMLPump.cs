/*
 * Localizes this object's TextMesh labels from the language saved under "jezik": picks the Thai
 * font and material or the normal ones, loads the matching interface XML from Resources, and fills
 * the first label from a fixed child position. Awake runs it once, and calling PromeniJezik again
 * reapplies it after a language change.
 */
using UnityEngine;
using System.Xml;

public class XMLPump : MonoBehaviour {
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
        // The path is MiniGames/ plus the language plus "Interfejs"; if no such asset loads, aset
        // is null and ToString throws.
        aset = (TextAsset)Resources.Load("MiniGames/" + xmlName);

        XmlDocument document = new XmlDocument();
        document.LoadXml(aset.ToString());

        int velicina = document.FirstChild.ChildNodes.Count;
        XmlNode node = document.FirstChild;
        // Strings are read by position under the document's first node, so child 71 must exist.
        Tekstovi[0].text = node.ChildNodes[71].InnerText;
        if (PlayerPrefs.GetString("jezik") == "Arapski") {
            SrediArapski();
        }
    }

    /// <summary>
    /// Only the first label is reshaped for Arabic, matching the single label filled above.
    /// </summary>
    public void SrediArapski() {
        for (int i = 0; i < 1; i++) {
            Tekstovi[i].text = ArabicSupport.ArabicFixer.Fix(Tekstovi[i].text);
        }
    }
}
