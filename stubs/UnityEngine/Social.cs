// Stand-in for Unity's Social API. Until another platform is made Active, a local one serves,
// whose player is not signed in. Reports are kept, and count, only while the player is signed in.
using System;
using System.Collections.Generic;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
    public static class Social
    {
        static ISocialPlatform active;

        public static ISocialPlatform Active
        {
            get { return active ?? (active = new Local()); }
            set { active = value; }
        }

        public static ILocalUser localUser
        {
            get { return Active.localUser; }
        }

        public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            Active.ReportProgress(achievementID, progress, callback);
        }

        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            Active.ReportScore(score, board, callback);
        }

        public static void ShowAchievementsUI()
        {
            Active.ShowAchievementsUI();
        }
    }
}

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        /// <summary>
        /// Unity's ILocalUser has more members than these, such as friends and underage.
        /// </summary>
        bool authenticated { get; }
        void Authenticate(Action<bool> callback);
    }

    public interface ISocialPlatform
    {
        ILocalUser localUser { get; }
        void ReportProgress(string achievementID, double progress, Action<bool> callback);
        void ReportScore(long score, string board, Action<bool> callback);
        void ShowAchievementsUI();
    }

    public class LocalUser : ILocalUser
    {
        public bool authenticated { get; internal set; }

        /// <summary>
        /// Signs the local player in and answers true.
        /// </summary>
        public void Authenticate(Action<bool> callback)
        {
            authenticated = true;
            callback(true);
        }
    }

    public class Local : ISocialPlatform
    {
        readonly LocalUser user = new LocalUser();
        /// <summary>
        /// Neither dictionary exists on Unity's Local platform. A later report for the same
        /// achievement or board replaces the value kept before it.
        /// </summary>
        public readonly Dictionary<string, double> reportedProgress = new Dictionary<string, double>();
        public readonly Dictionary<string, long> reportedScores = new Dictionary<string, long>();

        public ILocalUser localUser
        {
            get { return user; }
        }

        public void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            if (user.authenticated)
            {
                reportedProgress[achievementID] = progress;
            }
            callback(user.authenticated);
        }

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            if (user.authenticated)
            {
                reportedScores[board] = score;
            }
            callback(user.authenticated);
        }

        public void ShowAchievementsUI()
        {
            Debug.Log("Achievements UI shown");
        }

        /// <summary>
        /// Signs the player out; PlayGamesPlatform's SignOut calls it.
        /// </summary>
        protected void SignOutUser()
        {
            user.authenticated = false;
        }
    }
}
