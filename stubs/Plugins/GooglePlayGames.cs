// Stand-in for the Google Play Games plug-in: no Google service; Activate and the leaderboard UI print.
// The BasicApi types are bare declarations for the plug-in files that name them.
namespace GooglePlayGames
{
    using UnityEngine;

    public class PlayGamesPlatform
    {
        public static bool DebugLogEnabled;
        public static PlayGamesPlatform Instance { get; } = new PlayGamesPlatform();

        public static PlayGamesPlatform Activate()
        {
            Host.Print("PlayGamesPlatform: Activate");
            return Instance;
        }

        public void ShowLeaderboardUI(string leaderboardId) { Host.Print("PlayGamesPlatform: ShowLeaderboardUI " + leaderboardId); }
    }
}

namespace GooglePlayGames.BasicApi
{
    public interface OnStateLoadedListener { }
}

namespace GooglePlayGames.BasicApi.Multiplayer
{
    public class TurnBasedMatch { }
    public class Invitation { }
}
