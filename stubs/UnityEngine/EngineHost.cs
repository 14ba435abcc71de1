// Stand-in only, no Unity class: it does the part of Unity's player loop that the game's scripts
// rest on. Whoever drives the game (the tests, example/) creates a scene's objects, then calls
// RunFrame or Run; a tap is gameObject.SendMessage("OnMouseDown").
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class EngineHost
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<KeyValuePair<Object, float>> destroyLater = new List<KeyValuePair<Object, float>>();
        static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

        /// <summary>
        /// One frame of the given length: pending Starts, then Updates, then tween steps, then the
        /// delayed Destroys that are due.
        /// </summary>
        public static void RunFrame(float seconds)
        {
            Time.deltaTime = seconds * Time.timeScale;
            foreach (MonoBehaviour behaviour in Behaviours())
            {
                if (!behaviour.started && Live(behaviour))
                {
                    behaviour.started = true;
                    Call(behaviour, "Start", new object[0]);
                }
            }
            foreach (MonoBehaviour behaviour in Behaviours())
            {
                if (behaviour.started && Live(behaviour))
                {
                    Call(behaviour, "Update", new object[0]);
                }
            }
            DG.Tweening.DOTween.Update(Time.deltaTime);
            for (int i = destroyLater.Count - 1; i >= 0; i--)
            {
                KeyValuePair<Object, float> entry = destroyLater[i];
                float left = entry.Value - Time.deltaTime;
                if (left <= 0)
                {
                    destroyLater.RemoveAt(i);
                    Object.Destroy(entry.Key);
                }
                else
                {
                    destroyLater[i] = new KeyValuePair<Object, float>(entry.Key, left);
                }
            }
        }

        /// <summary>
        /// Frames of the given length, 1/60 s unless said, until the seconds have run.
        /// </summary>
        public static void Run(float seconds, float frame = 1f / 60f)
        {
            int frames = (int)Math.Ceiling(seconds / frame - 1e-4);
            for (int i = 0; i < frames; i++)
            {
                RunFrame(frame);
            }
        }

        /// <summary>
        /// Back to a fresh start: no objects, tweens or prefs, timeScale 1, no scene, nobody signed in.
        /// </summary>
        public static void Reset()
        {
            foreach (GameObject gameObject in objects.ToArray())
            {
                Object.Destroy(gameObject);
            }
            destroyLater.Clear();
            // With every transform gone, a step of no time drops every tween.
            DG.Tweening.DOTween.Update(0);
            Time.timeScale = 1f;
            Time.deltaTime = 0f;
            SceneManager.active = new Scene { name = "", buildIndex = -1 };
            Social.Active = null;
            PlayerPrefs.DeleteAll();
        }

        internal static void DestroyLater(Object obj, float seconds)
        {
            if (obj != null)
            {
                destroyLater.Add(new KeyValuePair<Object, float>(obj, seconds));
            }
        }

        internal static void Awake(Component component)
        {
            if (component is MonoBehaviour behaviour && !behaviour.awoken && component.gameObject.activeSelf)
            {
                behaviour.awoken = true;
                Call(behaviour, "Awake", new object[0]);
            }
        }

        /// <summary>
        /// Calls the message method that the most derived class declares, public or private.
        /// </summary>
        internal static void Call(MonoBehaviour behaviour, string name, object[] args)
        {
            MethodInfo method = Find(behaviour.GetType(), name, args.Length);
            if (method != null)
            {
                method.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, args, null);
            }
        }

        static MethodInfo Find(Type type, string name, int argumentCount)
        {
            string key = type.FullName + "." + name + "/" + argumentCount;
            MethodInfo found;
            if (!methods.TryGetValue(key, out found))
            {
                for (Type t = type; found == null && t != typeof(MonoBehaviour); t = t.BaseType)
                {
                    found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(m => m.Name == name && m.GetParameters().Length == argumentCount);
                }
                methods[key] = found;
            }
            return found;
        }

        static List<MonoBehaviour> Behaviours()
        {
            return objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
        }

        static bool Live(MonoBehaviour behaviour)
        {
            return !behaviour.destroyed && behaviour.gameObject.activeSelf && !behaviour.gameObject.destroyed;
        }
    }
}
