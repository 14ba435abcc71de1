/*
 * Runs a stage's countdown clock and its in-game panels. Each frame while GameManager reports the
 * game started, unpaused and not over, Update borrows from seconds and minutes when the hundredths
 * run out, subtracts elapsed time, and writes the same text to the normal and red labels. The
 * button handlers switch panels and forward pause, hint, resume, game over and time over to
 * GameManager, and OnGameOver also has ScoreManager save the total score.
 */
using UnityEngine;

public class GameUI_Limit : MonoBehaviour
{
    public GameObject gameOverPanel;
    public GameObject PausePanel;
    public GameObject lastpiece;
    public GameObject backcover;
    public GameObject timeoverPannel;
    public GameObject redlimit;
    public GameObject hintpannel;
    public GameObject rotatearrow;
    public GameObject pausebutton;
    public GameObject restartbutton;
    public GameObject hintbutton;
    public GameObject ClockSound;
    public GameObject BGM;
    public GameObject timeupBlock;
    public GameObject completeBlock;
    public UILabel limittext;
    public UILabel redlimittext;
    public UILabel totalscoretext;
    /// <summary>
    /// The clock is kept as three floats; limitmilisecond counts hundredths from 99 down to 0, and
    /// all three are truncated to int for display.
    /// </summary>
    public float limitminute, limitsecond, limitmilisecond;

    public static int totalscore;

    // Start is called before the first frame update
    private void Start()
    {
        gameOverPanel.SetActive(false);
        backcover.SetActive(false);
        PausePanel.SetActive(false);
        hintpannel.SetActive(false);
        redlimit.SetActive(false);
        limittext.text = string.Format("{0:00}:{1:00}:{2:00}", (int)limitminute, (int)limitsecond, (int)limitmilisecond);
        redlimittext.text = string.Format("{0:00}:{1:00}:{2:00}",(int)limitminute, (int)limitsecond, (int)limitmilisecond);
        // Reads the saved TotalScore key, falling back to ScoreManager.totalscore only when
        // nothing has been saved yet.
        totalscore = PlayerPrefs.GetInt("TotalScore", ScoreManager.totalscore);
        totalscoretext.text = totalscore.ToString();
    }

    // Update is called once per frame
    private void Update()
    {
        if (!GameManager.GetInstance().isPause && !GameManager.GetInstance().isGameOver && GameManager.GetInstance().isStarted)
        {
            // Borrow step: 1:00:00 becomes 0:59:99 and 0:05:00 becomes 0:04:99, while at 0:00:00
            // the clock stops and OnTimeOver runs instead.
            if (limitmilisecond < 1)
            {
                if(limitsecond < 1)
                {
                    if(limitminute < 1)
                    {
                        limitmilisecond = 0;
                        OnTimeOver();
                    }
                    else
                    {
                        limitminute -= 1;
                        limitsecond = 59;
                        limitmilisecond = 99;
                    }
                }
                else
                {
                    limitsecond -=1;
                    limitmilisecond = 99;
                }
            }

            if(limitmilisecond > 0)
            {
                // Multiplying Time.deltaTime by 100 turns seconds into hundredths, so at 60 frames
                // per second about 1.67 is removed each frame.
                limitmilisecond -= Time.deltaTime*100;
            }

            // From 0:10:xx downward the red label and clock sound are switched on, and nothing in
            // this class turns them off again.
            if(limitminute <= 0 && limitsecond <= 10)
            {
                redlimit.SetActive(true);
                ClockSound.SetActive(true);
            }
            limittext.text = string.Format("{0:00}:{1:00}:{2:00}",(int)limitminute, (int)limitsecond, (int)limitmilisecond);
            redlimittext.text = string.Format("{0:00}:{1:00}:{2:00}",(int)limitminute, (int)limitsecond, (int)limitmilisecond);
        }
    }

    public void OnPause()
    {
        PausePanel.SetActive(true);
        GameManager.GetInstance().Pause();
    }

    public void Onhint()
    {
        hintpannel.SetActive(true);
        GameManager.GetInstance().hint();
    }

    public void OnResume()
    {
        PausePanel.SetActive(false);
        hintpannel.SetActive(false);
        GameManager.GetInstance().Resume();
    }

    public void OnGameOver()
    {
        pausebutton.SetActive(false);
        restartbutton.SetActive(false);
        hintbutton.SetActive(false);
        lastpiece.SetActive(true);
        gameOverPanel.SetActive(true);
        backcover.SetActive(true);
        rotatearrow.SetActive(true);
        GameManager.GetInstance().GameOver();
        // Needs a ScoreManager in the loaded scene, which stores its target score only if it beats
        // the current total.
        FindObjectOfType<ScoreManager>().savetotalscore();
        Destroy(ClockSound);
        completeBlock.SetActive(true);
    }

    public void OnTimeOver()
    {
        timeoverPannel.SetActive(true);
        GameManager.GetInstance().TimeOver();
        Destroy(ClockSound);
        Destroy(BGM);
        timeupBlock.SetActive(true);
    }
}
