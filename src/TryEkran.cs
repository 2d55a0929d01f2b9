/*
 * Sets the static TryAktivan flag true while this component is enabled and false when it is
 * disabled.
 */
using UnityEngine;

public class TryEkran : MonoBehaviour {

    public static bool TryAktivan = false;

    private void OnEnable() {
        TryAktivan = true;
    }

    private void OnDisable() {
        TryAktivan = false;
    }

}
