using UnityEngine;

/// <summary>
/// Google Play sign-in and leaderboards. Tables: 0 flappy, 1 food drop, 2 watch out, 3 spikes,
/// 4 jump, 5 mastermind, 6 smash.
/// </summary>
public class GPlaySkripta : MonoBehaviour
{
    private string[] table = { "YOUR_FLAPPY_LEADERBOARD_ID",
        "YOUR_FOOD_DROP_LEADERBOARD_ID",
        "YOUR_WATCH_OUT_LEADERBOARD_ID",
        "YOUR_SPIKES_LEADERBOARD_ID",
        "YOUR_JUMP_LEADERBOARD_ID",
        "YOUR_MASTERMIND_LEADERBOARD_ID",
        "YOUR_SMASH_LEADERBOARD_ID" };

    public void LogujSe()
    {
        Social.localUser.Authenticate((bool uspeo) =>
        {
            Debug.Log("Google Play prijava: " + uspeo);
        });
    }
    public void PublishScore(int tabla, int skor)
    {
        Social.ReportScore(skor, table[tabla], (bool uspeo) =>
        {
            Debug.Log("Skor " + skor + " na tabli " + tabla + ": " + uspeo);
        });
    }
}
