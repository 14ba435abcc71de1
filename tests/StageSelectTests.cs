/*
 * Checks the stage-select managers and their buttons, finding button types by name through
 * reflection and reading their static isunlock flags. Each case resets the engine, stores a
 * TotalScore and lets the managers' first frames decide which buttons, grays and buildings show.
 * Tapped buttons are then advanced through their tweens in fixed time steps, and scene loads are
 * checked against the expected names.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// The stage selects, their unlocks by the saved score, and their buttons.
/// </summary>
public class StageSelectTests : GameTest
{
    static Type Button(string name)
    {
        // The name match ignores case, so building names in any case find their Button_ class;
        // Single throws when no type or more than one type matches.
        return typeof(GameManager).Assembly.GetTypes().Single(t => string.Equals(t.Name, "Button_" + name, StringComparison.OrdinalIgnoreCase));
    }

    static bool Unlocked(Type button)
    {
        // isunlock is a static field, so it is read with a null instance.
        return (bool)button.GetField("isunlock").GetValue(null);
    }

    static StageManagerMain MainSelect(int score)
    {
        EngineHost.Reset();
        PlayerPrefs.SetInt("TotalScore", score);
        // The predicate singles out the parts whose names end in gray; at score 0 those grays are
        // still showing after the first frame.
        StageManagerMain main = Scenes.Make<StageManagerMain>(name => name.EndsWith("gray"));
        // One frame runs the manager's start, which reads TotalScore and shows or grays each
        // button.
        EngineHost.RunFrame(0f);
        return main;
    }

    [Fact]
    public void MainSelectUnlocksEasyOnlyAtZero()
    {
        StageManagerMain main = MainSelect(0);
        Assert.True(main.easybutton.activeSelf && Button_3x3.isunlock);
        Assert.False(main.normalbutton.activeSelf || main.hardbutton.activeSelf || main.challengebutton.activeSelf);
        Assert.True(main.normalgray.activeSelf && main.hardgray.activeSelf && main.challengegray.activeSelf);
        Assert.False(Button_4x4.isunlock || Button_6x6.isunlock || Button_Challenge.isunlock);
        main.golobby();
        Assert.Equal("Lobby", SceneName);
    }

    [Fact]
    public void UnlockThresholdsAtTheirEdges()
    {
        // Scores just below and at each threshold: the challenge opens at 50, 4x4 at 70 and 6x6 at
        // 220. Each unlock needs the button on, its gray off and the static flag set.
        foreach (int score in new[] { 49, 50, 69, 70, 219, 220 })
        {
            StageManagerMain main = MainSelect(score);
            Assert.Equal(score >= 50, main.challengebutton.activeSelf && !main.challengegray.activeSelf && Button_Challenge.isunlock);
            Assert.Equal(score >= 70, main.normalbutton.activeSelf && !main.normalgray.activeSelf && Button_4x4.isunlock);
            Assert.Equal(score >= 220, main.hardbutton.activeSelf && !main.hardgray.activeSelf && Button_6x6.isunlock);
            // The 3x3 select's next button follows the 4x4 threshold of 70, and the 4x4 select's
            // next button follows the 6x6 threshold of 220.
            StageManager3x3 select3x3 = Scenes.Make<StageManager3x3>();
            StageManager4x4 select4x4 = Scenes.Make<StageManager4x4>();
            EngineHost.RunFrame(0f);
            Assert.Equal(score >= 70, select3x3.nextbutton.activeSelf);
            Assert.Equal(score >= 220, select4x4.nextbutton.activeSelf);
        }
    }

    [Fact]
    public void BoardSizeButtonsSlideThenLoadAndStopTheOthers()
    {
        var buttons = new (Type type, string scene)[]
        {
            (typeof(Button_3x3), "StageSelect_3x3"), (typeof(Button_4x4), "StageSelect_4x4"),
            (typeof(Button_6x6), "StageSelect_6x6"), (typeof(Button_Challenge), "Stage_challenge"),
        };
        foreach (var tapped in buttons)
        {
            // At 220 points all four board-size buttons are unlocked, so each one can be tapped.
            Open("StageSelect", 220);
            MonoBehaviour[] all = buttons.Select(button => Find(button.type)).ToArray();
            MonoBehaviour first = all.Single(button => button.GetType() == tapped.type);
            Tap(first);
            Assert.Same(Sound.click, Sound.mySources.clip);
            // The rest are tapped right after the first, and the checks below require that none of
            // them moves and only the first one's scene loads.
            foreach (MonoBehaviour other in all.Where(button => button != first))
            {
                Tap(other);
            }
            // At 0.3 s the tapped button has moved but the scene is unchanged; by 0.45 s its scene
            // has loaded.
            EngineHost.Run(0.3f);
            Assert.NotEqual(new Vector3(0, 0, 0), first.transform.position);
            Assert.All(all.Where(button => button != first), other => Assert.Equal(new Vector3(0, 0, 0), other.transform.position));
            Assert.Equal("StageSelect", SceneName);
            EngineHost.Run(0.15f);
            Assert.Equal(tapped.scene, SceneName);
        }
    }

    /// <summary>
    /// The scene as the example opens it, on the given saved score, with its scripts started: the
    /// manager's Start shows the unlocked buttons, and theirs start in the next frame.
    /// </summary>
    static void Open(string scene, int score)
    {
        EngineHost.Reset();
        PlayerPrefs.SetInt("TotalScore", score);
        SceneManager.LoadScene(scene);
        Scenes.Create(SceneManager.GetActiveScene());
        EngineHost.RunFrame(0f);
        EngineHost.RunFrame(0f);
    }

    static MonoBehaviour Find(Type button)
    {
        return (MonoBehaviour)UnityEngine.Object.FindObjectOfType(button);
    }

    /// <summary>
    /// The button's object, play option and pointer.
    /// </summary>
    static GameObject[] Parts(MonoBehaviour button)
    {
        // Fields come back in reflection order; callers take [1] and [2] as the play option and
        // the pointer.
        return button.GetType().GetFields().Where(f => f.FieldType == typeof(GameObject)).Select(f => (GameObject)f.GetValue(button)).ToArray();
    }

    [Fact]
    public void BuildingButtonsRiseAndLowerTheirGroup()
    {
        string[][] groups =
        {
            new[] { "Mountain", "Fountain", "Pond", "LightHouse", "Pension", "CampTown", "House2" },
            new[] { "House1", "Temple", "CityHall", "Condo1", "Kindergarten", "House4", "Building1", "Dock", "PizzaStore", "Condo2", "House3", "Building2", "Hotel", "Hospital", "Building3" },
            new[] { "Ship", "FireHouse", "School", "Windmill", "Balloon", "Airplane", "Trophy" },
        };
        for (int g = 0; g < groups.Length; g++)
        {
            // At 290 points every building button in all three selects is unlocked.
            Open(new[] { "StageSelect_3x3", "StageSelect_4x4", "StageSelect_6x6" }[g], 290);
            MonoBehaviour[] buttons = groups[g].Select(name => Find(Button(name))).ToArray();
            foreach (MonoBehaviour button in buttons)
            {
                GameObject[] parts = Parts(button);
                bool trophy = button is Button_Trophy;
                Tap(button);
                // A tap raises the button to y -50 (-70 for the trophy) and shows its play option
                // and pointer, while every other button in the group stays lowered at -74 (-102
                // for the trophy).
                EngineHost.Run(0.5f);
                Assert.Equal(trophy ? -70 : -50, button.transform.position.y);
                Assert.True(parts[1].activeSelf && parts[2].activeSelf, button.GetType().Name);
                Assert.All(buttons.Where(other => other != button), other => Assert.Equal(other is Button_Trophy ? -102 : -74, other.transform.position.y));
                // A second tap on the same button lowers it back and hides both parts.
                Tap(button);
                EngineHost.Run(0.5f);
                Assert.Equal(trophy ? -102 : -74, button.transform.position.y);
                Assert.False(parts[1].activeSelf || parts[2].activeSelf, button.GetType().Name);
            }
        }
    }

    /// <summary>
    /// Colors the buildings that the score reaches, grays off and buttons unlocked; the rest stay
    /// as the scene has them. Then each load method loads its scene.
    /// </summary>
    static void SelectShowsAndLoads<T>(int score, int first, string[] buildings, string[] scenes) where T : MonoBehaviour
    {
        PlayerPrefs.SetInt("TotalScore", score);
        T manager = Scenes.Make<T>(name => name.EndsWith("gray"));
        EngineHost.RunFrame(0f);
        for (int i = 0; i < buildings.Length; i++)
        {
            // Building i is reached at first + 10·i points. For the 3x3 select at 45 points from
            // 0, mountain through pension (0 to 40) are reached, while camptown (50) and house2
            // (60) are not.
            bool reached = score >= first + 10 * i;
            Assert.True(reached == Part(manager, buildings[i]).activeSelf, buildings[i]);
            Assert.True(reached == Unlocked(Button(buildings[i])), buildings[i]);
            // Only buildings that have a matching gray field get their gray checked.
            if (typeof(T).GetField(buildings[i] + "gray") != null)
            {
                Assert.True(reached != Part(manager, buildings[i] + "gray").activeSelf, buildings[i]);
            }
        }
        // Load methods are paired with scenes in the order reflection lists them, so each scene
        // array follows that order.
        MethodInfo[] loads = typeof(T).GetMethods().Where(m => m.Name.StartsWith("load")).ToArray();
        Assert.Equal(scenes.Length, loads.Length);
        for (int i = 0; i < loads.Length; i++)
        {
            loads[i].Invoke(manager, null);
            Assert.Equal(scenes[i], SceneName);
        }
    }

    [Fact]
    public void Select3x3ColorsBuildingsAndLoadsItsStages()
    {
        SelectShowsAndLoads<StageManager3x3>(45, 0,
            new[] { "mountain", "fountain", "pond", "lighthouse", "pension", "camptown", "house2" },
            Enumerable.Range(1, 7).Select(n => "Stage_3_" + n).Concat(new[] { "StageSelect_4x4", "StageSelect" }).ToArray());
    }

    [Fact]
    public void Select4x4ColorsBuildingsAndLoadsItsStages()
    {
        // Starting from 70 with 155 points, house1 through pizzastore (70 to 150) are reached and
        // condo2 (160) is not.
        SelectShowsAndLoads<StageManager4x4>(155, 70,
            new[] { "house1", "temple", "cityhall", "condo1", "kindergarten", "house4", "building1", "dock", "pizzastore", "condo2", "house3", "building2", "hotel", "hospital", "building3" },
            Enumerable.Range(0, 15).Select(n => "Stage_4_" + n).Concat(new[] { "StageSelect_6x6", "StageSelect_3x3" }).ToArray());
    }

    [Fact]
    public void Select6x6ColorsBuildingsAndLoadsItsStages()
    {
        // Starting from 220 with 255 points, ship through windmill (220 to 250) are reached and
        // balloon (260) is not.
        SelectShowsAndLoads<StageManager6x6>(255, 220,
            new[] { "ship", "firehouse", "school", "windmill", "balloon", "airplane", "trophy" },
            Enumerable.Range(1, 6).Select(n => "Stage_6_" + n).Concat(new[] { "Stage_6_Last", "StageSelect_4x4", "StageSelect" }).ToArray());
    }
}
