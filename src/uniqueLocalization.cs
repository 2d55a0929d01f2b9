/*
 * Localizes a list of UI Text elements from a language XML in Resources/Lokalizacija. Each entry
 * in texts names a Transform and a child position under the XML's first node; ChangeLanguage saves
 * the language under both "language" and "jezik", reads every child's text plus its first
 * attribute as a scale, then sets each Text's font and string and stores the scale.
 * RefreshLanguage reapplies the saved language, defaulting to Engleski, on Start and on every
 * enable.
 */
using UnityEngine;
using System.Xml;
using Malee;

public class uniqueLocalization : MonoBehaviour {
    private int counter = 0;
    /// <summary>
    /// Ensures basicScale is captured from the transforms only on the first language change.
    /// </summary>
    private bool basicPosAndScalesSet = false;
    public Font StandardFont, thaiFont;
    [Reorderable]
    public TextElementList texts;
    /// <summary>
    /// ChangeLanguageByIndex maps indices 0 to 20 to these names, which must match the XML file
    /// names under Lokalizacija.
    /// </summary>
    private string[] languages = new string[] {
        "Engleski", "Francuski", "Spanski", "Ruski", "Portugalski", "Nemacki", "Arapski", "Holandski", "Turski", "Danski",
        "Italijanski", "Vietnamski", "Malezijski", "Indonezanski", "Tajlandski", "Poljski", "Srpski", "Hrvatski", "Kineski", "Norveski", "Grcki"
    };

    [System.Serializable]
    public class TextElementList : ReorderableArray<Texts> {
    }

    [System.Serializable]
    public class Texts {
        public Transform textTransform;
        public string description = string.Empty;
        public int xmlIndex;
        [HideInInspector]
        public float textScale = 1.0f;
        [HideInInspector]
        public Vector3 basicScale = new Vector3(1, 1, 1);
        [HideInInspector]
        public Vector3 basicPos = new Vector3(0, 0, 0);
    }

    static string pathToLocalizationFile = "Lokalizacija/";
    static string pathToLocalizationFileItems = "Lokalizacija/ImenaItema/";
    static string pathToLocalizationFileSubscription = "Lokalizacija/Subscription/";
    static string pathToLocalizationFileNotifications = "Lokalizacija/Notifikacije/";
    // Use this for initialization
    void Start() {
        RefreshLanguage();
    }

    /// <summary>
    /// OnEnable runs before Start, so the first activation applies the language twice.
    /// </summary>
    void OnEnable() {
        RefreshLanguage();
    }

    public void RefreshLanguage() {
        Debug.Log("zapamceni jezik je : " + PlayerPrefs.GetString("jezik", "Engleski"));
        ChangeLanguage(PlayerPrefs.GetString("jezik", "Engleski"));
    }

    public void ChangeLanguageByIndex(int index) {
        // The index is saved before the lookup, so an index outside 0 to 20 throws after it has
        // been stored.
        PlayerPrefs.SetInt("setovan_indeks_jezik_a", index);
        ChangeLanguage(languages[index]);
    }

    /// <summary>
    /// Reloads the saved language's XML on every call and returns the first attribute of child
    /// index as a number.
    /// </summary>
    public float VratiVelicinu(int index) {
        TextAsset aset;
        string ime = PlayerPrefs.GetString("jezik", "Engleski");
        aset = (TextAsset)Resources.Load(pathToLocalizationFile + ime);
        XmlDocument document = new XmlDocument();
        document.LoadXml(aset.ToString());
        XmlNode node = document.FirstChild;
        // Invariant culture keeps "1.2" parsing as 1.2 whatever the device locale.
        return float.Parse(node.ChildNodes[index].Attributes[0].Value, System.Globalization.CultureInfo.InvariantCulture);
    }

    public void ChangeLanguage(string language) {
        Debug.Log("Jezik je : " + language);
        PlayerPrefs.SetString("language", language);
        PlayerPrefs.SetString("jezik", language);
        // Both preferences are already written, so a language without a matching resource leaves
        // aset null and ToString throws.
        TextAsset aset = (TextAsset)Resources.Load(pathToLocalizationFile + language);
        XmlDocument document = new XmlDocument();
        document.LoadXml(aset.ToString());
        XmlNode node = document.FirstChild;
        string[] stringVals;
        float[] scalingVals;
        stringVals = new string[document.FirstChild.ChildNodes.Count];
        scalingVals = new float[document.FirstChild.ChildNodes.Count];
        // basicPos is refreshed from each transform on every call, unlike basicScale below.
        for (int i = 0; i < texts.Length; i++) {
            if (texts[i].textTransform != null) {
                texts[i].basicPos = texts[i].textTransform.localPosition;
            }
        }
        if (!basicPosAndScalesSet) {
            for (int i = 0; i < texts.Length; i++) {
                if (texts[i].textTransform != null) {
                    texts[i].basicScale = texts[i].textTransform.localScale;
                }
            }
            basicPosAndScalesSet = true;
        }
        // Every child must carry at least one attribute holding a number, or the parse throws.
        for (int i = 0; i < stringVals.Length; i++) {
            stringVals[i] = node.ChildNodes[i].InnerText;
            scalingVals[i] = float.Parse(node.ChildNodes[i].Attributes[0].Value, System.Globalization.CultureInfo.InvariantCulture);
        }

            // Entries without a transform are skipped; the rest need a UI Text component and an
            // xmlIndex below the child count.
            for (int i = 0; i < texts.Length; i++) {
            if (texts[i].textTransform == null) {
                continue;
            }
            if (language == "Tajlandski") {
                texts[i].textTransform.GetComponent<UnityEngine.UI.Text>().font = thaiFont;
            }
            else {
                texts[i].textTransform.GetComponent<UnityEngine.UI.Text>().font = StandardFont;
            }
            texts[i].textTransform.GetComponent<UnityEngine.UI.Text>().text = stringVals[texts[i].xmlIndex];
            // textScale only stores the XML value; nothing here applies it to the transform.
            texts[i].textScale = scalingVals[texts[i].xmlIndex];
            if(language == "Arapski") {
                // Arabic is reshaped after the string is assigned, by reading it back from the
                // Text component.
                texts[i].textTransform.GetComponent<UnityEngine.UI.Text>().text = ArabicSupport.ArabicFixer.Fix(texts[i].textTransform.GetComponent<UnityEngine.UI.Text>().text);   
            }
        }

    }


}
