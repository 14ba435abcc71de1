// Stand-in for the Play Games sign-in service, which is not rebuilt here: the local player signs
// in at once, and reports are kept on this machine (see UnityEngine.SocialPlatforms.Local).
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
    public class PlayGamesPlatform : Local
    {
        public static bool DebugLogEnabled;

        /// <summary>
        /// Makes Play Games Social.Active; an active one stays, with its player.
        /// </summary>
        public static PlayGamesPlatform Activate()
        {
            PlayGamesPlatform platform = Social.Active as PlayGamesPlatform;
            if (platform == null)
            {
                platform = new PlayGamesPlatform();
                Social.Active = platform;
            }
            return platform;
        }

        public void SignOut()
        {
            SignOutUser();
        }

        public void ShowLeaderboardUI(string leaderboardId)
        {
            Debug.Log("Leaderboard UI shown: " + leaderboardId);
        }
    }
}
