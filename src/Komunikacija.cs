using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using GoogleMobileAds.Api;
public class Komunikacija : MonoBehaviour {

	public static Komunikacija instance;
	public bool IzUnity;
	private float vremeZadnjeReklame = -30;
	private bool mozeSledeciResume = true;
	public GameObject micDijalog;
	public GameObject xmlMic;
	public static bool Chartboost;
	public static bool ImaNet;
	public static bool Otkljucano;
	public static bool zoveSeReklama;
	public GPlaySkripta googleLeader;

	public GameObject blokadazbogChartboost;

	int broj;
	public GameObject nativeInterstitial;
    
	private DateTime vremeIzlaskaIzAplikacije;
	private void Awake(){
		instance = this;
		NativeAwake ();
	}
	void Start () {
	

		DontDestroyOnLoad (this.gameObject);
		PlayerPrefs.DeleteKey ("PustiKupidona");
		ProveraInterneta();
		ObrisiStareNotif ();

		#if UNITY_ANDROID
		if(!IzUnity){
			using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			{
				using (AndroidJavaObject context = jc.GetStatic<AndroidJavaObject>("currentActivity"))
				{
					context.Call("UpalioSe", "sadas");
					
					
				}  
				
			}
		}
#endif
		int keepOnScreen = PlayerPrefs.GetInt ("KeepOnScreen", 2);
		if (keepOnScreen == 1) {
			PodesiChatHead ("UpaliHead");

		} else {
			PodesiChatHead ("UgasiHead");
		}




		if (!PlayerPrefs.HasKey ("prikazReklameNaUlazu"))
		{
			PlayerPrefs.SetString ("prikazReklameNaUlazu", "sadasds" );
		}
		else {
		
		}
		if (PlayerPrefs.HasKey ("kupljeno")) {
			Otkljucano=true;
		} else {
			Otkljucano=false;
		}
	}

	IEnumerator reklameUlaz (){

		yield return new WaitForSeconds (2.5f);
	}
	public void ObrisiStareNotif(){
#if UNITY_ANDROID
		if(!IzUnity){
			using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			{
				using (AndroidJavaObject context = jc.GetStatic<AndroidJavaObject>("currentActivity"))
				{
					context.Call("BrisiSveNotifikacije");
					
					
				}  
				
			}
		}
#endif
	}
	public void ProveraInterneta(){
#if UNITY_ANDROID
		if(!IzUnity){
			using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			{
				using (AndroidJavaObject context = jc.GetStatic<AndroidJavaObject>("currentActivity"))
				{
					context.Call("ProveriNet", "sadsad");
					
					
				}  
				
			}
		}
#endif
	}
	public void ProverioNet(string arg){
		if (arg == "ima") {
			ImaNet = true;
			Debug.Log (" IMA INTERNET ");
		} else {
			ImaNet = false;
			Debug.Log (" NEMA INTERNET ");
		}
	}
	public void ChartboostSklonjen(string a){
		Chartboost=false;
		blokadazbogChartboost.SetActive (false);

	}
	public void ChartboostPrikazan(string a){
		Chartboost=true;
		blokadazbogChartboost.SetActive (true);
	}
	public void SkloniChartboost(){
		ChartboostSklonjen ("aaa");
#if UNITY_ANDROID
		if (!IzUnity) {
			using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			{
				using (AndroidJavaObject context = jc.GetStatic<AndroidJavaObject>("currentActivity"))
				{
					context.Call("SkloniChartboost", "sadas");
					
					
				}  
				
			}
		}
#endif
	}

	public void ReklamaPrikazana(string aaa){
		vremeZadnjeReklame = Time.realtimeSinceStartup;
	}
	private bool ProveriVremeZaReklame(){
		if (Time.realtimeSinceStartup - vremeZadnjeReklame > 30) {
			Debug.Log("proslo 30 sec");	
			return true;
		} else {
			Debug.Log ("nije proslo 30 sec");
			return false;
		}
	}

