// Host part of the plug-in stand-ins: back to their first state for a new run.
namespace UnityEngine
{
    static class Plugins
    {
        internal static void Reset()
        {
            Advertisements.Advertisement.testMode = false;
            AdBuddizBinding.cached = false;
            AdBuddizManager.didFailToShowAd = null;
            AdBuddizManager.didCacheAd = null;
            AdBuddizManager.didShowAd = null;
            AdBuddizManager.didClick = null;
            AdBuddizManager.didHideAd = null;
            GooglePlayGames.PlayGamesPlatform.DebugLogEnabled = false;
        }
    }
}
