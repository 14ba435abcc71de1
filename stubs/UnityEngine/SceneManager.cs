// Stand-in for Unity's SceneManager. Scenes are numbered as in ProjectSettings/EditorBuildSettings.asset;
// the scene files themselves are Unity's, so whoever drives the engine creates a scene's objects
// on sceneLoaded.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
        public int buildIndex { get; internal set; }
    }

    public enum LoadSceneMode
    {
        Single
    }

    public static class SceneManager
    {
        static List<string> scenes;
        internal static Scene active = new Scene { name = "", buildIndex = -1 };

        public static event Action<Scene, LoadSceneMode> sceneLoaded;

        /// <summary>
        /// The scene names in build order, read from the paths of the build settings.
        /// </summary>
        static List<string> Scenes
        {
            get
            {
                if (scenes == null)
                {
                    scenes = new List<string>();
                    string file = Path.Combine(AppContext.BaseDirectory, "ProjectSettings", "EditorBuildSettings.asset");
                    foreach (string line in File.ReadAllLines(file))
                    {
                        string trimmed = line.Trim();
                        if (trimmed.StartsWith("path:"))
                        {
                            scenes.Add(Path.GetFileNameWithoutExtension(trimmed.Substring(5).Trim()));
                        }
                    }
                }
                return scenes;
            }
        }

        public static Scene GetActiveScene()
        {
            return active;
        }

        public static void LoadScene(string sceneName)
        {
            int index = Scenes.IndexOf(sceneName);
            if (index < 0)
            {
                Debug.LogError("Scene '" + sceneName + "' couldn't be loaded because it has not been added to the build settings");
                return;
            }
            LoadScene(index);
        }

        /// <summary>
        /// Destroys every object not kept by DontDestroyOnLoad, then makes the scene the active one.
        /// </summary>
        public static void LoadScene(int sceneBuildIndex)
        {
            if (sceneBuildIndex < 0 || sceneBuildIndex >= Scenes.Count)
            {
                Debug.LogError("Scene with build index " + sceneBuildIndex + " couldn't be loaded because it is not in the build settings");
                return;
            }
            foreach (GameObject gameObject in EngineHost.objects.ToArray())
            {
                if (!gameObject.keptOnLoad)
                {
                    Object.Destroy(gameObject);
                }
            }
            active = new Scene { name = Scenes[sceneBuildIndex], buildIndex = sceneBuildIndex };
            sceneLoaded?.Invoke(active, LoadSceneMode.Single);
        }
    }
}