	private bool ProveriNativeInterstitial(){
		return unifiedNativeAdFullyLoaded;
	}
	public void Reklame(string arg){

		if (!ProveriVremeZaReklame ())
			return;

		if (PlayerPrefs.HasKey ("KupljenInAppRemoveAds"))
			return;

#if UNITY_ANDROID
		if (!IzUnity) {
			using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			{
				using (AndroidJavaObject context = jc.GetStatic<AndroidJavaObject>("currentActivity"))
				{
					context.Call("Reklame", arg);
					
					
				}  
				
			}
			if (ImaNet) {
				zoveSeReklama=true;
			}
		}
#endif
	}
	public void NativeAfterInterstitial(string arg){
		if (ProveriNativeInterstitial()) {
			ReklamaPrikazana ("aaa");
			nativeInterstitial.SetActive (true);
		} 
	}

	public void FlurryDogadjaj(string dog){
#if UNITY_ANDROID
		if(!IzUnity){
			using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			{
				using (AndroidJavaObject context = jc.GetStatic<AndroidJavaObject>("currentActivity"))
				{
					context.Call("FlurryLog", dog);
					
					
				}  
				
			}
		}
#endif

	}
	public void LogujDogadjaj(string dog){
#if UNITY_ANDROID
		if(!IzUnity){
			using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			{
				using (AndroidJavaObject context = jc.GetStatic<AndroidJavaObject>("currentActivity"))
				{
					context.Call("FlurryLog", dog);
					
					
				}  
				
			}
		}
#endif
		
	}
	//*********** GOOGLE LEADERS
	public void SkorZaFlappy(int arg){
		Debug.Log (" Skor za Flappy je:  "+arg);
		googleLeader.PublishScore (0, arg);

	}
	public void SkorZaFoodDrop(int arg){
		Debug.Log (" Skor za SkorZaFoodDrop je:  "+arg);
		googleLeader.PublishScore (1, arg);

	}
	public void WatchOutScore(int arg){
		Debug.Log (" Skor za WatchOut je:  "+arg);
		googleLeader.PublishScore (2, arg);
	}
	public void ScorezaCatSpikes(int arg){
		Debug.Log (" Skor za ScorezaCatSpikes je:  "+arg);
		googleLeader.PublishScore (3, arg);
	}
	public void ScorezaJump(int arg){
		Debug.Log (" Skor za ScorezaJump je:  "+arg);
		googleLeader.PublishScore (4, arg);
	}
	public void SkorZaMastermind(int arg){
		Debug.Log (" Skor za Master je:  "+arg);
		googleLeader.PublishScore (5, arg);
	}
	public void ScoreZaSmash(int arg){
		Debug.Log (" Skor za smash je:  "+arg);
		googleLeader.PublishScore (6, arg);
	}
	/////
	public void UcitajReklame(string igrica){
#if UNITY_ANDROID
		if (!IzUnity &&!PlayerPrefs.HasKey("KupljenInAppRemoveAds")) {
			using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			{
				using (AndroidJavaObject context = jc.GetStatic<AndroidJavaObject>("currentActivity"))
				{
					context.Call("UcitajReklame",igrica);
					
					
				}  
				
			}
		}
#endif
	}
	public void OtvoriFAQ(){
		
		string pom = String.Empty;
		string jezik = PlayerPrefs.GetString ("jezik", "Engleski");

		switch (jezik) {
		case "Engleski":
			pom = "en_US";
			break;
		case "Francuski":
			pom = "fr_FR";
			break;
		case "Spanski":
			pom = "es_ES";
			break;
		case "Ruski":
			pom = "ru_RU";
			break;
		case "Portugalski":
			pom = "pt_PT";
			break;
		case "Nemacki":
			pom = "de_DE";
			break;
		case "Arapski":
			pom = "ar_SA";
			break;
		case "Holandski":
			pom = "nl_NL";
			break;
		case "Turski":
			pom = "tr_TR";
			break;
		case "Danski":
			pom = "da_DK";
			break;
		case "Italijanski":
			pom = "it_IT";
			break;
		case "Vijetnamski":
			pom = "vi_VN";
			break;
		case "Malezijski":
			pom = "ms_MY";
			break;
		case "Indonezanski":
			pom = "id_ID";
			break;
		case "Tajlandski":
			pom = "th_TH";
			break;
		case "Poljski":
			pom = "pl_PL";
			break;
		case "Srpski":
			pom = "sr_RS";
			break;
		case "Hrvatski":
			pom = "hr_HR";
			break;
		case "Kineski":
			pom = "zh_CN";
			break;
		case "Norveski":
			pom = "no_NO";
			break;
		default:
			pom = "en_US";
			break;
		}
		Debug.Log ("salje: "+pom);
#if UNITY_ANDROID
		if(!IzUnity){
			using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			{
				using (AndroidJavaObject context = jc.GetStatic<AndroidJavaObject>("currentActivity"))
				{
					context.Call("OtvoriFAQ",pom);
				}
			}
		}
#endif
	}

