/*
 * Hides the hudPauza object while this component is enabled and shows it again once disabled.
 */
using UnityEngine;

public class GasiHUDSmash : MonoBehaviour {
    public GameObject hudPauza;

    private void OnEnable() {
        hudPauza.SetActive(false);
    }

    private void OnDisable() {
        hudPauza.SetActive(true);
    }
}
