/*
 * Plays the stage scenes through their tile scripts. A scene is built with its board a given
 * number of slides from solved, tiles are tapped and the engine is advanced until the slides
 * finish. Then the grid's index arrays, tile positions, clock text, panels, sound and saved prefs
 * are checked. Grids keep indexes, mapping each tile slot to its cell with the empty cell in the
 * last slot, and invertIndexes, mapping cells back to slots; several helpers read that pair. The
 * limit stages count down from 01:00:00 once the first move starts the game, and the challenge
 * stage times the solve in milliseconds and keeps the best in BestTime.
 */
using System.Linq;
using System.Threading;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// The stages, their boards, clocks and navigation.
/// </summary>
public class StageTests : GameTest
{
    static void Stage(string scene, int slides)
    {
        SceneManager.LoadScene(scene);
        StageScene.Create(SceneManager.GetActiveScene(), slides);
        // One frame of 1/60 s lets the scene's scripts start before any tap.
        EngineHost.RunFrame(1f / 60f);
    }

    static MonoBehaviour Misplaced()
    {
        int[] indexes = StageScene.indexes();
        // indexes[k] is the cell of tile k. One slide from solved leaves exactly one tile off its
        // home cell, and Single throws otherwise.
        return StageScene.tiles.Where((tile, k) => indexes[k] != k).Single();
    }

    static T Field<T>(MonoBehaviour tile, string name)
    {
        return (T)tile.GetType().GetField(name).GetValue(tile);
    }

    /// <summary>
    /// Taps the one tile that a slide brings home.
    /// </summary>
    static void TapHomeward()
    {
        int[] indexes = StageScene.indexes();
        Tap(StageScene.tiles.Where((tile, k) => indexes[k] != k && Field<Vector2>(tile, "moveable") != Vector2.zero).Single());
        // Half a second lets the slide finish before the caller checks the board.
        EngineHost.Run(0.5f);
    }

    static int Effects()
    {
        return EngineHost.objects.Count(o => o.name.StartsWith("TouchEffect"));
    }

    static void SolvesOneSlideFromSolved(string scene, int targetscore)
    {
        Stage(scene, 1);
        MonoBehaviour tile = Misplaced();
        GameObject cube = (GameObject)tile.GetType().GetField("cube").GetValue(tile);
        Tap(tile);
        // The first tap on a movable tile starts the game and spawns one touch effect.
        Assert.True(Singleton<GameManager>.GetInstance().isStarted);
        Assert.Equal(1, Effects());
        EngineHost.Run(0.5f);

        int[] indexes = StageScene.indexes();
        // After the slide every tile k sits in cell k and the board counts as solved; the effect
        // is gone and the cube is back at identity rotation.
        Assert.All(Enumerable.Range(0, indexes.Length), k => Assert.Equal(k, indexes[k]));
        Assert.Equal(0, Effects());
        Assert.Equal(Quaternion.identity.eulerAngles, cube.transform.rotation.eulerAngles);
        GameUI_Limit ui = (GameUI_Limit)StageScene.gameUI;
        Assert.True(ui.gameOverPanel.activeSelf && ui.lastpiece.activeSelf);
        Assert.Same(Sound.gameOverSound, Sound.mySources.clip);
        Assert.True(Sound.mySources.isPlaying);
        // The saved total becomes the stage's target score: 10 for 3x3, 80 for 4x4 and 290 for the
        // last 6x6 stage.
        Assert.Equal(targetscore, PlayerPrefs.GetInt("TotalScore"));
    }

    [Fact]
    public void Plays3x3StageToGameOver()
    {
        SolvesOneSlideFromSolved("Stage_3_1", 10);
    }

    [Fact]
    public void Plays4x4StageToGameOver()
    {
        SolvesOneSlideFromSolved("Stage_4_0", 80);
    }

    [Fact]
    public void Plays6x6StageToGameOver()
    {
        SolvesOneSlideFromSolved("Stage_6_Last", 290);
    }

    /// <summary>
    /// A 3x3 board with the tiles in order in every cell but the empty one.
    /// </summary>
    static Grid3 Board3(int empty)
    {
        // The cells run from 0 to 8 without the empty one, so tile k is placed in the k-th
        // remaining cell.
        int[] cells = Enumerable.Range(0, 9).Where(cell => cell != empty).ToArray();
        Grid3 grid = StageScene.Board<Grid3, Tile3>(null, 3, cells);
        EngineHost.RunFrame(0f);
        return grid;
    }