	public void RateLink(){
		
		#if UNITY_ANDROID
		if(!IzUnity){
			using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			{
				using (AndroidJavaObject context = jc.GetStatic<AndroidJavaObject>("currentActivity"))
				{
					context.Call("RateLink", "ratelink");
					
					
				}  
				
			}
		}
		#endif
	}
	public void MoreGamesLink(){
		#if UNITY_ANDROID
		if(!IzUnity){
			using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			{
				using (AndroidJavaObject context = jc.GetStatic<AndroidJavaObject>("currentActivity"))
				{
					context.Call("MoreGamesLink", "moregames");
					
					
				}  
				
			}
		}
		#endif
	}
	public void FaceLike(){
		#if UNITY_ANDROID
		if(!IzUnity){
			using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			{
				using (AndroidJavaObject context = jc.GetStatic<AndroidJavaObject>("currentActivity"))
				{
					context.Call("FaceLike", "facelike");
					
					
				}  
				
			}
		}
		#endif
	}
	public void FollowUS(){
		#if UNITY_ANDROID
		if(!IzUnity){
			using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			{
				using (AndroidJavaObject context = jc.GetStatic<AndroidJavaObject>("currentActivity"))
				{
					context.Call("FollowUS", "followus");
					
					
				}  
				
			}
		}
		#endif
	}
	public void Share(){
		#if UNITY_ANDROID
		if(!IzUnity){
			using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			{
				using (AndroidJavaObject context = jc.GetStatic<AndroidJavaObject>("currentActivity"))
				{
					context.Call("Share", "sharedefault");
					
					
				}  
				
			}
		}
		#endif
	}
	public void MailUS(){
		#if UNITY_ANDROID
		if(!IzUnity){
			using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			{
				using (AndroidJavaObject context = jc.GetStatic<AndroidJavaObject>("currentActivity"))
				{
					context.Call("MailUS", "mailus");
					
					
				}  
				
			}
		}
		#endif
	}
	public void RateUS(){
		#if UNITY_ANDROID
		if(!IzUnity){
			using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			{
				using (AndroidJavaObject context = jc.GetStatic<AndroidJavaObject>("currentActivity"))
				{
					context.Call("RateUS", "rateus");
					
					
				}  
				
			}
		}
		#endif
	}
	public void ProveriDownload(){
		
		#if UNITY_ANDROID
		if(!IzUnity){
			using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			{
				using (AndroidJavaObject context = jc.GetStatic<AndroidJavaObject>("currentActivity"))
				{
					context.Call("ProveriDownload", "down");
					
					
				}  
				
			}
		}
		#endif
	}
	public void PodesiChatHead(string poruka){
		#if UNITY_ANDROID
		if(!IzUnity){
			using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			{
				using (AndroidJavaObject context = jc.GetStatic<AndroidJavaObject>("currentActivity"))
				{
					context.Call("PodesiChatHead", poruka);
					
					
				}  
				
			}
		}
		#endif
	}
	public void DodatakLink(string poruka){
		#if UNITY_ANDROID
		if(!IzUnity){
			using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			{
				using (AndroidJavaObject context = jc.GetStatic<AndroidJavaObject>("currentActivity"))
				{
					context.Call("PodesiJezikZaLinkove", poruka);

					
				}  
				
			}
		}
		#endif
	}
	public void PodesiJezik(string arg){
		if (!PlayerPrefs.HasKey ("jezik")) {
			PlayerPrefs.SetString ("jezik", arg);
		}
		xmlMic.SetActive (true);
	}
	public void OnemoguciResume(){
		mozeSledeciResume=false;
		
		#if UNITY_ANDROID
		if(!IzUnity){
			using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			{
				using (AndroidJavaObject context = jc.GetStatic<AndroidJavaObject>("currentActivity"))
				{
					context.Call("OnemoguciResume", "aaa");
					
					
				}  
				
			}
		}
		#endif




	}
	public void MikrofonEkran(string arg){
		if (!PlayerPrefs.HasKey ("prikazanMic")) {
			if(arg=="nema")
				PlayerPrefs.SetInt("volumeEkran",1); //       1 ako treba mikrofon 2 ako treba zvuk
			else{
				PlayerPrefs.SetInt("volumeEkran",2); 
			}
		}
	}
	public void PrikaziMic(string pom){
		if (pom == "prikazi") {
			if(PlayerPrefs.HasKey("PrikazaoMic"))
			{
				Application.LoadLevel(1);
			}
			else{
				PlayerPrefs.SetString("PrikazaoMic","aaaa");
				micDijalog.SetActive(true);
			}
		}else{
		
		}
		
	}

