using UnityEngine;

public class NoviLevel : MonoBehaviour
{
    /// <summary>
    /// True while the level pop-up shows; Escape does nothing then.
    /// </summary>
    public static bool OtvorenLevel = false;

    void OnEnable()
    {
        OtvorenLevel = true;
    }
    void OnDisable()
    {
        OtvorenLevel = false;
    }
}
