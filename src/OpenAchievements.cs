/*
 * Opens the Google Play Games achievements list (whichButton 1) or the daily leaderboard
 * (whichButton 2) when tapped, but only if the local user is signed in. Otherwise a tap does
 * nothing.
 */
using UnityEngine;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.SavedGame;
using GooglePlayGames.BasicApi.Nearby;
using GooglePlayGames.BasicApi.Multiplayer;

public class OpenAchievements : MonoBehaviour
{
    public static bool openGGL;
    public int whichButton = 0;

    void OnEnable()
    {
    }
    void OnMouseDown()
    {
        switch (whichButton)
        {
            case 1:
                if (Social.localUser.authenticated)
                {
                    // Sets the static flag openGGL just before the platform UI opens.
                    openGGL = true;
                    Social.ShowAchievementsUI();
                }
                break;
            case 2:
                if (Social.localUser.authenticated)
                {
                    openGGL = true;
                    // The callback ignores the result it receives.
                    PlayGamesPlatform.Instance.ShowLeaderboardUI("LEADERBOARD_ID_PLACEHOLDER", LeaderboardTimeSpan.Daily, (data) => { return; });
                }
                break;
        }
    }

}
