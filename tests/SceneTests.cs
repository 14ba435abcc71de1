/*
 * Checks the non-stage scenes by building their scripts on bare objects and advancing the engine
 * clock in fixed steps. After each step it asserts which objects are active, where transforms
 * ended up, which clip the shared sound source holds and which scene is loaded. Timed sequences
 * are traced by consecutive Run calls, so each delay in a test counts from the end of the previous
 * Run. Score-driven scenes read TotalScore from PlayerPrefs, which is set before the script's
 * first frame.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// The intro, its buttons, the village, the tutorial, sound, the view and the stage shortcuts.
/// </summary>
public class SceneTests : GameTest
{
    /// <summary>
    /// Intro is loaded before the managers are made, so scene checks in later tests start from
    /// Intro.
    /// </summary>
    static void Managers()
    {
        SceneManager.LoadScene("Intro");
        StageScene.Managers();
    }

    [Fact]
    public void IntroShowsTheVillageStepByStep()
    {
        Managers();
        Intro intro = Scenes.Make<Intro>(name => name == "titleLabel");
        TweenPosition title = intro.titleLabel.AddComponent<TweenPosition>();
        title.to = new Vector3(0, 10, 0);
        title.duration = 0.5f;
        // After 0.95 s the title has not moved, yet 0.6 s later its 0.5 s tween is done, so the
        // tween starts between 0.95 s and 1.05 s.
        EngineHost.Run(0.95f);
        Assert.Equal(new Vector3(0, 0, 0), title.transform.position);
        EngineHost.Run(0.6f);
        Assert.Equal(title.to, title.transform.position);
        Assert.False(intro.balloon.activeSelf);
        // Each step starts in the frame after the last one ends, so the steps drift a frame each.
        EngineHost.Run(0.5f);
        Assert.True(intro.balloon.activeSelf && intro.littleEarth.activeSelf && intro.white1.activeSelf);
        Assert.Same(Sound.unmovableTileSound, Sound.mySources.clip);
        GameObject[] buildings = { intro.cityhall, intro.hospital, intro.house1, intro.lighthouse, intro.mountain, intro.windmill };
        for (int shown = 1; shown <= buildings.Length; shown++)
        {
            // The first building shows 1.1 s after the balloon and each later one 0.3 s after the
            // previous, one per step, each with the movable-tile clip.
            EngineHost.Run(shown == 1 ? 1.1f : 0.3f);
            Assert.Equal(shown, buildings.Count(building => building.activeSelf));
            Assert.Same(Sound.moveableTileSound, Sound.mySources.clip);
        }
        // The play button and its companions follow 1.1 s after the last building with the
        // game-over clip, and the button group appears 0.5 s after them.
        EngineHost.Run(1.1f);
        Assert.True(intro.playbutton.activeSelf && intro.airplane.activeSelf && intro.lastLight.activeSelf && intro.white2.activeSelf);
        Assert.Same(Sound.gameOverSound, Sound.mySources.clip);
        Assert.False(intro.buttons.activeSelf);
        EngineHost.Run(0.5f);
        Assert.True(intro.buttons.activeSelf);
    }

    [Fact]
    public void QuitPopupStopsTime()
    {
        Managers();
        Intro intro = Scenes.Make<Intro>();
        intro.titleLabel.AddComponent<TweenPosition>();
        intro.openquitpopup();
        Assert.True(intro.quitpopup.activeSelf);
        Assert.Equal(0f, Time.timeScale);
        // Three seconds would reach the balloon at normal speed; with timeScale at 0 the intro
        // sequence stays frozen.
        EngineHost.Run(3f);
        Assert.False(intro.balloon.activeSelf);
        intro.closepopup();
        Assert.False(intro.quitpopup.activeSelf);
        Assert.Equal(1f, Time.timeScale);

        Lobby lobby = Scenes.Make<Lobby>();
        lobby.openquitpopup();
        Assert.True(lobby.quitpopup.activeSelf);
        Assert.Equal(0f, Time.timeScale);
        lobby.closepopup();
        Assert.False(lobby.quitpopup.activeSelf);
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void StartButtonRisesTurnsAndLoadsStageSelect()
    {
        Managers();
        Button_Start button = new GameObject("StartButton").AddComponent<Button_Start>();
        button.startButton = button.gameObject;
        Tap(button);
        Assert.Same(Sound.click, Sound.mySources.clip);
        // By 0.45 s the button has risen to its end position but the scene is unchanged; the half
        // turn and the load of StageSelect are done by 0.85 s.
        EngineHost.Run(0.45f);
        Assert.Equal(new Vector3(0, 23, 34), button.transform.position);
        Assert.Equal("Intro", SceneName);
        EngineHost.Run(0.4f);
        AssertAngle(180, button.transform.rotation.eulerAngles.y);
        Assert.Equal("StageSelect", SceneName);
    }

    [Fact]
    public void VillageShowsEveryBuildingTheScoreReaches()
    {
        foreach (int score in new[] { 5, 95, 290 })
        {
            EngineHost.Reset();
            PlayerPrefs.SetInt("TotalScore", score);
            VillageManager village = Scenes.Make<VillageManager>();
            EngineHost.RunFrame(0f);
            // Every public GameObject field of VillageManager is a building, taken in reflection
            // order; field i shows once the score reaches 10·(i+1). At 5 points none show, at 95
            // the first nine show and at 290 all 29 show.
            var fields = typeof(VillageManager).GetFields().Where(f => f.FieldType == typeof(GameObject)).ToArray();
            Assert.Equal(29, fields.Length);
            for (int i = 0; i < fields.Length; i++)
            {
                Assert.True(score >= 10 * (i + 1) == Part(village, fields[i].Name).activeSelf, score + ": " + fields[i].Name);
            }
        }
    }

    [Fact]
    public void TutorialPlaysThroughToTheCompletePanel()
    {
        Managers();
        Tutorial tutorial = Scenes.Make<Tutorial>();
        // The fade is up at 0.1 s; by 2.3 s the movable-tile clip has played and exactly one
        // tutorial touch effect exists.
        EngineHost.Run(0.1f);
        Assert.True(tutorial.startfade.activeSelf);
        EngineHost.Run(2.2f);
        Assert.Same(Sound.moveableTileSound, Sound.mySources.clip);
        Assert.Equal(1, EngineHost.objects.Count(o => o.name == "TouchEffectTuto(Clone)"));
        Assert.False(tutorial.completepannel.activeSelf);
        // By 5.8 s the complete panel and cube show with the game-over clip, the two tiles have
        // reached their end places and the touch effect is gone.
        EngineHost.Run(3.5f);
        Assert.True(tutorial.completepannel.activeSelf && tutorial.completecube.activeSelf);
        Assert.Same(Sound.gameOverSound, Sound.mySources.clip);
        Assert.Equal(new Vector3(5, 0, 0), tutorial.tile6.transform.position);
        Assert.Equal(new Vector3(0, 0, 0), tutorial.tile5.transform.position);
        Assert.Equal(0, EngineHost.objects.Count(o => o.name == "TouchEffectTuto(Clone)"));
    }

    [Fact]
    public void SoundTurnsOnAndOffAndPlaysEachClip()
    {
        Managers();
        // Disabling mutes the shared source and clears soundOn on the GameManager singleton;
        // enabling restores volume 1 and the flag.
        Sound.DisableSound();
        Assert.Equal(0f, Sound.mySources.volume);
        Assert.False(Singleton<GameManager>.GetInstance().soundOn);
        Sound.EnableSound();
        Assert.Equal(1f, Sound.mySources.volume);
        Assert.True(Singleton<GameManager>.GetInstance().soundOn);
        var sounds = new (System.Action make, AudioClip clip)[]
        {
            (Sound.MakeGameOverSound, Sound.gameOverSound), (Sound.MakeTimeOverSound, Sound.timeoverSound),
            (Sound.MakeMoveableTileSound, Sound.moveableTileSound), (Sound.MakeUnmovableTileSound, Sound.unmovableTileSound),
            (Sound.MakeClickSound, Sound.click),
        };
        // Each Make method swaps the shared source's clip and starts it, so only the clip set last
        // is checked each time.
        foreach (var sound in sounds)
        {
            sound.make();
            Assert.Same(sound.clip, Sound.mySources.clip);
            Assert.True(Sound.mySources.isPlaying);
        }
    }

    [Fact]
    public void RotateCamTurnsWhileHeld()
    {
        RotateCam cam = new GameObject("Camera").AddComponent<RotateCam>();
        cam.rotateRighton();
        // Holding right for 0.5 s turns the camera 45 degrees, a rate of 90 degrees per second,
        // and the 0.5 s after release adds nothing. Holding left for one second then takes 90
        // degrees off, ending at -45.
        EngineHost.Run(0.5f);
        cam.rotaterightoff();
        EngineHost.Run(0.5f);
        AssertAngle(45, cam.transform.rotation.eulerAngles.z);
        cam.rotatelefton();
        EngineHost.Run(1f);
        cam.rotateleftoff();
        AssertAngle(-45, cam.transform.rotation.eulerAngles.z);
    }

    [Fact]
    public void SpinByDragTurnsTheTargetAndCancelsTheClick()
    {
        SpinWithMouse1 spin = new GameObject("Spin").AddComponent<SpinWithMouse1>();
        EngineHost.RunFrame(0f);
        // OnDrag needs a current touch whose click notification it clears, so the drag counts as a
        // spin rather than a tap.
        UICamera.currentTouch = new UICamera.MouseOrTouch();
        // With no target set, the object turns itself: a 10-pixel horizontal drag gives -5 degrees
        // about y.
        spin.gameObject.SendMessage("OnDrag", new Vector2(10, 0));
        Assert.Equal(UICamera.ClickNotification.None, UICamera.currentTouch.clickNotification);
        AssertAngle(-5, spin.transform.localRotation.eulerAngles.y);

        spin.target = new GameObject("Target").transform;
        spin.speed = 2;
        // With a target and speed 2, the same drag turns the target -10 degrees and leaves the
        // object at its earlier -5.
        spin.gameObject.SendMessage("OnDrag", new Vector2(10, 0));
        AssertAngle(-10, spin.target.localRotation.eulerAngles.y);
        AssertAngle(-5, spin.transform.localRotation.eulerAngles.y);
    }

    [Fact]
    public void StageShortcutsLoadTheirStages()
    {
        // Each shortcut loads its stage by name with no other setup.
        LoadStage load = new GameObject("LoadStage").AddComponent<LoadStage>();
        load.loadstage3_1();
        Assert.Equal("Stage_3_1", SceneName);
        load.loadstage4_1();
        Assert.Equal("Stage_4_1", SceneName);
        load.loadstage6_1();
        Assert.Equal("Stage_6_1", SceneName);
    }
}
