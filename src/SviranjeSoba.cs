/*
 * Drives a touch piano screen: a touch that begins on, or slides onto, a collider named "Nota"
 * plus a number plays that note, lights its key, emits a coloured particle on each side and
 * briefly lets the KucheAnim animator run. Three ten-slot arrays track which note each finger id
 * holds, and every frame clears the slots of finger ids no longer touching so released keys return
 * to their idle object. Enabling the screen hides other UI objects and disabling shows them again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SviranjeSoba : MonoBehaviour {
    public Gradient gradientPar;
    public ParticleSystem parLevo, parDesno;
    public Transform HolderPiano;
    public GameObject[] NoteNeaktivne, NoteAktivne;
    public GameObject DugmiciGlavni;
    private string rez;
    public Camera HudCamera;
    public GameObject Slushanje, KontrolaMacke;
    public Animator KucheAnim;
    public AudioSource[] Note;
    /// <summary>
    /// pomNote maps fingerId to its held note (-1 none), pomTouches lists the fingerIds present
    /// this frame (-2 empty), and pomZaPrepisivanje marks fingerIds still down (-3 absent, 11
    /// present); slots are indexed by fingerId, so ids 0 to 9 are expected.
    /// </summary>
    private int[] pomNote, pomTouches;
    private float duzineNota;
    private int[] pomZaPrepisivanje;

    void Start () {
        PodesiScale();
        pomNote = new int[10];
        pomTouches = new int[10];
        pomZaPrepisivanje = new int[10];
        for (int i = 0; i < 10; i++) {
            pomNote[i] = -1;
            pomTouches[i] = -2;
            pomZaPrepisivanje[i] = -3;
        }
    }

    private void PodesiScale() {
        float width = Screen.width;
        float height = Screen.height;
        float ratio = width / height;
        float zeljeniRatio = 0.5625f;
        // Scale follows the screen aspect relative to 9:16; 1080x1920 gives 0.5625 / 0.5625 = 1,
        // while a 3:4 screen gives 0.75 / 0.5625, about 1.33.
        float koliko = ratio / zeljeniRatio;
        HolderPiano.localScale = new Vector3(koliko, koliko, 1.0f);
    }

    private void OnEnable() {
        Slushanje.SetActive(false);
        KontrolaMacke.SetActive(false);
        DugmiciGlavni.SetActive(false);
        KucheAnim.SetInteger("MackaAnimacija", 61);
        KucheAnim.StartPlayback();
        KucheAnim.SetInteger("MackaAnimacija", 61); 
    }

    /// <summary>
    /// nota is 1-based; stopping before playing makes a repeated key restart from the beginning.
    /// </summary>
    public void PustiNotu(int nota) {
        Note[nota - 1].Stop();
        Note[nota - 1].Play();
        // Stopping the named coroutine first restarts the 0.2 second animation window on each note
        // instead of stacking several.
        StopCoroutine("CekajAnim");
        StartCoroutine("CekajAnim");
        // Each side draws its own random colour from the gradient before emitting one particle.
        parLevo.startColor = gradientPar.Evaluate(Random.Range(0f, 1f));
        parDesno.startColor = gradientPar.Evaluate(Random.Range(0f, 1f));
        parLevo.Emit(1);
        parDesno.Emit(1);
    }

    /// <summary>
    /// Takes the Animator out of playback mode for 0.2 seconds so it runs normally, then returns it
    /// to playback mode.
    /// </summary>
    IEnumerator CekajAnim() {
        KucheAnim.SetInteger("MackaAnimacija", 61);
        KucheAnim.StopPlayback();
        yield return new WaitForSeconds(0.2f);
        KucheAnim.StartPlayback();
        KucheAnim.SetInteger("MackaAnimacija", 61);
    }

    /// <summary>
    /// Reverses OnEnable: leaves playback mode, re-enables the Animator, shows DugmiciGlavni and
    /// KontrolaMacke and sends OmoguciKlik2 to KontrolaMacke.
    /// </summary>
    private void OnDisable() {
        KucheAnim.StopPlayback();
        KucheAnim.enabled = true;
        DugmiciGlavni.SetActive(true);
        KontrolaMacke.SetActive(true);
        KontrolaMacke.SendMessage("OmoguciKlik2");
    }

    void Update() {
        if (Input.GetKeyUp(KeyCode.Escape)) {
            // Sends UkljuciPrethodnu to the object named Glavni, which must exist in the scene.
            GameObject.Find("Glavni").SendMessage("UkljuciPrethodnu");
        }
        for (int i = 0; i < Input.touchCount; i++) {
            Touch tacka = Input.GetTouch(i);
            int id = tacka.fingerId;
            // Records which fingerId sits at touch index i this frame; used below to keep that
            // finger's note held.
            pomTouches[i] = id;
            if (Input.GetTouch(i).phase == TouchPhase.Began) {
                rez = RaycastFunct(Input.GetTouch(i).position);
                if (rez.Contains("Nota")) {
                    // Substring(4) assumes the name starts with those four letters, e.g. "Nota7"
                    // gives note 7.
                    int nota = int.Parse(rez.Substring(4));
                    pomNote[id] = nota;
                    PustiNotu(nota);
                }
                else if(rez == "CloseSviranjeDuggme") {
                    Debug.Log("klik na close");
                    GameObject.Find("Glavni").SendMessage("UkljuciPrethodnu");
                }
            }
            else if (Input.GetTouch(i).phase == TouchPhase.Moved) {
                rez = RaycastFunct(Input.GetTouch(i).position);
                if (rez.Contains("Nota")) {
                    int nota = int.Parse(rez.Substring(4));
                    // Sliding plays a note only when the finger enters a different key, so resting
                    // on one key never retriggers it.
                    if (pomNote[id] != nota) {
                        pomNote[id] = nota;
                        PustiNotu(nota);
                    }
                }
            }
        }
        // With no touches left, every slot returns to its empty marker.
        if (Input.touchCount == 0) {
            for (int i = 0; i < 10; i++) {
                pomNote[i] = -1;
                pomTouches[i] = -2;
                pomZaPrepisivanje[i] = -3;
            }
        }
        // Key i uses the objects at index i - 1 and is lit when any finger holds note i.
        for (int i = 1; i < NoteAktivne.Length + 1; i++) {
            bool ifActive = false;
            for (int j = 0; j < 10; j++) {
                if (pomNote[j] == i) {
                    ifActive = true;
                }
            }
            if (ifActive) {
                NoteAktivne[i - 1].SetActive(true);
                NoteNeaktivne[i - 1].SetActive(false);
            }
            else {
                NoteAktivne[i - 1].SetActive(false);
                NoteNeaktivne[i - 1].SetActive(true);
            }
        }

        // Slots past the current touch count are emptied so stale finger ids are not marked as
        // present.
        for (int i = Input.touchCount; i < 10; i++) {
            pomTouches[i] = -2;
        }
        for (int i = 0; i < 10; i++) {
            pomZaPrepisivanje[i] = -3;
        }
        
        // Marks every fingerId still touching; e.g. fingers 0 and 3 down set slots 0 and 3 to 11.
        for (int i = 0; i < Input.touchCount; i++) {
            pomZaPrepisivanje[pomTouches[i]] = 11;
        }
        // An unmarked fingerId has lifted, so its note is dropped and its key goes dark on the
        // next frame's display pass.
        for (int i = 0; i < 10; i++) {
            if (pomZaPrepisivanje[i] < 0) {
                pomNote[i] = -1;
            }
        }
    }

    /// <summary>
    /// Casts from the HUD camera through the touch point up to 30 units and returns the hit
    /// object's name, or an empty string on a miss, so callers match by name.
    /// </summary>
    string RaycastFunct(Vector3 tach) {
        RaycastHit hit;
        Ray ray = HudCamera.ScreenPointToRay(tach + Vector3.forward * 4.71f);
        if (Physics.Raycast(ray, out hit, 30f)) {
            return hit.transform.name;
        }
        return string.Empty;
    }

    /// <summary>
    /// Plays click_Button at double speed, only on objects whose name contains "Duggme" and only
    /// when Onoff is 1.
    /// </summary>
    void AnimateButton(GameObject btn, int Onoff) {
        if (Onoff == 1) {
            if (btn.name.Contains("Duggme")) {
                btn.GetComponent<Animation>()["click_Button"].speed = 2.0f;
                btn.GetComponent<Animation>().Play("click_Button");
            }
        }
        else {
            if (btn.name.Contains("Duggme")) {
            }
        }
    }
}
