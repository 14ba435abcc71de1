using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Plays a stage scene from a terminal, doing Unity's part: loads the scene, creates its objects,
/// runs frames of 1/60 s and passes taps and button presses on. Commands, one a line: a tile's
/// number, wait S, pause, hint, resume, start, restart, next, quit.
/// </summary>
public static class Program
{
    const float Frame = 1f / 60f;
    const int Slides = 4;
    static bool running = true;

    public static void Main(string[] args)
    {
        SceneManager.sceneLoaded += OnSceneLoaded;
        SceneManager.LoadScene(args.Length > 0 ? args[0] : "Stage_3_1");
        // A name not in the build list loads nothing.
        running = running && StageScene.tiles != null;
        if (running)
        {
            Show();
        }
        string line;
        while (running && (line = Console.ReadLine()) != null && line.Trim() != "quit")
        {
            Do(line.Trim().Split(' '));
            if (running)
            {
                Show();
            }
        }
        // The end of input, or quit, is the game quitting, which writes the prefs.
        if (running)
        {
            Application.Quit();
        }
    }

    static void OnSceneLoaded(Scene scene, LoadSceneMode mode)
    {
        if (!StageScene.Create(scene, Slides))
        {
            Console.WriteLine(scene.name);
            running = false;
            return;
        }
        EngineHost.RunFrame(Frame);
    }

    static void Do(string[] command)
    {
        int tile;
        if (int.TryParse(command[0], out tile) && tile >= 1 && tile <= StageScene.tiles.Length)
        {
            StageScene.tiles[tile - 1].gameObject.SendMessage("OnMouseDown");
            for (int i = 0; i < 60 && Singleton<GameManager>.GetInstance().isMoving && !Singleton<GameManager>.GetInstance().isPause; i++)
            {
                EngineHost.RunFrame(Frame);
            }
        }
        else if (command[0] == "wait" && command.Length > 1)
        {
            EngineHost.Run(float.Parse(command[1]), Frame);
        }
        else if (command[0] == "pause" || command[0] == "hint" || command[0] == "resume")
        {
            StageScene.gameUI.gameObject.SendMessage(command[0] == "hint" ? "Onhint" : command[0] == "pause" ? "OnPause" : "OnResume");
        }
        else if (command[0] == "start")
        {
            StageScene.gameUI.gameObject.SendMessage("hidestartbutton");
            StageScene.gameUI.gameObject.SendMessage("showpausebutton");
        }
        else if (command[0] == "restart")
        {
            Singleton<GameManager>.GetInstance().Restart();
        }
        else if (command[0] == "next")
        {
            Singleton<GameManager>.GetInstance().loadnextstage();
        }
        else
        {
            Console.WriteLine("commands: a tile's number, wait S, pause, hint, resume, start, restart, next, quit");
        }
    }

    /// <summary>
    /// The scene, the board (tiles by number, . for the empty cell), the clock and the panels shown.
    /// </summary>
    static void Show()
    {
        Console.WriteLine("== " + SceneManager.GetActiveScene().name);
        int[] indexes = StageScene.indexes();
        int size = (int)Math.Sqrt(indexes.Length);
        for (int row = 0; row < size; row++)
        {
            Console.WriteLine(string.Join(" ", Enumerable.Range(row * size, size).Select(cell =>
            {
                int k = Array.IndexOf(indexes, cell);
                return (k == indexes.Length - 1 ? "." : (k + 1).ToString()).PadLeft(2);
            })));
        }
        GameUI_Limit limit = StageScene.gameUI as GameUI_Limit;
        GameUI_Challenge challenge = StageScene.gameUI as GameUI_Challenge;
        if (limit != null)
        {
            Console.WriteLine("clock " + limit.limittext.text);
            Panel("pause", limit.PausePanel);
            Panel("hint", limit.hintpannel);
            Panel("time over", limit.timeoverPannel);
            Panel("game over", limit.gameOverPanel);
            if (limit.gameOverPanel.activeSelf)
            {
                Console.WriteLine("TotalScore " + PlayerPrefs.GetInt("TotalScore"));
            }
        }
        else
        {
            Console.WriteLine("clock " + challenge.timingText.text + "  best " + challenge.besttimetext.text);
            Panel("pause", challenge.PausePanel);
            Panel("game over", challenge.gameOverPanel);
            if (challenge.gameOverPanel.activeSelf)
            {
                Console.WriteLine("BestTime " + PlayerPrefs.GetInt("BestTime"));
            }
        }
    }

    static void Panel(string name, GameObject panel)
    {
        if (panel.activeSelf)
        {
            Console.WriteLine("[" + name + "]");
        }
    }
}
