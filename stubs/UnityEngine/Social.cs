// Stand-in for Unity's Social API (sign-in, achievements, leaderboards): each call prints itself and answers success.
using System;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        void Authenticate(Action<bool> callback);
    }
}

namespace UnityEngine
{
    public static class Social
    {
        sealed class LocalUser : ILocalUser
        {
            public void Authenticate(Action<bool> callback)
            {
                Host.Print("Social: Authenticate");
                callback(true);
            }
        }

        static readonly LocalUser _localUser = new LocalUser();

        public static ILocalUser localUser { get { return _localUser; } }

        public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            Host.Print("Social: ReportProgress " + achievementID + " " + progress);
            callback(true);
        }

        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            Host.Print("Social: ReportScore " + board + " " + score);
            callback(true);
        }

        public static void ShowAchievementsUI() { Host.Print("Social: ShowAchievementsUI"); }
        public static void ShowLeaderboardUI() { Host.Print("Social: ShowLeaderboardUI"); }
    }
}
