// Stand-in for the sign-in, leaderboard and achievement service: a local player signs in at once,
// the best score of each board and the unlocked achievements are kept for the run and printed.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class GooglePlayCenterWrapper
{
    public const string leaderboard_kill_board = "leaderboard_kill_board";
    public const string achievement_1 = "achievement_1";
    public const string achievement_2 = "achievement_2";
    public const string achievement_3 = "achievement_3";
    public const string achievement_4 = "achievement_4";
    public const string achievement_5 = "achievement_5";
    public const string achievement_6 = "achievement_6";
    public const string achievement_7 = "achievement_7";
    public const string achievement_8 = "achievement_8";

    static bool signedIn;
    static Dictionary<string, int> bestScores = new Dictionary<string, int>();
    static List<string> achievements = new List<string>();

    public static event Action onSignInSucceededEvent;
    /// <summary>The local sign-in never fails, so no handler is kept.</summary>
    public static event Action onSignInFailedEvent { add { } remove { } }

    public static void beginSignIn()
    {
        signedIn = true;
        Debug.Log("Signed in as the local player");
        if (onSignInSucceededEvent != null)
            onSignInSucceededEvent();
    }

    public static bool isSignedIn()
    {
        return signedIn;
    }

    public static void SubmitScore(string leaderboard, int score)
    {
        int best;
        if (!bestScores.TryGetValue(leaderboard, out best) || score > best)
            bestScores[leaderboard] = score;
        Debug.Log("Score " + score + " submitted to " + leaderboard);
    }

    public static void unlockAchievement(string achievement)
    {
        if (!achievements.Contains(achievement))
            achievements.Add(achievement);
        Debug.Log("Achievement unlocked: " + achievement);
    }

    public static void showLeaderboard(string leaderboard)
    {
        int best;
        Debug.Log("Leaderboard " + leaderboard + ": best score " + (bestScores.TryGetValue(leaderboard, out best) ? best.ToString() : "none"));
    }

    public static void showAcievements()
    {
        Debug.Log("Achievements: " + (achievements.Count == 0 ? "none" : string.Join(", ", achievements)));
    }
}