	public void ProveriVideokovceg(){

#if UNITY_ANDROID
		if(!IzUnity){
			using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			{
				using (AndroidJavaObject context = jc.GetStatic<AndroidJavaObject>("currentActivity"))
				{
					context.Call("ProveriVideokovceg", "sadsad");
					
					
				}  
				
			}
		}
		#endif
	}
	
	
	public void ProverioReklame(string pom){
		if (GameObject.Find ("GameRoom") != null) {
			GameObject.Find ("GameRoom").SendMessage ("ProverioVideo", pom);
		}
	}
	public void PustioVideoReklame (string pom){
		Debug.Log ("Unity pustio video tj poceo");
	}
	public void ZavrsioVideoReklame (string pom){
		Debug.Log ("Unity ZavrsioVideoReklame ");
	}
	public void PustiVideoReklame(){
		OnemoguciResume ();
		
		#if UNITY_ANDROID
		if(!IzUnity){
			using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			{
				using (AndroidJavaObject context = jc.GetStatic<AndroidJavaObject>("currentActivity"))
				{
					context.Call("PustiVideoReklame", "sadsad");
					
					
				}  
				
			}
		}
		#endif



	}	
	public void OdgledaoCeoVideo(string pom){
		GameObject.Find ("Glavni").SendMessage ("OdgledaoVideo","jeste");
	}
	
	public void SkipovaoVideo(string pom){
	}	
	public void Kupljeno(){
		PlayerPrefs.SetString ("kupljeno","sadsa");
		Otkljucano = true;
		GameObject.Find ("Glavni").SendMessage ("PodesiPosleKupovine");
	}
	public void OtvoriLadyDog(string pom){

		#if UNITY_ANDROID
		if(!IzUnity){
			using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			{
				using (AndroidJavaObject context = jc.GetStatic<AndroidJavaObject>("currentActivity"))
				{
					context.Call("OtvoriLadyDog", pom);
					
					
				}  
				
			}
		}
		#endif
	}	
	public void KupiInApp(string pom){

		
		#if UNITY_ANDROID
		if(!IzUnity){
			using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			{
				using (AndroidJavaObject context = jc.GetStatic<AndroidJavaObject>("currentActivity"))
				{
					context.Call("KupiInApp", pom);
					
					
				}  
				
			}
		}
		#endif
	}	
	public void KupioInApp(string pom){
		
		if (GameObject.Find ("GameRoom") != null) {
			GameObject.Find ("GameRoom").SendMessage ("ProverioVideo", pom);
		}
		PlayerPrefs.SetString("KupljenInAppRemoveAds","aaaa");
		if (GameObject.Find("Glavni")!=null) {
			GameObject.Find("Glavni").SendMessage("PodesiAkoJeKupljeno","aaa");
		}

		if (GameObject.Find ("SettingsCeo")) {
			GameObject.Find("SettingsCeo").SendMessage("PodesiAkoJeKupljeno","aaa");
		}

	}
	void OnApplicationPause(bool arg){
		if (arg) {
#if UNITY_ANDROID
			vremeIzlaskaIzAplikacije=DateTime.Now;
			
#endif
		} else {
#if UNITY_ANDROID
			TimeSpan s = DateTime.Now.Subtract(vremeIzlaskaIzAplikacije);
			Debug.Log(s.TotalSeconds);
			if(s.TotalMinutes>10 && Time.time >2){
			
			}
#endif
			
		}
	}
	public	bool IsAppInstalled(string bundleID)  {

	AndroidJavaClass up = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
	AndroidJavaObject ca = up.GetStatic<AndroidJavaObject> ("currentActivity");
		AndroidJavaObject packageManager=ca.Call<AndroidJavaObject>("getPackageManager");
	Debug.Log(" ********LaunchOtherApp ");
	AndroidJavaObject launchIntent = null;
	//if the app is installed, no errors. Else, doesn't get past next line
	try
	{
		
			launchIntent = packageManager.Call<AndroidJavaObject>("getLaunchIntentForPackage",bundleID);
		
	}
	catch(Exception ex)
	{
			Debug.Log ("exception"+ex.Message);
	
	}
	
		
		packageManager.Dispose();
		ca.Dispose();
		up.Dispose();
		if (launchIntent == null){
			return false;
		}else{
			launchIntent.Dispose();
			return true;
		}
	}
	private void PozoviRazneFje(string nebitan,string param){
		
		PozoviEclipse2 ("RazneFunkcije", param, PlayerPrefs.GetString ("jezik", "Engleski"));

		
	}
	
