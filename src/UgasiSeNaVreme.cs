using UnityEngine;

/// <summary>
/// Hides its object a set number of seconds after each enable.
/// </summary>
public class UgasiSeNaVreme : MonoBehaviour {

    public float vreme;

    private void OnEnable() {
        // Each enable schedules a new call in place of the pending one.
        CancelInvoke("UgasiSe");
        Invoke("UgasiSe", vreme);
    }

    void UgasiSe() {
        gameObject.SetActive(false);
    }

}
