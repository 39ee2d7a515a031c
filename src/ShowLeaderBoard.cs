/*
 * Reports the locally saved best coin count to a Google Play Games leaderboard on enable if a user
 * is signed in, and opens the leaderboard screen on click, signing in first when needed.
 */
using UnityEngine;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;

public class ShowLeaderBoard : MonoBehaviour 
{
    private int bestCoins;
    private string leaderboardId = "YOUR_LEADERBOARD_ID";

    void OnEnable()
    {
        // Returns 0 when "BestCoins" was never saved, so 0 is reported then.
        bestCoins = PlayerPrefs.GetInt("BestCoins");

        PlayGamesPlatform.Activate();
        if (Social.localUser.authenticated)
        {
            // Report Score
            Social.ReportScore(bestCoins, leaderboardId, (bool success) => { });
        }
    }
    public void Clicked() 
    {
        // Activate runs first so the later cast of Social.Active to PlayGamesPlatform holds.
        PlayGamesPlatform.Activate();
        if (!Social.localUser.authenticated)
        {
            // Authenticate using Google Play Games
            Social.localUser.Authenticate((bool success) =>
            {
                // A failed sign-in shows nothing.
                if (success)
                    ((PlayGamesPlatform)Social.Active).ShowLeaderboardUI();
            });
        }
        else
        {
            ((PlayGamesPlatform)Social.Active).ShowLeaderboardUI();
        }
    }
}
