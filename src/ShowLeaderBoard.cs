using UnityEngine;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;

public class ShowLeaderBoard : MonoBehaviour 
{
    private int temp1;
    private string id1 = "YOUR_LEADERBOARD_ID";

    void OnEnable()
    {
        // Without a saved value this is 0, which still gets reported.
        temp1 = PlayerPrefs.GetInt("BestCoins");

        // Activate makes Play Games the Social.Active platform, so the PlayGamesPlatform casts
        // below rely on it.
        PlayGamesPlatform.Activate();
        // No sign-in is attempted here.
        if (Social.localUser.authenticated)
        {
            // Report Score
            Social.ReportScore(temp1, id1, (bool success) => { });
        }
    }
    public void Clicked() 
    {
        PlayGamesPlatform.Activate();
        if (!Social.localUser.authenticated)
        {
            // Authenticate using Google Play Games
            Social.localUser.Authenticate((bool success1) =>
            {
                if (success1)
                    ((PlayGamesPlatform)Social.Active).ShowLeaderboardUI();
            });
        }
        else
        {
            ((PlayGamesPlatform)Social.Active).ShowLeaderboardUI();
        }
    }
}
