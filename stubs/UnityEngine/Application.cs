// Stand-in for Unity's Application: scene loads by the old names, and Quit, which writes the prefs
// as Unity does when the player quits, then raises quitting, since there is no player window to close.
using System;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Application
    {
        public static event Action quitting;

        public static int loadedLevel
        {
            get { return SceneManager.GetActiveScene().buildIndex; }
        }

        public static void LoadLevel(int index)
        {
            SceneManager.LoadScene(index);
        }

        public static void LoadLevel(string name)
        {
            SceneManager.LoadScene(name);
        }

        public static void Quit()
        {
            PlayerPrefs.Save();
            quitting?.Invoke();
        }
    }
}
