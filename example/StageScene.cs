using System;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Does Unity's part for a stage scene: creates the objects that the scene holds, with the fields
/// that the scene sets. The tests build their stages with it too.
/// </summary>
public static class StageScene
{
    public const float TileSize = 1f, Space = 0.1f;
    const int FirstStage = 8; // build index of Stage_3_1

    public static MonoBehaviour gameUI;
    public static MonoBehaviour[] tiles;
    public static Func<int[]> indexes;

    /// <summary>
    /// Creates a stage scene's objects, its board the given slides from solved; false for a scene
    /// that is no stage.
    /// </summary>
    public static bool Create(Scene scene, int slides)
    {
        string name = scene.name;
        if (name == "Stage_challenge")
        {
            Managers();
            Board<GridChallenge, TileChallenge>(ChallengeUI(), Constants5.GRID_SIZE, Scramble(Constants5.GRID_SIZE, slides, scene.buildIndex));
            return true;
        }
        if (!name.StartsWith("Stage_"))
        {
            return false;
        }
        Managers();
        new GameObject("ScoreManager").AddComponent<ScoreManager>().targetscore = 10 * (scene.buildIndex - FirstStage + 1);
        GameUI_Limit ui = LimitUI(1);
        if (name.StartsWith("Stage_3_"))
        {
            Board<Grid3, Tile3>(ui, Constants3.GRID_SIZE, Scramble(Constants3.GRID_SIZE, slides, scene.buildIndex));
        }
        else if (name.StartsWith("Stage_4_"))
        {
            Board<Grid4, Tile4>(ui, Constants4.GRID_SIZE, Scramble(Constants4.GRID_SIZE, slides, scene.buildIndex));
        }
        else
        {
            Board<Grid5, Tile5>(ui, Constants5.GRID_SIZE, Scramble(Constants5.GRID_SIZE, slides, scene.buildIndex));
        }
        return true;
    }

    /// <summary>
    /// GameManager, and SoundManager with its AudioSource and clips.
    /// </summary>
    public static void Managers()
    {
        new GameObject("GameManager").AddComponent<GameManager>();
        GameObject sound = new GameObject("SoundManager");
        AudioSource source = sound.AddComponent<AudioSource>();
        SoundManager manager = sound.AddComponent<SoundManager>();
        manager.mySources = source;
        manager.gameOverSound = new AudioClip { name = "gameover" };
        manager.timeoverSound = new AudioClip { name = "timeover" };
        manager.moveableTileSound = new AudioClip { name = "moveable" };
        manager.unmovableTileSound = new AudioClip { name = "unmovable" };
        manager.clocksound = new AudioClip { name = "clock" };
        manager.click = new AudioClip { name = "click" };
    }

    public static GameUI_Limit LimitUI(float limitminute)
    {
        GameUI_Limit ui = new GameObject("GameUI").AddComponent<GameUI_Limit>();
        ui.gameOverPanel = Part("GameOverPanel", false);
        ui.PausePanel = Part("PausePanel", false);
        ui.lastpiece = Part("LastPiece", false);
        ui.backcover = Part("BackCover", false);
        ui.timeoverPannel = Part("TimeOverPanel", false);
        ui.redlimit = Part("RedLimit", false);
        ui.hintpannel = Part("HintPanel", false);
        ui.rotatearrow = Part("RotateArrow", false);
        ui.pausebutton = Part("PauseButton", true);
        ui.restartbutton = Part("RestartButton", true);
        ui.hintbutton = Part("HintButton", true);
        ui.ClockSound = Part("ClockSound", false);
        ui.BGM = Part("BGM", true);
        ui.timeupBlock = Part("TimeUpBlock", false);
        ui.completeBlock = Part("CompleteBlock", false);
        ui.limittext = Part("LimitText", true).AddComponent<UILabel>();
        ui.redlimittext = Part("RedLimitText", true).AddComponent<UILabel>();
        ui.totalscoretext = Part("TotalScoreText", true).AddComponent<UILabel>();
        ui.limitminute = limitminute;
        return (GameUI_Limit)(gameUI = ui);
    }

    public static GameUI_Challenge ChallengeUI()
    {
        GameUI_Challenge ui = new GameObject("GameUI").AddComponent<GameUI_Challenge>();
        ui.gameOverPanel = Part("GameOverPanel", false);
        ui.PausePanel = Part("PausePanel", false);
        ui.lastpiece = Part("LastPiece", false);
        ui.backcover = Part("BackCover", false);
        ui.pausebutton = Part("PauseButton", true);
        ui.restartbutton = Part("RestartButton", true);
        ui.startbutton = Part("StartButton", true);
        ui.BGM = Part("BGM", true);
        ui.completeBlock = Part("CompleteBlock", false);
        ui.timingText = Part("TimingText", true).AddComponent<UILabel>();
        ui.besttimetext = Part("BestTimeText", true).AddComponent<UILabel>();
        ui.scoreTimeText = Part("ScoreTimeText", true).AddComponent<UILabel>();
        return (GameUI_Challenge)(gameUI = ui);
    }

    internal static GameObject Part(string name, bool active)
    {
        GameObject part = new GameObject(name);
        part.SetActive(active);
        return part;
    }

    /// <summary>
    /// The grid and its tiles, tile k (named Tile&lt;k + 1&gt;, the number the board shows) with its
    /// cube in cells[k], where the scene would put it.
    /// </summary>
    public static TGrid Board<TGrid, TTile>(MonoBehaviour ui, int size, int[] cells) where TGrid : Grid<TTile> where TTile : MonoBehaviour
    {
        TGrid grid = new GameObject("Grid").AddComponent<TGrid>();
        TTile[] boardTiles = new TTile[size * size - 1];
        for (int k = 0; k < boardTiles.Length; k++)
        {
            GameObject tile = new GameObject("Tile" + (k + 1));
            tile.transform.position = new Vector3(cells[k] % size * (TileSize + Space), -(cells[k] / size) * (TileSize + Space), 0);
            boardTiles[k] = tile.AddComponent<TTile>();
            Set(boardTiles[k], "grid", grid);
            Set(boardTiles[k], "gameUI", ui);
            Set(boardTiles[k], "tileSize", TileSize);
            Set(boardTiles[k], "space", Space);
            Set(boardTiles[k], "index", cells[k]);
            Set(boardTiles[k], "cube", new GameObject("Cube" + (k + 1)));
        }
        grid.tiles = boardTiles;
        Set(grid, "gameUI", ui);
        tiles = boardTiles;
        indexes = () => grid.indexes;
        return grid;
    }

    /// <summary>
    /// Sets a field as a scene sets a serialized field: by its name.
    /// </summary>
    static void Set(object target, string field, object value)
    {
        target.GetType().GetField(field).SetValue(target, value);
    }

    /// <summary>
    /// The cells of the tiles after the empty cell has taken the given random slides from solved,
    /// never straight back; the same seed gives the same board.
    /// </summary>
    public static int[] Scramble(int size, int slides, int seed)
    {
        int[] cells = new int[size * size - 1];
        for (int k = 0; k < cells.Length; k++)
        {
            cells[k] = k;
        }
        System.Random random = new System.Random(seed);
        int empty = size * size - 1, previous = -1;
        for (int i = 0; i < slides; i++)
        {
            int next;
            do
            {
                int[] steps = { -1, 1, -size, size };
                next = empty + steps[random.Next(4)];
            }
            while (next < 0 || next >= size * size || next == previous || (next / size != empty / size && next % size != empty % size));
            int tile = Array.IndexOf(cells, next);
            cells[tile] = empty;
            previous = empty;
            empty = next;
        }
        return cells;
    }
}
