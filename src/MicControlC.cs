/*
 * Captures microphone input through the attached AudioSource and turns it into a loudness value
 * each frame, which drives two detection flows. Slushaj opens the mic for three seconds and tells
 * SlushanjeSkripta whether loudness ever passed PragCula. Snimaj starts a recording session.
 * Proveravanje checks each one-second window for sound and ends the session on the first silent
 * window, while PocinjeSnimanje ends it after ten seconds. Either ending stops the mic, raises the
 * mixer parameter, replays the clip and passes the elapsed time to Pushtam.
 */
using UnityEngine;
using System.Collections;
using ArabicSupport;

[RequireComponent (typeof(AudioSource))]
public class MicControlC : MonoBehaviour {

	public float loudness;
	public bool buttonToSpeak;
	
	private int minFreq;
	private int maxFreq;	
	public string selectedDevice = string.Empty;
	
	public float sensitivity = 100.0f;
	public float sourceVolume = 80.0f;
	
	// refresh devices
	bool micSelected;
	float mTimer;
	float mRefTime = 10.0f;
	
	// number of samples
	int amountSamples = 256;
	
	// input for mixer	
	public UnityEngine.Audio.AudioMixer mixer;


	[Range(0,100)]
	public float PragCula = 50f;

	public void ProveriSlushanje(){
		StartCoroutine("Slushaj");
	}

	bool slusha = false;
	bool snima = false;
	public slusanjeIsmaranje SlushanjeSkripta;
	private float Vreme;
	public void Snimaj(){
		snima=true;
		Vreme=Time.time;
		prestaoSnimanje=false;

		StopCoroutine("PocinjeSnimanje");
		StartCoroutine("PocinjeSnimanje");
		PozoviOpetProveru();
	}

	IEnumerator Slushaj(){

		yield return new WaitForSeconds(0.5f);
		StartMicrophone();
		slusha=true;
		yield return new WaitForSeconds(3f);
		// Still true only if Update never saw loudness above PragCula during the three seconds.
		if(slusha){
			slusha=false;
			StopMicrophone();
			SlushanjeSkripta.ProverioSlushanje(false);
		}
	}


	void OnEnable()
	{
		Resources.UnloadUnusedAssets();

		GetComponent<AudioSource>().pitch = 1.0f;
		GetComponent<AudioSource>().loop = true; // Set the AudioClip to loop
		
		// Holds the mixer parameter at -80 while capturing; it is set to 0 only when a finished
		// session is played back.
		mixer.SetFloat("pricanjeAtten", -80f);
		
		// Needs at least one device; with none, indexing devices[0] throws.
		selectedDevice = Microphone.devices[0];
		GetMicCaps();
		
	}	
	
	void OnDisable() {
		StopMicrophone();

		StopCoroutine("Slushaj");
		StopCoroutine("Proveravanje");
		StopCoroutine("PocinjeSnimanje");
		slusha=false;
		snima=false;
		Provera=false;
		cuo=false;
		prestaoSnimanje=false;
	}
	
	// Choose Device using GUI
	public void MicDeviceGUI(float left, float top, float width, float height, float buttonSpaceTop, float buttonSpaceLeft)
	{
		if (Microphone.devices.Length > 1 && ! micSelected)
		{
			for (int i = 0; i < Microphone.devices.Length; i++)
			{
				if(GUI.Button(new Rect(left + buttonSpaceLeft * i, top + buttonSpaceTop * i , width, height), Microphone.devices[i]))
				{
					StopMicrophone();
					selectedDevice = Microphone.devices[i];
					GetMicCaps();
					StartMicrophone();
					micSelected = true;
				}
			}	
		}
		
		if (Microphone.devices.Length < 2 && ! micSelected)
		{
			selectedDevice = Microphone.devices[0];
			GetMicCaps();
			micSelected = true;
		}
	}
	
	// just to set the maxfreq variable
	void GetMicCaps()
	{
		Microphone.GetDeviceCaps (selectedDevice, out minFreq, out maxFreq);
		// When both values are zero the device accepts any rate, so Microphone.Start is given
		// 44100 Hz.
		if ((minFreq + maxFreq) == 0)
		{
			maxFreq = 44100;
		}
	}
	
