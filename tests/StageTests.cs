using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// Jobs 12 to 17: the stages, their boards, clocks and navigation.
/// </summary>
public class StageTests : GameTest
{
    static void Stage(string scene, int slides)
    {
        SceneManager.LoadScene(scene);
        StageScene.Create(SceneManager.GetActiveScene(), slides);
        EngineHost.RunFrame(1f / 60f);
    }

    static MonoBehaviour Misplaced()
    {
        int[] indexes = StageScene.indexes();
        return StageScene.tiles.Where((tile, k) => indexes[k] != k).Single();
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
        Assert.True(Singleton<GameManager>.GetInstance().isStarted);
        Assert.Equal(1, Effects());
        EngineHost.Run(0.5f);

        int[] indexes = StageScene.indexes();
        Assert.All(Enumerable.Range(0, indexes.Length), k => Assert.Equal(k, indexes[k]));
        Assert.Equal(0, Effects());
        Assert.Equal(Quaternion.identity.eulerAngles, cube.transform.rotation.eulerAngles);
        GameUI_Limit ui = (GameUI_Limit)StageScene.gameUI;
        Assert.True(ui.gameOverPanel.activeSelf && ui.lastpiece.activeSelf);
        Assert.Same(Sound.gameOverSound, Sound.mySources.clip);
        Assert.True(Sound.mySources.isPlaying);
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
}
