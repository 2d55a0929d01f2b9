/*
 * Sets KontrolaMacke.MuzickaSoba when enabled; OnDisable leaves it unchanged.
 */
using UnityEngine;

public class musicEkran : MonoBehaviour
{
    void OnEnable()
    {
        KontrolaMacke.MuzickaSoba = true;
    }
    void OnDisable()
    {
    }
}
