using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class native_ad_calculations : MonoBehaviour {

	public bool nativeDialog;


	public RectTransform canvasRect;


	// Private Variables
	float screenMaxHeight;

	// Public Variables
	public RawImage native_ad_largeImage_source;
	public RawImage native_ad_largeImage;
	public Image native_ad_logoImage;


	public RectTransform native_ad_contentWrapper;

	public Text native_ad_headline;
	public Text native_ad_description;
	public Text native_ad_callToAction;

	public GameObject ctaButton;
	public GameObject iconButton;
	public GameObject adChoiceButton;

	public Camera NativeAdCamera;

	void Start () {

	
	}
	
	void OnEnable () {

		if(!Komunikacija.instance.RegisterForNativeInterstitial()){
			gameObject.SetActive(false);
		}else{
			Komunikacija.Chartboost=true;
			PodesiNativeAd();

			CancelInvoke("PodesiTimeSkale");
			Invoke("PodesiTimeSkale",0.1f);

		}
			
	}

	void PodesiTimeSkale(){
		#if UNITY_EDITOR
		Debug.Log("set fale timescale");
		#endif
		Time.timeScale=0f;
	}

	void OnDisable () {

        Time.timeScale = 1f;
        Komunikacija.Chartboost = false;
		Komunikacija.instance.UcitajNoviNativeIntestitial();
	}


	string rez2dKamera;

	void Update(){

		if (Input.GetKeyUp(KeyCode.Escape)) {
			Time.timeScale=1f;
			StartCoroutine("UgasiNativeNaBackDugme");
		}

        if (Input.GetMouseButtonDown(0))
        {
            rez2dKamera = RaycastFunct2DCamera(Input.mousePosition);
        }
        else if (Input.GetMouseButtonUp(0))
        {
            string rez2dKamera2 = RaycastFunct2DCamera(Input.mousePosition);
            if (rez2dKamera == rez2dKamera2)
            {
                if(rez2dKamera2=="ctaButton"){
	                	Time.timeScale=1f;	
						OtvoriNativeAD(string.Empty);
                }else if(rez2dKamera2=="iconButton"){
	                	Time.timeScale=1f;	
						OtvoriNativeAD(string.Empty);
                }
            }
        }
	
	}

	IEnumerator UgasiNativeNaBackDugme(){
		yield return new WaitForSeconds(0.1f);

		SkloniNativeAD("sss");
	}
	
	void PodesiNativeAd(){

		Debug.Log("PodesiNativeAd title: "+Komunikacija.adtitleFaceInterstitial);
		Debug.Log("PodesiNativeAd cta: "+Komunikacija.adCalltoActionFaceInterstitial);
		Debug.Log("PodesiNativeAd desc: "+Komunikacija.adDescriptionInterstitial);	


	    native_ad_headline.text =Komunikacija.adtitleFaceInterstitial;
		native_ad_callToAction.text = Komunikacija.adCalltoActionFaceInterstitial;
		native_ad_description.text = Komunikacija.adDescriptionInterstitial;
		

		
		Texture2D __icon=Komunikacija.instance.icon;
		
		if(__icon!=null){
			native_ad_logoImage.gameObject.SetActive(true);

			native_ad_logoImage.sprite = Sprite.Create(__icon, new Rect(0, 0, __icon.width, __icon.height), new Vector2(0.5f,0.5f));
			
		}else{
			native_ad_logoImage.gameObject.SetActive(false);
		}
		
		Texture2D textureIntres=Komunikacija.instance.textures[0];
		if(textureIntres!=null){
			native_ad_largeImage_source.texture=textureIntres;
			native_ad_largeImage.texture = textureIntres;
		}
		
		Invoke("setNativeAdBounds", 0.1f);
		
	}
	
	void setNativeAdBounds(){


		if(nativeDialog){

			screenMaxHeight=500;
			// Scaling Image
			float textureRatio = (float)native_ad_largeImage_source.mainTexture.width / (float)native_ad_largeImage_source.mainTexture.height;
			
			float ImageHeight=canvasRect.rect.width/textureRatio;
			
			
			Debug.Log("Native Ad Large Image Height: " + ImageHeight);

			
			// To prevent fully Image (height >= screenMaxHeight)
			if(ImageHeight > screenMaxHeight){
				
				ImageHeight = screenMaxHeight;
				
				Debug.Log ("Veca slika od ocekivane: " + ImageHeight);
				
			}
			
			
			native_ad_largeImage.GetComponent<RectTransform>().sizeDelta = new Vector2( 0,ImageHeight);
			
			native_ad_largeImage.GetComponent<RectTransform>().offsetMax = new Vector2(-20,native_ad_largeImage.GetComponent<RectTransform>().offsetMax.y);
		
			native_ad_largeImage.GetComponent<RectTransform>().offsetMin = new Vector2(20,native_ad_largeImage.GetComponent<RectTransform>().offsetMin.y);
						
			
			// Ad Headline
			native_ad_headline.GetComponent<RectTransform>().sizeDelta = new Vector2(canvasRect.rect.width-60, native_ad_headline.GetComponent<RectTransform>().sizeDelta.y);
			
			native_ad_contentWrapper.offsetMax = new Vector2(0, -ImageHeight);
			
			

		}else{
		// Setting Bounds
		screenMaxHeight = canvasRect.rect.height * 40 / 100;
		Debug.Log("Screen Max Height: " + screenMaxHeight);
		
		// Large Image
		
		// Scaling Image
		float textureRatio = (float)native_ad_largeImage_source.mainTexture.width / (float)native_ad_largeImage_source.mainTexture.height;
		
		float ImageHeight = 0;
		float ImageWidth = 0;
		
		if(native_ad_largeImage_source.mainTexture.height < native_ad_largeImage_source.mainTexture.width)
		{
			// Landscape
			
			ImageHeight = canvasRect.rect.width / textureRatio;
			
			ImageWidth = canvasRect.rect.width;
			
			
			// To prevent fully Image (height >= screenMaxHeight)
			if(ImageHeight > screenMaxHeight)
			{
				ImageHeight = screenMaxHeight;
				
				ImageWidth = ImageHeight * textureRatio;
				
				Debug.Log ("Veca slika od ocekivane: " + ImageHeight);
			}
			
			Debug.Log ("Native Ad Large Landscape: " + ImageHeight);
			
		}
		else
		{
			// Portrait
			ImageHeight = native_ad_largeImage_source.mainTexture.height;
			
			ImageWidth = ImageHeight * textureRatio;
			
			// To prevent fully Image (height >= screenMaxHeight)
			if(ImageHeight > screenMaxHeight)
			{
				ImageHeight = screenMaxHeight;
				
				ImageWidth = ImageHeight * textureRatio;
				
				Debug.Log ("Veca slika od ocekivane: " + ImageHeight);
				
			}
			
			Debug.Log ("Native Ad Large Portrait: " + ImageHeight);
			
		}
		
		native_ad_largeImage.GetComponent<RectTransform>().sizeDelta = new Vector2(ImageWidth, ImageHeight);
		
		// Ad Headline
		native_ad_headline.GetComponent<RectTransform>().sizeDelta = new Vector2(canvasRect.rect.width-60, native_ad_headline.GetComponent<RectTransform>().sizeDelta.y);
		
		native_ad_contentWrapper.offsetMax = new Vector2(0, -ImageHeight);
		

		}
	}

	public void OtvoriNativeAD(string arg){
		Invoke("OtvorenNativeAd",1.0f);
	}



	void OtvorenNativeAd(){
		Debug.Log("OtvorenNativeAd NI");
		if(gameObject.activeInHierarchy){
			gameObject.SetActive(false);
			
		}
	}

	public void OtvoriAdChoice(string arg){
		Debug.Log("OtvoriAdChoice Native");
	}
	
	
	public void SkloniNativeAD(string arg){
		Time.timeScale=1f;
		Debug.Log("Skloni native ad NI");
		Invoke("ZatvoriEkran",0.1f);
	}
	
	void ZatvoriEkran(){
		if(gameObject.activeInHierarchy){
			gameObject.SetActive(false);
			
		}
	}

	string RaycastFunct2DCamera(Vector3 tach)
	{
		RaycastHit hit;
		Vector3 n = tach + Vector3.forward * 4.71f;
		
		Ray ray2 = NativeAdCamera.ScreenPointToRay(n);
		
		
		if (UnityEngine.Physics.Raycast(ray2, out hit, 30f))
		{
			return hit.transform.name;
		}
		return string.Empty;
	}
	
	
	
	
}
