/*
 * Drives the sign-in scene script and the three log-out entry points against the Play Games
 * platform. It checks Social.Active, the local user's authenticated flag, printed console output,
 * the active scene and the shared quit counter. Each test sets its own sign-in state, activating
 * the platform and authenticating before the call under test. Achievements are checked through the
 * progress the platform records for each id.
 */
using GooglePlayGames;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// Sign-in, log-out and achievements, through the Play Games stand-in.
/// </summary>
public class PlatformTests : GameTest
{
    [Fact]
    public void SignInActivatesPlayGamesAndLoadsIntro()
    {
        SceneManager.LoadScene("Login");
        new GameObject("Loginout").AddComponent<Loginout>();
        // A single frame is enough for Loginout to activate the platform, sign the user in, print
        // the success message and switch to Intro.
        string printed = Printed(() => EngineHost.RunFrame(0f));
        Assert.IsType<PlayGamesPlatform>(Social.Active);
        Assert.True(Social.localUser.authenticated);
        Assert.Contains("successfully authonicated", printed);
        Assert.Equal("Intro", SceneName);

        // The user is still signed in from the first visit, so the second visit prints no sign-in
        // message and stays on Login.
        SceneManager.LoadScene("Login");
        new GameObject("Loginout").AddComponent<Loginout>();
        Assert.DoesNotContain("authonicated", Printed(() => EngineHost.RunFrame(0f)));
        Assert.Equal("Login", SceneName);
    }

    [Fact]
    public void LogOutSignsOutAndQuits()
    {
        foreach (System.Action logOut in new System.Action[]
        {
            new GameObject("Loginout").AddComponent<Loginout>().LogOut,
            new GameObject("Intro").AddComponent<Intro>().LogOut,
            new GameObject("LeaderBoard").AddComponent<LeaderBoard>().LogOut,
        })
        {
            // Activation and sign-in are redone for each entry point because the previous LogOut
            // left the user signed out.
            PlayGamesPlatform.Activate();
            Social.localUser.Authenticate(success => { });
            int before = quits;
            logOut();
            Assert.False(Social.localUser.authenticated);
            Assert.Equal(before + 1, quits);
        }
    }

    [Fact]
    public void LogOutWhenNotSignedInDoesNothing()
    {
        Loginout loginout = new GameObject("Loginout").AddComponent<Loginout>();
        int before = quits;
        // Called once before the platform is active and once after activation without a sign-in;
        // neither call may count a quit.
        loginout.LogOut();
        PlayGamesPlatform.Activate();
        loginout.LogOut();
        Assert.Equal(before, quits);
    }

    [Fact]
    public void AchievementsReportedByTotalScore()
    {
        PlayGamesPlatform.Activate();
        Social.localUser.Authenticate(success => { });
        // At 220 points all four achievements are expected at full progress of 100.
        PlayerPrefs.SetInt("TotalScore", 220);
        LeaderBoard board = new GameObject("LeaderBoard").AddComponent<LeaderBoard>();
        EngineHost.RunFrame(0f);
        Assert.Contains("Achievements UI shown", Printed(board.ReportAchievementScore));
        PlayGamesPlatform platform = (PlayGamesPlatform)Social.Active;
        Assert.Equal(new[] { "ACHIEVEMENT_ID_1", "ACHIEVEMENT_ID_2", "ACHIEVEMENT_ID_3", "ACHIEVEMENT_ID_4" }, platform.reportedProgress.Keys);
        Assert.All(platform.reportedProgress.Values, progress => Assert.Equal(100, progress));
    }
}
