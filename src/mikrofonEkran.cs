/*
 * Shows a screen whose OK object or the Escape key leads on to scene 1. Clicks need press and
 * release over the same object, found by a raycast from the main camera. Before the load, when any
 * microphone is present, the first device is started into this object's AudioSource clip and ended
 * at once.
 */
using UnityEngine;

public class mikrofonEkran : MonoBehaviour
{
    /// <summary>
    /// Name hit on press; an empty value makes the release ignored.
    /// </summary>
    string rez = string.Empty;
    public AudioSource dugme;

    void Start()
    {
    }
    void Update()
    {
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            // Starting and immediately ending a 1-second looping 44100 Hz recording, when there is
            // a microphone, before loading scene 1; Escape and OK take the same path.
            if (Microphone.devices.Length > 0)
            {
                string device = Microphone.devices[0];
                GetComponent<AudioSource>().clip = Microphone.Start(device, true, 1, 44100);
                GetComponent<AudioSource>().Stop();
                Microphone.End(device);
            }
            Application.LoadLevel(1);
        }

        if (Input.GetMouseButtonDown(0))
        {
            rez = RaycastFunct(Input.mousePosition);
            if (rez != string.Empty)
            {
            }
        }
        else if (Input.GetMouseButtonUp(0))
        {
            if (rez != string.Empty)
            {
                string rez02 = RaycastFunct(Input.mousePosition);
                if (rez == rez02)
                {
                    if (rez02 == "OKDugme")
                    {
                        Debug.Log("kliknuo ok");
                        // The dugme sound is started just before the microphone step and the scene
                        // load.
                        dugme.Play();
                        if (Microphone.devices.Length > 0)
                        {
                            string device = Microphone.devices[0];
                            GetComponent<AudioSource>().clip = Microphone.Start(device, true, 1, 44100);
                            GetComponent<AudioSource>().Stop();
                            Microphone.End(device);
                        }
                        Application.LoadLevel(1);
                    }
                }
            }
        }
    }
    /// <summary>
    /// Returns the first collider name within 30 units along the pointer ray, or an empty string on
    /// a miss.
    /// </summary>
    string RaycastFunct(Vector3 tach)
    {
        RaycastHit HitPok;
        // Unlike the other screens here, this uses Camera.main, so a camera tagged MainCamera must
        // exist in the scene.
        Ray RR = Camera.main.ScreenPointToRay(tach + Vector3.forward*4.71f);

        if (Physics.Raycast(RR, out	HitPok, 30f))
        {
            return HitPok.transform.name;
        }
        else
        {
            return string.Empty;
        }
    }
}