    [Fact]
    public void MoveableAtCornerEdgeAndMiddle()
    {
        var cases = new[]
        {
            new { empty = 0, right = -1, left = 1, up = 3, down = -1 },
            new { empty = 5, right = 4, left = -1, up = 8, down = 2 },
            new { empty = 4, right = 3, left = 5, up = 7, down = 1 },
        };
        foreach (var c in cases)
        {
            EngineHost.Reset();
            Grid3 grid = Board3(c.empty);
            foreach (Tile3 tile in grid.tiles)
            {
                // A tile's moveable is its direction toward the empty cell, with cells counted row
                // by row from the top, so up means toward the row above. With empty 0, cell 3
                // below moves up and cell 1 beside it moves left. With empty 5 on the right edge,
                // cell 6 starts the next row and must not move left, so left is -1.
                Vector2 expected = tile.index == c.right ? Vector2.right : tile.index == c.left ? Vector2.left
                    : tile.index == c.up ? Vector2.up : tile.index == c.down ? Vector2.down : Vector2.zero;
                Assert.True(expected == tile.moveable, "empty " + c.empty + ", tile in cell " + tile.index + ": " + tile.moveable);
            }
        }
    }

    [Fact]
    public void SolvedOnlyWhenEveryTileIsHome()
    {
        SceneManager.LoadScene("Stage_3_1");
        StageScene.Managers();
        // Tiles in cells 1 and 0 are swapped and every other tile is home; two tiles off home must
        // not end the game, even with the managers and limit UI present.
        StageScene.Board<Grid3, Tile3>(StageScene.LimitUI(1), 3, new[] { 1, 0, 2, 3, 4, 5, 6, 7 });
        EngineHost.RunFrame(0f);
        Assert.False(Singleton<GameManager>.GetInstance().isGameOver);
        Assert.False(((GameUI_Limit)StageScene.gameUI).gameOverPanel.activeSelf);
    }

    [Fact]
    public void BlockedTileNeitherMovesNorStartsTheClock()
    {
        Stage("Stage_3_1", 1);
        // On a one-slide board most tiles are blocked, and the first one with a zero moveable is
        // tapped.
        MonoBehaviour blocked = StageScene.tiles.First(tile => Field<Vector2>(tile, "moveable") == Vector2.zero);
        Vector3 position = blocked.transform.position;
        Tap(blocked);
        Assert.Same(Sound.unmovableTileSound, Sound.mySources.clip);
        Assert.Equal(1, Effects());
        EngineHost.Run(1f);
        Assert.Equal(position, blocked.transform.position);
        Assert.False(Singleton<GameManager>.GetInstance().isStarted);
        // The clock never started, so it still reads the full minute.
        Assert.Equal("01:00:00", ((GameUI_Limit)StageScene.gameUI).limittext.text);
    }

    /// <summary>
    /// Slides right, down, left and up around the cell in front of the empty one, and checks the
    /// grid's indexes, the tile's index and its place after each.
    /// </summary>
    static void SlidesSwapIndexes<TGrid, TTile>(int size, int empty) where TGrid : Grid<TTile> where TTile : MonoBehaviour
    {
        EngineHost.Reset();
        StageScene.Managers();
        int[] cells = Enumerable.Range(0, size * size).Where(cell => cell != empty).ToArray();
        TGrid grid = StageScene.Board<TGrid, TTile>(StageScene.LimitUI(1), size, cells);
        EngineHost.RunFrame(0f);
        // The tiles left of, above, right of and below the empty cell slide in turn. With size 3
        // and empty 4 the empty cell travels 4, 3, 0, 1 and back to 4; with size 6 and empty 14 it
        // travels 14, 13, 7, 8, 14.
        foreach (int step in new[] { -1, -size, 1, size })
        {
            int from = empty + step, last = grid.indexes.Length - 1;
            int k = grid.invertIndexes[from];
            Tap(grid.tiles[k]);
            EngineHost.Run(0.5f);
            Assert.Equal(empty, Field<int>(grid.tiles[k], "index"));
            Assert.Equal(empty, grid.indexes[k]);
            // The last slot of indexes holds the empty cell, which is now the cell the tile left.
            Assert.Equal(from, grid.indexes[last]);
            Assert.Equal(k, grid.invertIndexes[empty]);
            Assert.Equal(last, grid.invertIndexes[from]);
            float cell = StageScene.TileSize + StageScene.Space;
            // Cells are laid out row by row at a pitch of TileSize + Space, with x growing to the
            // right and rows going down as negative y.
            Assert.Equal(new Vector3(empty % size * cell, -(empty / size) * cell, 0), grid.tiles[k].transform.position);
            empty = from;
        }
    }

