/*
 * Fills a bubble panel each time it is enabled. It registers three buttons with Komunikacija,
 * hides every panel, then shows a native ad built from Komunikacija's static texts and bubble
 * textures, or a cross-promotion panel for a package IsAppInstalled reports missing, or turns
 * itself off. Update recognises taps by raycasting from HudCamera on press and on release. A
 * matching name either logs an event and opens a fixed URL, or hides the bubble half a second
 * later. On disable the oblacici are shrunk and UcitajNoviNativeBubble is called on Komunikacija.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using UnityEngine.SceneManagement;

public class PrikaziReklamuSleep : MonoBehaviour {

	public Transform[] oblacici;
	public GameObject nativeHolder;
	public GameObject crossHolder;
	[Header("Native")]
	public Text callToActionTXT;
	public Text titleTXT;
	public Image ikonica;
	/// <summary>
	/// Counts enables of this instance, starting at 0 and not saved, so the native/cross rotation
	/// restarts whenever the component is created again.
	/// </summary>
	private int brojacZaNativeAd;
	[Header("Cross")]
	public GameObject[] listaIgrica;
	public GameObject ctaButton;
	public GameObject iconButton;
	public GameObject adsenceButton;
	private int prikazanaIgrica = -1;
	public Camera HudCamera;
	/// <summary>
	/// Name hit on press, kept until release so Update can tell a tap from a press that ends on
	/// another object.
	/// </summary>
	private string rez2dKamera = string.Empty;

	void OnDisable() {
		for (int i = 0; i < oblacici.Length; i++) {
			if(oblacici[i] != null) {
				oblacici[i].localScale = new Vector3 (0.01f, 0.01f, 0.01f);
			}
		}

		Komunikacija.instance.UcitajNoviNativeBubble();
	}

	void OnEnable () {

		bool ctaUsao = false;

		ctaUsao = Komunikacija.instance.RegisterForBubble (
			ctaButton,
			iconButton,
			adsenceButton
		);
		 
		// Everything is hidden before choosing, so whatever the last showing left active cannot
		// stay visible next to the new choice.
		for (int i = 0; i < listaIgrica.Length; i++) {
			listaIgrica [i].SetActive (false);
		}
		nativeHolder.SetActive (false);
		crossHolder.SetActive (false);
			
		// The counter is read before it is incremented: counts 1, 5 and 9 (the 2nd, 6th and 10th
		// showing) skip the native ad, as does any showing where RegisterForBubble returns false,
		// no ad is fully loaded or the remove-ads key is saved.
		if( ctaUsao // Ako se setovanje uspjesno izvrsilo
		    && Komunikacija.instance.unifiedNativeAdFullyLoadedBubble // Ako je nativeReklama spremna za upotrebu
		    && brojacZaNativeAd%4!=1 // Na svaki 4 poziv nativeReklame, prikazuje se cross promocija
		    && !PlayerPrefs.HasKey("KupljenInAppRemoveAds") //Ukoliko igrac ne posjeduje remove ads
		) {
			UpaliNative();
		} else {
			// The returned key maps to listaIgrica indices masha 0, lui 1, emmablast 2, oscar 3
			// and emma 4, so listaIgrica needs five entries in that order.
			string provera = ProveriBubbleZaEksterneIgre ();

			if ( provera == "lui"
			) {
				UpaliCross (1);
			} else if ( provera == "masha"
			) {
				UpaliCross (0);
			} else if (
				provera == "emmablast"
			) {
				UpaliCross (2);
			} else if (
				provera == "oscar"
			) {
				UpaliCross(3);
			}else if (
				provera == "emma"
			) { 
				UpaliCross (4);
			} else {
				// Every promoted game is installed ("nema"), so the bubble has nothing to show and
				// hides itself once its activation is over.
				Invoke ("UgasiSe", 0f);
			}
		}

		brojacZaNativeAd++;
	}

	private void UpaliNative () {
		titleTXT.text = Komunikacija.adtitleFace;
		callToActionTXT.text = Komunikacija.adCalltoActionFace;
		if(Komunikacija.instance.iconBubble != null) {
			// The sprite covers the whole texture with a centred pivot; without iconBubble the
			// first texturesBubble entry is used, and a new Sprite is created on every showing.
			ikonica.sprite = Sprite.Create(
				Komunikacija.instance.iconBubble,
				new Rect (
					0,
					0,
					Komunikacija.instance.iconBubble.width,
					Komunikacija.instance.iconBubble.height
				),
				new Vector2 (0.5f, 0.5f)
			);
		} else {
			ikonica.sprite = Sprite.Create(
				Komunikacija.instance.texturesBubble[0],
				new Rect (
					0,
					0,
					Komunikacija.instance.texturesBubble[0].width,
					Komunikacija.instance.texturesBubble[0].height
				),
				new Vector2 (0.5f, 0.5f)
			);
		}

		nativeHolder.SetActive (true);
	}

	private void OtvoriIgru() {

		if (prikazanaIgrica == 0) {
		}
	}

	private void UpaliCross (int igra) {
		prikazanaIgrica = igra;
		StartCoroutine (UpaliCrossSaKashnjenje(igra));
	}

	/// <summary>
	/// The panel appears 0.2 s after enabling, counted in scaled time; if the object is disabled
	/// first the coroutine stops and the panel stays hidden.
	/// </summary>
	private IEnumerator UpaliCrossSaKashnjenje(int igra) {
		yield return new WaitForSeconds (0.2f);
		listaIgrica [igra].SetActive (true);
		crossHolder.SetActive (true);
	}

	void Update () {
		if (Input.GetMouseButtonDown (0)) {
			rez2dKamera = RaycastFunct2DCamera(Input.mousePosition);
		} else if (Input.GetMouseButtonUp (0)) {
			string rez2 = RaycastFunct2DCamera(Input.mousePosition);
			// Two empty names also match, but KlikNa2DObjekat ignores any name it does not list.
			if (rez2dKamera == rez2) {
				KlikNa2DObjekat (rez2);
			}
		}
	}

	void KlikNa2DObjekat (string imeObjekta) {
		Debug.Log ("Bubble klik " + imeObjekta);

		// The five game buttons close the bubble at once after opening their URL, while the ad and
		// icon buttons leave it visible for 0.5 s before UgasiSe runs.
		if (imeObjekta == "MashaDugme") {
			OtvoriMashu ();
			gameObject.SetActive (false);
		} else if (imeObjekta == "Dog2Dugme") {
			OtvoriDog2 ();
			gameObject.SetActive (false);
		} else if (imeObjekta == "EmmaBlastDugme") {
			OtvoriEmmaBlast ();
			gameObject.SetActive (false);
		} else if (imeObjekta == "OscarDugme") {
			OtvoriOskara ();
			gameObject.SetActive (false);
		} else if (imeObjekta == "EmmaTheCatDugme") { 
			OtvoriEmu();
			gameObject.SetActive (false);
		} else if (imeObjekta == "nativeAdDugme") {
			Debug.Log ("nativeAdDugme");
			Invoke ("UgasiSe", 0.5f);
		} else if (imeObjekta == "adchoiceDugme") {
			Debug.Log ("adchoiceDugme");
			Invoke ("UgasiSe", 0.5f);
		} else if (imeObjekta == "IconButton") {
			Debug.Log ("IconButton");
			Invoke ("UgasiSe", 0.5f);
		}
	}

	void UgasiSe() {
		gameObject.SetActive (false);
	}
	private void OtvoriEmu() {
		GameObject.Find("Komunikacija").SendMessage("LogujDogadjaj","OtvaraIzbubble:emma");
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.mycatemma.virtualpet");
	}
	private void OtvoriMashu() {
		GameObject.Find("Komunikacija").SendMessage("LogujDogadjaj","OtvaraIzbubble:masha");
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.mashathedog.myvirtualpet");
	}
	private void OtvoriDog2() {
		GameObject.Find("Komunikacija").SendMessage("LogujDogadjaj","OtvaraIzbubble:lui");
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.myvirtualpetdog.louiethepuggame");
	}
	private void OtvoriEmmaBlast() {
		GameObject.Find("Komunikacija").SendMessage("LogujDogadjaj","OtvaraIzbubble:emmablast");
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.emmathecat.fruitmania");
	}
	private void OtvoriOskara() {
		GameObject.Find("Komunikacija").SendMessage("LogujDogadjaj","OtvaraIzbubble:oscar");
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.oscarthecat.myvirtualpet");
	}

	/// <summary>
	/// Packages are checked in a fixed order and the first one reported missing wins; with no
	/// Komunikacija object the answer is always "oscar", and "nema" means all five are installed.
	/// </summary>
	private string ProveriBubbleZaEksterneIgre() {
		if (GameObject.Find ("Komunikacija") != null) {
			if (!GameObject.Find("Komunikacija").GetComponent<Komunikacija>().IsAppInstalled("com.mashathedog.myvirtualpet")) {
				return "masha";
			} else 
			if (!GameObject.Find("Komunikacija").GetComponent<Komunikacija>().IsAppInstalled("com.emmathecat.fruitmania")) {
				return "emmablast";
			} else 
			if (!GameObject.Find("Komunikacija").GetComponent<Komunikacija>().IsAppInstalled("com.oscarthecat.myvirtualpet")) {
				return "oscar";
			} else 
			if (!GameObject.Find("Komunikacija").GetComponent<Komunikacija>().IsAppInstalled("com.myvirtualpetdog.louiethepuggame")) {
				return "lui";
			} else 
			if (!GameObject.Find("Komunikacija").GetComponent<Komunikacija>().IsAppInstalled("com.mycatemma.virtualpet")) {
				return "emma";
			} else {
				return "nema";
			}
		} else {
			return "oscar";
		}
	}

	private string RaycastFunct2DCamera(Vector3 tach) {
		RaycastHit hit;
		// Uses 3D Physics.Raycast up to 30 units, so buttons need 3D colliders; the result is the
		// hit transform's name, or an empty string when nothing is hit.
		Ray worldRay = HudCamera.ScreenPointToRay(tach + Vector3.forward * 4.71f);
		if (Physics.Raycast (worldRay, out hit, 30)) {
			return hit.transform.name;
		}

		return string.Empty;
	}

}
