/*
 * Keeps the game-wide play flags and the scene index captured on waking, and switches scenes.
 * Pause and hint halt time and set isPause and isMoving; Resume undoes them. Restart, Quit,
 * govalley, golobby and stageselect put timeScale back to 1, since that value outlives scene
 * loads.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameManager : Singleton<GameManager>
{
	public bool isMoving, isStarted, isPause, isGameOver;

    public bool soundOn = true;
    int stage;

	void Awake()
	{
        // Build index of the scene active when this object wakes. Restart reloads it, and
        // loadnextstage loads the one after it.
        stage = Application.loadedLevel;
	}

	public void Restart()
	{
		isGameOver = false;
		isPause = false;
		isMoving = false;
		isStarted = false;
		Time.timeScale = 1;
		Application.LoadLevel(stage);
	}
	public void Pause()
	{
		isPause = true;
		isMoving = true;
		// A timeScale of zero halts scaled time until Resume, Restart, Quit or one of the scene
		// methods below sets it back to 1.
		Time.timeScale = 0;
	}
    /// <summary>
    /// Sets exactly the same state as Pause.
    /// </summary>
    public void hint()
    {
        isPause = true;
        isMoving = true;
        Time.timeScale = 0;
    }
	public void Resume()
	{
		isPause = false;
		isMoving = false;
		Time.timeScale = 1;
	}

    public void Quit()
    {
        isPause = false;
        isMoving = false;
        isStarted = false;
        Time.timeScale = 1;
        Application.LoadLevel("Lobby");
    }
	public void GameOver()
	{
		isGameOver = true;
		Singleton<SoundManager>.GetInstance().MakeGameOverSound();
	}
	public void TimeOver()
	{
		isGameOver = true;
		Singleton<SoundManager>.GetInstance().MakeTimeOverSound();
	}

    public void loadnextstage()
    {
        isGameOver = false;
        isMoving = false;
        isStarted = false;
        // Relies on build order: from index 3 this loads index 4. timeScale is left unchanged.
        Application.LoadLevel(stage + 1 );
    }
    public void govalley()
    {
        SceneManager.LoadScene("SlidingValley");
        // LoadScene finishes the switch later in the frame, so setting timeScale after it still
        // reaches the new scene.
        Time.timeScale = 1;
    }

    public void golobby()
    {
        SceneManager.LoadScene("Lobby");
        Time.timeScale = 1;
    }
    public void stageselect()
    {
        SceneManager.LoadScene("StageSelect");
        Time.timeScale = 1;
    }
    public void exitgame()
    {
        Application.Quit();
    }
    public void loadintro()
    {
        SceneManager.LoadScene("Intro");
    }
    public void loadtutorial()
    {
        SceneManager.LoadScene("Tuto");
    }
}