	private void PozoviEclipse(string imeFunkcije,string parametar){
		#if UNITY_ANDROID
		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject context = jc.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				context.Call(imeFunkcije,parametar);
				
				
			}  
			
		}
		#endif
	}
	private void PozoviEclipse2(string fja,string param1,string param2){
		#if UNITY_ANDROID
		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject context = jc.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				context.Call(fja,param1,param2);
				
				
			}  
			
		}
		#endif
		
	}
///**************************
//*   NATIVE ADS 
//*****************************/

	public void OtvoriNativeAd(){
	}
	public static string adtitleFace=String.Empty;
	public static string  adCalltoActionFace="Install now";
	public static string  adAdChoiceUrl=String.Empty;
	public static string  adDescription=String.Empty;

	public static string adtitleFaceMiniGames=String.Empty;
	public static string  adCalltoActionFaceMiniGames="Install now";
	public static string  adAdChoiceUrlMiniGames=String.Empty;
	public static string  adDescriptionMiniGames=String.Empty;

	public static string adtitleFaceInterstitial=String.Empty;
	public static string  adCalltoActionFaceInterstitial="Install now";
	public static string  adAdChoiceUrlInterstitial=String.Empty;
	public static string  adDescriptionInterstitial=String.Empty;

	public void PodesiAdTitle(string arg){
		adtitleFace = arg;
	}
	public void PodesiCallToAction(string arg){
		adCalltoActionFace = arg;
	}
	public void PodesiAdChoiceUrl(string arg){
		adAdChoiceUrl = arg;
	}
	public void PodesiDescription(string arg){
		adDescription = arg;
	}
	public void UcitajNativeAd(){
	}

	public void UcitanNativeAdMiniGames(string arg){
	}
	public void PodesiAdTitleMiniGames(string arg){
		adtitleFaceMiniGames = arg;
	}
	public void PodesiCallToActionMiniGames(string arg){
		adCalltoActionFaceMiniGames = arg;
	}
	public void PodesiAdChoiceUrlMinigames(string arg){
		adAdChoiceUrlMiniGames = arg;
	}
	public void PodesiDescriptionMiniGames(string arg){
		adDescriptionMiniGames = arg;
	}
	public void PodesiAdTitleInterstitial(string arg){
		adtitleFaceInterstitial = arg;
	}
	public void PodesiCallToActionInterstitial(string arg){
		adCalltoActionFaceInterstitial = arg;
	}
	public void PodesiDescriptionInterstitial(string arg){
		adDescriptionInterstitial = arg;
	}
	public void PodesiAdChoiceUrlInterstitial(string arg){
		adAdChoiceUrlInterstitial = arg;
	}

	//**************************************NEW
	void NativeAwake()
	{
		// Initialize the Mobile Ads SDK.
		string appId = "YOUR_ADMOB_APP_ID";
		GoogleMobileAds.Api.MobileAds.Initialize(appId);
		RequestNativeAd ();
		RequestNativeAdMiniGames ();
		RequestNativeAdBubble ();
	}


	/// <summary>
	/// ///////////////////////////NATIVE INTERSTITIAL
	/// </summary>
	public GameObject ctaButton;
	public GameObject iconButton;
	public GameObject adchoicesButton;
	public GameObject bigImageObject;
	public GameObject headlineObject;
	public GameObject descriptionObject;
	UnifiedNativeAd nativeAd;
	AdLoader adLoader;
	void RequestNativeAd(){
        if (nativeAd != null)
        {
            nativeAd.Destroy();
            nativeAd = null;
        }
        adLoader = new AdLoader.Builder("YOUR_NATIVE_INTERSTITIAL_AD_UNIT_ID")
        .ForUnifiedNativeAd()
        .Build();
        Debug.Log("KOMUNIKACIJA AWAKE RequestNativeAd");
        // Register callbacks to receive native ad content.
        adLoader.OnUnifiedNativeAdLoaded += HandleUnifiedNativeAdLoaded;
        adLoader.OnAdFailedToLoad += HandleOnAdFailedToLoad;
        // Make a request for the UnifiedNativeAd.
        adLoader.LoadAd(new AdRequest.Builder().Build());
	}
	void HandleOnAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		Debug.Log("Native ad failed to load: " + args.Message);
		Invoke ("RequestNativeAd", 3f);
	}
	bool unifiedNativeAdLoaded;
	bool unifiedNativeAdFullyLoaded;
	void HandleUnifiedNativeAdLoaded(object sender, UnifiedNativeAdEventArgs e)
	{
		Debug.Log("Native ad  LOADED "+e.nativeAd.GetHeadlineText());
		nativeAd =  e.nativeAd;
		unifiedNativeAdLoaded = true;
	}
	public List<Texture2D> textures;
	public Texture2D icon;

	/// <summary>
	/// ///////////////////////////NATIVE MINIGAMES
	/// </summary>
	bool unifiedNativeAdLoadedMiniGames;
	public bool unifiedNativeAdFullyLoadedMiniGames;
	UnifiedNativeAd nativeAdMiniGames;
	AdLoader adLoaderMiniGames;
	void RequestNativeAdMiniGames(){
        if (nativeAdMiniGames != null)
        {
            nativeAdMiniGames.Destroy();
            nativeAdMiniGames = null;
        }
        adLoaderMiniGames = new AdLoader.Builder("YOUR_NATIVE_MINIGAMES_AD_UNIT_ID")
        .ForUnifiedNativeAd()
        .Build();
        Debug.Log("KOMUNIKACIJA AWAKE RequestNativeAd");
        // Register callbacks to receive native ad content.
        adLoaderMiniGames.OnUnifiedNativeAdLoaded += HandleUnifiedNativeAdLoadedMiniGames;
        adLoaderMiniGames.OnAdFailedToLoad += HandleOnAdFailedToLoadMiniGames;
        // Make a request for the UnifiedNativeAd.
        adLoaderMiniGames.LoadAd(new AdRequest.Builder().Build());
	}
	void HandleOnAdFailedToLoadMiniGames(object sender, AdFailedToLoadEventArgs args)
	{
		Debug.Log("Native ad mini games failed to load: " + args.Message);
		Invoke ("RequestNativeAdMiniGames", 3f);
	}
	void HandleUnifiedNativeAdLoadedMiniGames(object sender, UnifiedNativeAdEventArgs e)
	{
		Debug.Log("Native ad mini games LOADED "+e.nativeAd.GetHeadlineText());
		nativeAdMiniGames =  e.nativeAd;
		unifiedNativeAdLoadedMiniGames = true;

	}
	public List<Texture2D> texturesMiniGames;
	public Texture2D iconMiniGames;
	/// <summary>
	/// ///////////////////////////////BUBBLE
	/// </summary>
	bool unifiedNativeAdLoadedBubble;
	public bool unifiedNativeAdFullyLoadedBubble;
	UnifiedNativeAd nativeAdBubble;
	AdLoader adLoaderBubble;
	void RequestNativeAdBubble(){
        if (nativeAdBubble != null)
        {
            nativeAdBubble.Destroy();
            nativeAdBubble = null;
        }
        adLoaderBubble = new AdLoader.Builder("YOUR_NATIVE_BUBBLE_AD_UNIT_ID")
        .ForUnifiedNativeAd()
        .Build();
        Debug.Log("KOMUNIKACIJA AWAKE RequestNativeAd");
        // Register callbacks to receive native ad content.
        adLoaderBubble.OnUnifiedNativeAdLoaded += HandleUnifiedNativeAdLoadedBubble;
        adLoaderBubble.OnAdFailedToLoad += HandleOnAdFailedToLoadBubble;
        // Make a request for the UnifiedNativeAd.
        adLoaderBubble.LoadAd(new AdRequest.Builder().Build());
	}
	void HandleOnAdFailedToLoadBubble(object sender, AdFailedToLoadEventArgs args)
	{
		Debug.Log("Native ad mini games failed to load: " + args.Message);
		Invoke ("RequestNativeAdBubble", 3f);
	}
	void HandleUnifiedNativeAdLoadedBubble(object sender, UnifiedNativeAdEventArgs e)
	{
		Debug.Log("Native ad mini games LOADED "+e.nativeAd.GetHeadlineText());
		nativeAdBubble =  e.nativeAd;
		unifiedNativeAdLoadedBubble = true;

	}
	public List<Texture2D> texturesBubble;
	public Texture2D iconBubble;
	public GameObject loader;

	void Update()
	{
		if (unifiedNativeAdLoaded) {
			Debug.Log ("UCITAN OGLAS KOMUNIKACIJA UPDATE");
			unifiedNativeAdLoaded=false;
			try
			{
				icon = nativeAd.GetIconTexture();
			}
			catch(Exception e){
				icon = null;
			}

			textures = nativeAd.GetImageTextures ();
			PodesiAdTitleInterstitial (nativeAd.GetHeadlineText ());
			PodesiCallToActionInterstitial (nativeAd.GetCallToActionText ());
			PodesiDescriptionInterstitial (nativeAd.GetBodyText ());
			unifiedNativeAdFullyLoaded = true;
		}

		if (unifiedNativeAdLoadedMiniGames) {
			Debug.Log ("UCITAN OGLAS KOMUNIKACIJA UPDATE MINI GAMES");
			unifiedNativeAdLoadedMiniGames=false;
			try {
				iconMiniGames = nativeAdMiniGames.GetIconTexture ();
			} catch (Exception e) {
				iconMiniGames=null;
			}
			texturesMiniGames = nativeAdMiniGames.GetImageTextures ();
			PodesiAdTitleMiniGames (nativeAdMiniGames.GetHeadlineText ());
			PodesiCallToActionMiniGames (nativeAdMiniGames.GetCallToActionText ());
			PodesiDescriptionMiniGames (nativeAdMiniGames.GetBodyText ());
			unifiedNativeAdFullyLoadedMiniGames = true;
		}

		if (unifiedNativeAdLoadedBubble) {
			Debug.Log ("UCITAN OGLAS KOMUNIKACIJA UPDATE MINI GAMES");
			unifiedNativeAdLoadedBubble=false;
			try {
				iconBubble = nativeAdBubble.GetIconTexture ();
			} catch (Exception e) {
				iconBubble=null;
			}
			texturesBubble = nativeAdBubble.GetImageTextures ();
			PodesiAdTitle (nativeAdBubble.GetHeadlineText ());
			PodesiCallToAction (nativeAdBubble.GetCallToActionText ());
			PodesiDescription (nativeAdBubble.GetBodyText ());
			unifiedNativeAdFullyLoadedBubble = true;
		}

	}
	public void UcitajNoviNativeIntestitial() {
		unifiedNativeAdFullyLoaded = false;
		Invoke ("RequestNativeAd", 5f);
	}
	public void UcitajNoviNativeBubble() {
		unifiedNativeAdFullyLoadedBubble = false;
		Invoke ("RequestNativeAdBubble", 3f);
	}
	public bool RegisterForNativeInterstitial(){
		//vraca true ako joj da game objekte 
        if (nativeAd == null)
        {
            return false;
        }
        if (!nativeAd.RegisterCallToActionGameObject(ctaButton))
        {
            return false;
        }
        if (!nativeAd.RegisterIconImageGameObject(iconButton))
        {

            return false;
        }
        if (!nativeAd.RegisterAdChoicesLogoGameObject(adchoicesButton))
        {
            return false;
        }

        // Register image asset GameObjects.

        List<GameObject> images = new List<GameObject>();
        images.Add(bigImageObject);
        nativeAd.RegisterImageGameObjects(images);

        if (!nativeAd.RegisterBodyTextGameObject(descriptionObject))
        {
            return false;
        }

        if (!nativeAd.RegisterHeadlineTextGameObject(headlineObject))
        {
            return false;
        }
        return true;
	}
	public bool RegisterForMiniGame (GameObject cta,GameObject ico,GameObject adchoice){
		//vraca true ako joj da game objekte

        if (nativeAdMiniGames == null)
        {

            return false;
        }
        if (!nativeAdMiniGames.RegisterCallToActionGameObject(cta))
        {
            return false;
        }
        if (!nativeAdMiniGames.RegisterIconImageGameObject(ico))
        {
            return false;
        }
        if (!nativeAdMiniGames.RegisterAdChoicesLogoGameObject(adchoice))
        {
            return false;
        }

        return true;

	}
	public bool RegisterForBubble (GameObject cta,GameObject ico,GameObject adchoice){
		//vraca true ako joj da game objekte

        if (nativeAdBubble == null)
        {

            return false;
        }
        if (!nativeAdBubble.RegisterCallToActionGameObject(cta))
        {
            return false;
        }
        if (!nativeAdBubble.RegisterIconImageGameObject(ico))
        {
            return false;
        }
        if (!nativeAdBubble.RegisterAdChoicesLogoGameObject(adchoice))
        {
            return false;
        }

        return true;

	}
	//MIKROFON************************************************************************
	public static bool CheckMicPermision(){
		bool vraca = false;
		#if UNITY_ANDROID
		using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject context = jc.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				vraca = context.Call<bool>("CheckMicPermision", "aaa");
				
				
			}  
			
		}
		#endif
		return vraca;
	}
	public void ImaPermisiju(string arg){
		Debug.Log ("ImaPermisiju: "+arg);
		if(arg=="microphone")
		{
			loader.SetActive(true);
			
		}
	}
	public void NemaPermisiju(string arg){
		Debug.Log ("NemaPermisiju: "+arg);
		if(arg=="microphone")
		{
			loader.SetActive(true);
			
		}
	}
	public void PrikaziPrviDijalog(string arg){
		Debug.Log ("PrikaziPrviDijalog: "+arg);
		
		if(arg=="microphone")
		{
			mikrofonEkranAndroid.SetActive(true);
			
		}
	}
	
	public void PrikaziDrugiDijalog(string arg){
		Debug.Log ("PrikaziDrugiDijalog: "+arg);
		if(arg=="microphone")
		{
			mikrofonEkranAndroid2.SetActive(true);
			
		}
	}
	public GameObject mikrofonEkranAndroid;

	public GameObject mikrofonEkranAndroid2;

	public void PozoviPermisijuExternalStorage() {
		RazneFunkcije ("PozoviPermisijuExternalStorage");
	}
	
	public void PozoviPermisijuMicrophone() {
		RazneFunkcije ("PozoviPermisijuMicrophone");
	}
	
	public void GoToSettingsExternalStorage() {
		RazneFunkcije ("GoToSettingsExternalStorage");
	}
	
	public void GoToSettingsMicrophone() {
		RazneFunkcije ("GoToSettingsMicrophone");
	}
	
	public void ProveriPermisijuExternalStorage() {
		RazneFunkcije ("ProveriPermisijuExternalStorage");
	}
	
	public void RazneFunkcije(string param) {
		PozoviRazneFje ("RazneFunkcije", param);
		
	}
}