    [Fact]
    public void SlidesSwapIndexesOn3x3And6x6()
    {
        SlidesSwapIndexes<Grid3, Tile3>(3, 4);
        SlidesSwapIndexes<Grid5, Tile5>(6, 14);
    }

    [Fact]
    public void ClockBorrowsRunsRedAndEndsInTimeUp()
    {
        Stage("Stage_3_1", 4);
        GameUI_Limit ui = (GameUI_Limit)StageScene.gameUI;
        Singleton<GameManager>.GetInstance().isStarted = true;
        // Once the game has started, even a zero-time frame moves the clock from 01:00:00 to
        // 00:59:99.
        EngineHost.RunFrame(0f);
        Assert.Equal("00:59:99", ui.limittext.text);

        // With eleven seconds left, the red clock and ticking are still off at 10.5 s left and are
        // on by 9.5 s.
        ui.limitsecond = 11;
        ui.limitminute = 0;
        EngineHost.Run(0.5f);
        Assert.False(ui.redlimit.activeSelf || ui.ClockSound.activeSelf);
        EngineHost.Run(1f);
        Assert.True(ui.redlimit.activeSelf && ui.ClockSound.activeSelf);

        // Eleven more seconds run the clock out: time-up shows its panel and block, plays the
        // time-over clip and leaves ClockSound and BGM null.
        EngineHost.Run(11f);
        Assert.Equal("00:00:00", ui.limittext.text);
        Assert.True(ui.timeoverPannel.activeSelf && ui.timeupBlock.activeSelf);
        Assert.Same(Sound.timeoverSound, Sound.mySources.clip);
        Assert.True(ui.ClockSound == null && ui.BGM == null);

        // After time-up, a movable tile stays where it is when tapped.
        MonoBehaviour movable = StageScene.tiles.First(tile => Field<Vector2>(tile, "moveable") != Vector2.zero);
        Vector3 position = movable.transform.position;
        Tap(movable);
        EngineHost.Run(0.5f);
        Assert.Equal(position, movable.transform.position);
    }

