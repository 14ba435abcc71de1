using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Does Unity's part for the scenes that are no stage (StageScene creates those): creates the
/// objects that each scene holds, with the fields that the scene sets. The tests build their
/// scenes with it too.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Every scene holds a GameManager and a SoundManager; beside them, the scene's own objects.
    /// </summary>
    public static void Create(Scene scene)
    {
        StageScene.Managers();
        switch (scene.name)
        {
            case "Login":
                Make<Loginout>();
                break;
            case "Intro":
                Intro intro = Make<Intro>(name => name == "titleLabel" || name == "obj1");
                intro.titleLabel.AddComponent<TweenPosition>().to = new Vector3(0, 10, 0);
                AddButton(intro.playbutton, typeof(Button_Start));
                break;
            case "Lobby":
                Make<Lobby>();
                AddButton(StageScene.Part("playbutton", true), typeof(Button_Start));
                Make<LoadStage>();
                Make<LeaderBoard>();
                break;
            case "StageSelect":
                StageManagerMain main = Make<StageManagerMain>(Gray);
                AddButton(main.easybutton, typeof(Button_3x3));
                AddButton(main.normalbutton, typeof(Button_4x4));
                AddButton(main.hardbutton, typeof(Button_6x6));
                AddButton(main.challengebutton, typeof(Button_Challenge));
                break;
            case "StageSelect_3x3":
                Buildings(Make<StageManager3x3>(Gray));
                break;
            case "StageSelect_4x4":
                Buildings(Make<StageManager4x4>(Gray));
                break;
            case "StageSelect_6x6":
                Buildings(Make<StageManager6x6>(Gray));
                break;
            case "Tuto":
                Make<Tutorial>(name => name.StartsWith("tile") || name.StartsWith("cube"));
                break;
            case "SlidingValley":
                Make<VillageManager>();
                Make<LeaderBoard>();
                Make<RotateCam>();
                Make<SpinWithMouse1>();
                break;
        }
    }

    static bool Gray(string name)
    {
        return name.EndsWith("gray");
    }

    /// <summary>
    /// Each colored building of a stage select holds its Button_&lt;building&gt;.
    /// </summary>
    static void Buildings(MonoBehaviour manager)
    {
        foreach (FieldInfo field in Parts(manager.GetType()))
        {
            Type button = typeof(GameManager).Assembly.GetType("Button_" + field.Name, false, true);
            if (button != null)
            {
                AddButton((GameObject)field.GetValue(manager), button);
            }
        }
    }

    /// <summary>
    /// The component on a new object of its name, with each of its public GameObject fields set to
    /// a new object of that name, shown when shown(name) says so.
    /// </summary>
    public static T Make<T>(Func<string, bool> shown = null) where T : MonoBehaviour
    {
        return (T)Add(new GameObject(typeof(T).Name), typeof(T), field => StageScene.Part(field.Name, shown != null && shown(field.Name)));
    }

    /// <summary>
    /// A button on the object it moves, which its first GameObject field names; its other objects
    /// (a building's play option and pointer) are new and hidden.
    /// </summary>
    public static MonoBehaviour AddButton(GameObject holder, Type type)
    {
        FieldInfo first = Parts(type).First();
        return Add(holder, type, field => field == first ? holder : StageScene.Part(field.Name, false));
    }

    static MonoBehaviour Add(GameObject holder, Type type, Func<FieldInfo, GameObject> part)
    {
        MonoBehaviour component = (MonoBehaviour)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(holder, null);
        foreach (FieldInfo field in Parts(type))
        {
            field.SetValue(component, part(field));
        }
        return component;
    }

    static FieldInfo[] Parts(Type type)
    {
        return type.GetFields().Where(f => f.FieldType == typeof(GameObject)).ToArray();
    }
}
