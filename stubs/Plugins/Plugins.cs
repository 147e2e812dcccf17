// Host part of the plug-in stand-ins: back to their first state for a new run.
namespace UnityEngine
{
    static class Plugins
    {
        internal static void Reset()
        {
            Advertisements.Advertisement.testMode = false;
            AdBuddizBinding.cached = false;
            GooglePlayGames.PlayGamesPlatform.DebugLogEnabled = false;
        }
    }
}