    [Fact]
    public void PauseHintAndResumeStopTheClock()
    {
        Stage("Stage_3_1", 4);
        GameUI_Limit ui = (GameUI_Limit)StageScene.gameUI;
        Singleton<GameManager>.GetInstance().isStarted = true;
        EngineHost.Run(0.5f);
        // While paused, a second at timeScale 0 leaves the clock text unchanged; after resuming,
        // half a second changes it.
        ui.OnPause();
        string shown = ui.limittext.text;
        Assert.True(ui.PausePanel.activeSelf);
        Assert.Equal(0f, Time.timeScale);
        EngineHost.Run(1f);
        Assert.Equal(shown, ui.limittext.text);
        ui.OnResume();
        Assert.False(ui.PausePanel.activeSelf);
        Assert.Equal(1f, Time.timeScale);
        EngineHost.Run(0.5f);
        Assert.NotEqual(shown, ui.limittext.text);

        // The hint panel stops time the same way, and OnResume also closes it.
        ui.Onhint();
        Assert.True(ui.hintpannel.activeSelf);
        Assert.Equal(0f, Time.timeScale);
        ui.OnResume();
        Assert.False(ui.hintpannel.activeSelf);
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void LowerTargetScoreKeepsTotalScore()
    {
        PlayerPrefs.SetInt("TotalScore", 50);
        ScoreManager score = new GameObject("ScoreManager").AddComponent<ScoreManager>();
        score.targetscore = 10;
        EngineHost.RunFrame(0f);
        // Saving a target of 10 over a stored total of 50 keeps 50 instead of lowering it.
        score.savetotalscore();
        Assert.Equal(50, PlayerPrefs.GetInt("TotalScore"));
    }

    static GameUI_Challenge Challenge(int slides)
    {
        Stage("Stage_challenge", slides);
        GameUI_Challenge ui = (GameUI_Challenge)StageScene.gameUI;
        // These two calls bring the challenge UI into its playing state before any tile is tapped.
        ui.hidestartbutton();
        ui.showpausebutton();
        return ui;
    }

    [Fact]
    public void ChallengeTimesTheSolveAndReportsTheBest()
    {
        PlayGamesPlatform.Activate();
        Social.localUser.Authenticate(success => { });
        // The board is one slide from solved, so a single homeward tap ends the challenge.
        GameUI_Challenge ui = Challenge(1);
        Assert.False(ui.startbutton.activeSelf);
        Assert.True(ui.pausebutton.activeSelf && ui.restartbutton.activeSelf);
        TapHomeward();
        Assert.True(ui.gameOverPanel.activeSelf && ui.completeBlock.activeSelf);
        int best = PlayerPrefs.GetInt("BestTime");
        Assert.Equal(GameUI_Challenge.playTime, best);
        // The solve takes under a second, so only the hundredths field, best / 10 milliseconds, is
        // filled in.
        Assert.Equal(string.Format("00:00:{0:00}", best / 10), ui.scoreTimeText.text);
        // The best time is also posted on the platform as the leaderboard score.
        Assert.Equal(best, ((PlayGamesPlatform)Social.Active).reportedScores["YOUR_LEADERBOARD_ID"]);
        Assert.Contains("YOUR_LEADERBOARD_ID", Printed(ui.showleaderboard));
        // Quitting writes the prefs, so the next launch shows this best time at start.
        Application.Quit();
        Assert.Contains("BestTime=" + best, System.IO.File.ReadAllLines("PlayerPrefs.txt"));
    }

    [Fact]
    public void ChallengeLeavesPausedTimeOut()
    {
        GameUI_Challenge ui = Challenge(2);
        TapHomeward();
        // On a two-slide board, the hint and the pause each hold time for 200 ms of wall time,
        // which the timer must not count, so the best stays under 200.
        ui.Onhint();
        Assert.Equal(0f, Time.timeScale);
        Thread.Sleep(200);
        ui.OnResume();
        Assert.Equal(1f, Time.timeScale);
        ui.OnPause();
        Assert.True(ui.PausePanel.activeSelf);
        Assert.Equal(0f, Time.timeScale);
        Thread.Sleep(200);
        ui.OnResume();
        Assert.False(ui.PausePanel.activeSelf);
        Assert.Equal(1f, Time.timeScale);
        TapHomeward();
        Assert.True(ui.gameOverPanel.activeSelf);
        Assert.InRange(PlayerPrefs.GetInt("BestTime"), 0, 199);
    }

    [Fact]
    public void ChallengeKeepsTheBetterBestTime()
    {
        // 83456 ms shows as 01:23:45: one minute, 23 seconds and 45 hundredths.
        PlayerPrefs.SetInt("BestTime", 83456);
        GameUI_Challenge ui = Challenge(2);
        Assert.Equal("01:23:45", ui.besttimetext.text);
        // The stored best is lowered to 1 after the scene has read it, so any real solve is slower
        // and must not overwrite it.
        PlayerPrefs.SetInt("BestTime", 1);
        TapHomeward();
        // The 50 ms wait between taps makes the play time at least 50.
        Thread.Sleep(50);
        TapHomeward();
        Assert.True(ui.gameOverPanel.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("BestTime"));
        // The best-time text is refreshed from the stored 1 ms, which shows as 00:00:00.
        Assert.Equal("00:00:00", ui.besttimetext.text);
        Assert.InRange(GameUI_Challenge.playTime, 50, 10000);
    }

    [Fact]
    public void GameManagerNavigates()
    {
        SceneManager.LoadScene("Stage_3_3");
        GameManager manager = new GameObject("GameManager").AddComponent<GameManager>();
        // Restart, Quit and the scene methods that leave a stage set timeScale back to 1.
        var steps = new (System.Action press, string scene, float timeScale)[]
        {
            (manager.Restart, "Stage_3_3", 1), (manager.loadnextstage, "Stage_3_4", 0), (manager.Quit, "Lobby", 1),
            (manager.govalley, "SlidingValley", 1), (manager.golobby, "Lobby", 1), (manager.stageselect, "StageSelect", 1),
            (manager.loadintro, "Intro", 0), (manager.loadtutorial, "Tuto", 0),
        };
        foreach (var step in steps)
        {
            // Pausing first sets timeScale to 0, so an expected 0 means the method left time
            // stopped.
            manager.Pause();
            step.press();
            Assert.Equal(step.scene, SceneName);
            Assert.Equal(step.timeScale, Time.timeScale);
        }
        // exitgame quits the application, which shows up as one more count on the shared quit
        // counter.
        int before = quits;
        manager.exitgame();
        Assert.Equal(before + 1, quits);
    }
}
