using UnityEngine;

/// <summary>
/// The Mastermind game's start; its scene is not in this project, only its flag is.
/// </summary>
public class PocetniMastermind : MonoBehaviour
{
    public static bool IzMastermind = false;
}
