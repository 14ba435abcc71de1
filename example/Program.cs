using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Plays the game from a terminal, doing Unity's part: loads a scene (the first of the build list
/// unless one is named), creates the objects of each scene that loads, runs frames of 1/60 s and
/// passes taps, button presses and drags on. Commands, one a line: tap NAME, press METHOD, drag D,
/// wait S, quit; on a stage also a tile's number, pause, hint, resume, start, restart, next.
/// </summary>
public static class Program
{
    const float Frame = 1f / 60f;
    const int Slides = 4;
    static bool running = true, opened;
    static Dictionary<GameObject, (bool shown, Vector3 position, Vector3 angles)> seen;

    public static void Main(string[] args)
    {
        SceneManager.sceneLoaded += OnSceneLoaded;
        Application.quitting += () => running = false;
        AudioSource.played += source =>
        {
            if (source.volume > 0)
            {
                Console.WriteLine("sound " + source.clip.name);
            }
        };
        if (args.Length > 0)
        {
            SceneManager.LoadScene(args[0]);
        }
        else
        {
            SceneManager.LoadScene(0);
        }
        // A name not in the build list loads nothing.
        if (!opened)
        {
            return;
        }
        Settle();
        Show();
        string line;
        while (running && (line = Console.ReadLine()) != null && line.Trim() != "quit")
        {
            try
            {
                Do(line.Trim().Split(' '));
                Settle();
            }
            catch (Exception e)
            {
                // As Unity logs what a script throws, and goes on.
                Console.WriteLine(e.GetType().Name + ": " + e.Message);
            }
            Show();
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
            Scenes.Create(scene);
        }
        opened = true;
    }

    /// <summary>
    /// The scripts of a scene that has loaded, or of an object just shown, start in a frame after,
    /// as in Unity, before a player can tap.
    /// </summary>
    static void Settle()
    {
        while (EngineHost.objects.Any(o => o.activeSelf && o.components.OfType<MonoBehaviour>().Any(script => !script.started)))
        {
            EngineHost.RunFrame(Frame);
        }
    }

    static void Do(string[] command)
    {
        int tile;
        string argument = command.Length > 1 ? command[1] : null;
        if (StageScene.gameUI != null && int.TryParse(command[0], out tile) && tile >= 1 && tile <= StageScene.tiles.Length)
        {
            StageScene.tiles[tile - 1].gameObject.SendMessage("OnMouseDown");
            for (int i = 0; i < 60 && Singleton<GameManager>.GetInstance().isMoving && !Singleton<GameManager>.GetInstance().isPause; i++)
            {
                EngineHost.RunFrame(Frame);
            }
        }
        else if (command[0] == "tap" && argument != null)
        {
            GameObject tapped = EngineHost.objects.FirstOrDefault(o => o.name == argument && o.activeSelf);
            if (tapped == null)
            {
                Console.WriteLine(argument + " is not shown here: nothing happens");
                return;
            }
            tapped.SendMessage("OnMouseDown");
        }
        else if (command[0] == "press" && argument != null)
        {
            Press(argument);
        }
        else if (command[0] == "drag" && argument != null)
        {
            SpinWithMouse1 spin = UnityEngine.Object.FindObjectOfType<SpinWithMouse1>();
            if (spin == null)
            {
                Console.WriteLine("nothing to drag here");
                return;
            }
            UICamera.currentTouch = new UICamera.MouseOrTouch();
            spin.gameObject.SendMessage("OnDrag", new Vector2(float.Parse(argument), 0));
        }
        else if (command[0] == "wait" && argument != null)
        {
            EngineHost.Run(float.Parse(argument), Frame);
        }
        else if (StageScene.gameUI != null && (command[0] == "pause" || command[0] == "hint" || command[0] == "resume"))
        {
            StageScene.gameUI.gameObject.SendMessage(command[0] == "hint" ? "Onhint" : command[0] == "pause" ? "OnPause" : "OnResume");
        }
        else if (StageScene.gameUI != null && command[0] == "start")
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
            Console.WriteLine("commands: tap NAME, press METHOD, drag D, wait S, quit; on a stage a tile's number, pause, hint, resume, start, restart, next");
        }
    }

    /// <summary>
    /// A UI button's press: the public method of that name, without arguments, on the first
    /// component of the scene that has one.
    /// </summary>
    static void Press(string method)
    {
        foreach (MonoBehaviour component in EngineHost.objects.SelectMany(o => o.components).OfType<MonoBehaviour>())
        {
            MethodInfo handler = component.GetType().GetMethod(method, Type.EmptyTypes);
            if (handler != null)
            {
                handler.Invoke(component, BindingFlags.DoNotWrapExceptions, null, null, null);
                return;
            }
        }
        Console.WriteLine("no button here calls " + method);
    }

    static Dictionary<GameObject, (bool shown, Vector3 position, Vector3 angles)> Look()
    {
        return EngineHost.objects.ToDictionary(o => o, o => (o.activeSelf, o.transform.position, o.transform.rotation.eulerAngles), (IEqualityComparer<GameObject>)ReferenceEqualityComparer.Instance);
    }

    /// <summary>
    /// The scene's name, then what is shown in a scene just opened, or else what changed since the
    /// last command: each object shown, hidden or gone, each shown one that moved or turned; for a
    /// stage, its board.
    /// </summary>
    static void Show()
    {
        Console.WriteLine("== " + SceneManager.GetActiveScene().name);
        var now = Look();
        if (opened && StageScene.gameUI == null)
        {
            Console.WriteLine("shown: " + string.Join(", ", now.Where(o => o.Value.shown).Select(o => o.Key.name)));
        }
        else if (!opened)
        {
            foreach (var gone in seen.Where(o => o.Value.shown && !now.ContainsKey(o.Key)))
            {
                Console.WriteLine(gone.Key.name + " gone");
            }
            foreach (var o in now)
            {
                (bool shown, Vector3 position, Vector3 angles) before;
                bool known = seen.TryGetValue(o.Key, out before);
                if (o.Value.shown != (known && before.shown))
                {
                    Console.WriteLine(o.Key.name + (o.Value.shown ? " shown" : " hidden"));
                }
                if (known && o.Value.shown && o.Value.position != before.position)
                {
                    Console.WriteLine(o.Key.name + " moved to " + o.Value.position);
                }
                if (known && o.Value.shown && o.Value.angles != before.angles)
                {
                    Console.WriteLine(o.Key.name + " turned to " + o.Value.angles);
                }
            }
        }
        opened = false;
        seen = now;
        if (StageScene.gameUI != null)
        {
            Board();
        }
    }

    /// <summary>
    /// A stage's board (tiles by number, . for the empty cell), its clock and the panels shown.
    /// </summary>
    static void Board()
    {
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