	public void StartMicrophone()
	{

		// Records into a looping ten-second clip, so older audio is overwritten once capture runs
		// past ten seconds.
		GetComponent<AudioSource>().clip = Microphone.Start(selectedDevice, true, 10, maxFreq);
		// Spins until the device reports a write position above zero, so playback starts only once
		// samples exist.
		while (Microphone.GetPosition (selectedDevice) <= 0) {}
		GetComponent<AudioSource>().Play();
	}
	
	public void StopMicrophone()
	{

		GetComponent<AudioSource>().Stop();
		Microphone.End (selectedDevice);
	}
	
	void AudioVolume()
	{
		if (sourceVolume > 100)
		{
			sourceVolume = 100;
		}
		
		if (sourceVolume < 0)
		{
			sourceVolume = 0;
		}
		
		GetComponent<AudioSource>().volume = sourceVolume / 100.0f;
		
	}
	
	bool Provera=false;
	bool cuo=false;
	
	void Update()
	{
		mTimer += Time.deltaTime;
		AudioVolume();
		
		// set sensitivity
		// can be used for calibration, easiest solution: make a static variable to apply
		loudness = GetAveragedVolume () * sensitivity * (sourceVolume/10.0f);
		
		// just record while the T key is held
		if (buttonToSpeak)
		{
			if(Input.GetKeyDown(KeyCode.T)){
				StartMicrophone();
			}
			if (Input.GetKey(KeyCode.T) && mTimer >= mRefTime)
			{
				StopMicrophone();
				StartMicrophone();
				mTimer = 0;
			}
			
		}
		
		// record all the time except refresh microphone every mRefTime
		else
		{
			if (!buttonToSpeak && micSelected && ! Microphone.IsRecording(selectedDevice))
			{
				StartMicrophone();
			}
			
			if (!buttonToSpeak && micSelected && mTimer >= mRefTime)
			{
				StopMicrophone();
				StartMicrophone();
				mTimer = 0;
			}
		}
		
		// Needed so the Microphone will refresh its device, but only then when the
		// device was bound before. Otherwise it'll select the first available device.
		if (Input.GetKeyDown(KeyCode.G))
		{
			micSelected = false;
		}
		if(slusha){
			// The first loud frame reports a positive result, and clearing slusha keeps Slushaj
			// from also reporting false.
			if(loudness>PragCula){
				slusha=false;
				SlushanjeSkripta.ProverioSlushanje(true);
			}
		}

		// Loudness counts only while a Proveravanje window is open; one loud frame marks the whole
		// window as heard.
		if(snima && Provera){
			if(loudness>PragCula){
				cuo=true;
				Provera=false;
			}
		}

	}

	IEnumerator Proveravanje(){

		cuo=false;
		Provera=true;

		yield return new WaitForSeconds(1f);
		Provera=false;
		// A heard window starts another one-second check, so a session runs as long as sound keeps
		// coming, up to the ten-second limit.
		if(cuo==true){
			PozoviOpetProveru();
		}else{
			prestaoSnimanje=true;
			snima=false;
			StopMicrophone();
			mixer.SetFloat("pricanjeAtten", 0f);
			GetComponent<AudioSource>().Play();
			SlushanjeSkripta.Pushtam(Time.time-Vreme);
		}
	}
	public void PozoviOpetProveru(){
		StartCoroutine("Proveravanje");
	}

	bool prestaoSnimanje=false;
	IEnumerator PocinjeSnimanje(){

		yield return new WaitForSeconds(10f);

		// Prevents a double report: a session already ended by a silent window has set
		// prestaoSnimanje, so Pushtam is called only once.
		if(prestaoSnimanje==false){
			prestaoSnimanje=true;
			snima=false;
			StopCoroutine("Proveravanje");
			StopMicrophone();
			Debug.Log("prestani da snimas i pusti ");
			mixer.SetFloat("pricanjeAtten", 0f);
			GetComponent<AudioSource>().Play();
			SlushanjeSkripta.Pushtam(Time.time-Vreme);
		}

	}

	// Get Data from the MicInput
	float GetAveragedVolume()
	{ 
		float[] data = new float[amountSamples];
		float a = 0;
		GetComponent<AudioSource>().GetOutputData(data,0);
		foreach(float s in data)
		{
			a += Mathf.Abs(s);
		}
		// Mean of absolute sample values; with samples in -1..1 the result stays within 0..1
		// before scaling.
		return a/amountSamples;
	}
}
