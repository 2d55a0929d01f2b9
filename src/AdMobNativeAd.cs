/*
 * Keeps a static reference to the most recently constructed component, beside private fields for
 * ad buttons, textures and an icon.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class AdMobNativeAd : MonoBehaviour {

	public static AdMobNativeAd _instanca;
	
	public AdMobNativeAd(){
		_instanca=this;
	}
	
	GameObject ctaButton;
	GameObject iconButton;
	GameObject adchoicesButton;
	GameObject adchoicesButton2;
	// Texture datas
	
	List<Texture2D> textures;
	
	Texture2D icon;
}
