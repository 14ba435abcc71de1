/*
 * Sends achievement progress based on the saved total score and can sign the user out. Start
 * copies ScoreManager.totalscore, which serves as the fallback when no TotalScore key is saved.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;

using GooglePlayGames;

public class LeaderBoard : MonoBehaviour
{
    public static int totalscore;
    public void LogOut()
    {
        if (Social.localUser.authenticated)
        {
            ((PlayGamesPlatform)Social.Active).SignOut();
            Application.Quit();
        }
    }

    public void ReportAchievementScore()
    {
        // Thresholds are cumulative: a saved total of 150 reports the first three achievements,
        // each at 100 percent progress, and the achievements UI opens whatever the score.
        if (PlayerPrefs.GetInt("TotalScore", totalscore) >= 30)
        {
            SubmitAchievementProgress("ACHIEVEMENT_ID_1");
        }
        if (PlayerPrefs.GetInt("TotalScore", totalscore) >= 70)
        {
            SubmitAchievementProgress("ACHIEVEMENT_ID_2");
        }
        if (PlayerPrefs.GetInt("TotalScore", totalscore) >= 140)
        {
            SubmitAchievementProgress("ACHIEVEMENT_ID_3");
        }
        if (PlayerPrefs.GetInt("TotalScore", totalscore) >= 220)
        {
            SubmitAchievementProgress("ACHIEVEMENT_ID_4");
        }
        if (PlayerPrefs.GetInt("TotalScore", totalscore) >= 290)
        {
            SubmitAchievementProgress("ACHIEVEMENT_ID_5");
        }
        Social.ShowAchievementsUI();
    }


    private void SubmitAchievementProgress(string MyID)
    {
        // The callback only logs the outcome, and a failed report is not retried.
        Social.ReportProgress(MyID, 100, success =>
        {
            if (success)
            {
                print("successfully reported Achievement");
            }
            else
            {
                print("Something... wrong on report score");
            }
        });
    }

    private void Start()
    {
        totalscore = ScoreManager.totalscore;
    }

    private void Update()
    {

    }
}
