using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The engine's state is static, as Unity's is: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts as a fresh launch of the game: no objects, no saved prefs, no one signed in,
/// and the game's static fields at their first values.
/// </summary>
public abstract class GameTest : IDisposable
{
    protected static int quits;

    static GameTest()
    {
        Application.quitting += () => quits++;
    }

    protected GameTest()
    {
        EngineHost.Reset();
        foreach (Type type in typeof(GameManager).Assembly.GetTypes().Where(t => t.Namespace == null && !t.ContainsGenericParameters && typeof(MonoBehaviour).IsAssignableFrom(t)))
        {
            foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Where(f => !f.IsLiteral && !f.IsInitOnly))
            {
                field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
            }
        }
    }

    public void Dispose()
    {
        EngineHost.Reset();
    }

    protected static SoundManager Sound
    {
        get { return Singleton<SoundManager>.GetInstance(); }
    }

    protected static string SceneName
    {
        get { return UnityEngine.SceneManagement.SceneManager.GetActiveScene().name; }
    }

    protected static GameObject Part(object component, string field)
    {
        return (GameObject)component.GetType().GetField(field).GetValue(component);
    }

    protected static void Tap(Component component)
    {
        component.gameObject.SendMessage("OnMouseDown");
    }

    protected static string Printed(Action action)
    {
        TextWriter console = Console.Out;
        StringWriter printed = new StringWriter();
        Console.SetOut(printed);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(console);
        }
        return printed.ToString();
    }

    /// <summary>
    /// An angle in degrees as eulerAngles gives it, from 0 up to 360, to a thousandth.
    /// </summary>
    protected static void AssertAngle(float expected, float actual)
    {
        Assert.InRange(((actual - expected) % 360 + 540) % 360 - 180, -0.001f, 0.001f);
    }
}
