/*
 * Drives the timed challenge screen: a stopwatch, the time spent paused or in hints, and a stored
 * and reported best time. Update recomputes elapsed play time each frame while GameManager says
 * the run has started, is not paused and is not over. OnPause or Onhint stamp when the pause
 * began, and OnResume adds the gap to pauseTime. OnGameOver takes the last playTime, saves a new
 * best in PlayerPrefs and submits it through Social.
 */
using UnityEngine;
using UnityEngine.UI;
using GooglePlayGames;
using GooglePlayGames.BasicApi;

public class GameUI_Challenge : MonoBehaviour
{
    public GameObject gameOverPanel;
    public GameObject PausePanel;
    public GameObject lastpiece;
    public GameObject backcover;
    public GameObject pausebutton;
    public GameObject restartbutton;
    public GameObject startbutton;
    public UILabel timingText;
    public UILabel besttimetext;
    public UILabel scoreTimeText;
    public GameObject BGM;
    /// <summary>
    /// Best time in milliseconds. It is static, so it is shared across instances and survives scene
    /// reloads.
    /// </summary>
    public static int leaderTime;

    public static int playTime;
    /// <summary>
    /// Total milliseconds spent between OnPause or Onhint and OnResume; it is subtracted from
    /// wall-clock elapsed time.
    /// </summary>
    int pauseTime;

    public System.DateTime timeStart;

    private System.DateTime timeNow;
    private System.DateTime timeOnPause;

    public GameObject completeBlock;

    void Start()
    {
        gameOverPanel.SetActive(false);
        backcover.SetActive(false);
        PausePanel.SetActive(false);
        pausebutton.SetActive(false);
        restartbutton.SetActive(false);
        timingText.text = "00:00:00";
        timeStart = System.DateTime.Now;
        playTime = 0;
        pauseTime = 0;
        // With no stored value GetInt yields 0, so the best time first shows 00:00:00.
        leaderTime = PlayerPrefs.GetInt("BestTime");
        int m = leaderTime / 1000 / 60;
        int s = leaderTime / 1000 % 60;
        int ms = leaderTime % 1000 / 10;
        besttimetext.text = string.Format("{0:00}:{1:00}:{2:00}", m, s, ms);
    }
    void Update()
    {
        if (!Singleton<GameManager>.GetInstance().isPause
                && !Singleton<GameManager>.GetInstance().isGameOver
                && Singleton<GameManager>.GetInstance().isStarted)
        {
            timeNow = System.DateTime.Now;
            System.TimeSpan tu = timeNow - timeStart;

            // Uses wall-clock time since timeStart minus pauses, so neither frame rate nor
            // timeScale changes it.
            playTime = (int)tu.TotalMilliseconds - pauseTime;

            // Worked example: 83456 ms gives m = 1, s = 83 % 60 = 23 and 456 / 10 = 45 hundredths,
            // shown as 01:23:45.
            int m = playTime / 1000 / 60;
            int s = playTime / 1000 % 60;
            int ms = playTime % 1000 / 10;

            timingText.text = string.Format("{0:00}:{1:00}:{2:00}", m, s, ms);
        }
    }

    public void showpausebutton()
    {
        pausebutton.SetActive(true);
        restartbutton.SetActive(true);
    }

    public void hidestartbutton()
    {
        startbutton.SetActive(false);
    }

    public void OnPause()
    {
        timeOnPause = System.DateTime.Now;
        PausePanel.SetActive(true);
        Singleton<GameManager>.GetInstance().Pause();
    }
    public void Onhint()
    {
        // Sets the same flags and timeScale as Pause, without showing the pause panel, and marks
        // when it began, so OnResume leaves the hint's time out as it does a pause's.
        timeOnPause = System.DateTime.Now;
        Singleton<GameManager>.GetInstance().hint();
    }
    public void OnResume()
    {
        if (Singleton<GameManager>.GetInstance().isStarted)
        {
            // Adds this pause's length to the running total; a pause taken before the run starts
            // adds nothing.
            pauseTime += (int)(System.DateTime.Now - timeOnPause).TotalMilliseconds;
        }
        PausePanel.SetActive(false);
        Singleton<GameManager>.GetInstance().Resume();
    }
    public void OnGameOver()
    {
        pausebutton.SetActive(false);
        restartbutton.SetActive(false);
        lastpiece.SetActive(true);
        gameOverPanel.SetActive(true);
        backcover.SetActive(true);

        // The large default, about 277 hours, makes the first finish a record when no best is
        // stored.
        int bestScore = PlayerPrefs.GetInt("BestTime", 999999999);

        // playTime is the value from the last Update before this call. A tie with the stored best
        // does not replace it.
        if (playTime < bestScore)
        {
            bestScore = playTime;
            leaderTime = playTime;
            PlayerPrefs.SetInt("BestTime", bestScore);
            PlayerPrefs.SetInt("LeaderTime", leaderTime);

            ReportHighScore();
        }

        int m = playTime / 1000 / 60;
        int s = playTime / 1000 % 60;
        int ms = playTime % 1000 / 10;

        scoreTimeText.text = string.Format("{0:00}:{1:00}:{2:00}", m, s, ms);

        int m2 = bestScore / 1000 / 60;
        int s2 = bestScore / 1000 % 60;
        int ms2 = bestScore % 1000 / 10;

        besttimetext.text = string.Format("{0:00}:{1:00}:{2:00}", m2, s2, ms2);

        Singleton<GameManager>.GetInstance().GameOver();

        completeBlock.SetActive(true);
    }

    public void OnTimeOver()
    {
        Singleton<GameManager>.GetInstance().TimeOver();
        Destroy(BGM);
    }


    public void ReportHighScore()
    {

        // Falls back to leaderTime when no Highscore key is stored; the int widens to the long
        // that ReportScore takes.
        long localHighScore = PlayerPrefs.GetInt("Highscore", leaderTime);
        // The callback only logs the outcome, and the local best stays saved either way.
        Social.ReportScore(localHighScore, "YOUR_LEADERBOARD_ID", (bool success) => {
            if (success)
            {
                print("successfully reported");
            }
            else
            {
                print("Something... wrong on report score");
            }
        });
    }
    /// <summary>
    /// Casts Social.Active to PlayGamesPlatform, so the Google Play Games platform must be the
    /// active social platform.
    /// </summary>
    public void showleaderboard()
    {
        ((PlayGamesPlatform)Social.Active).ShowLeaderboardUI("YOUR_LEADERBOARD_ID");
    }
}
