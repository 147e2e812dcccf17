// Stand-in for the AdBuddiz ad plug-in: no ad network. CacheAds caches one ad; ShowAd shows the cached one
// (prints, raises didShowAd then didHideAd) or raises didFailToShowAd.
using System;
using UnityEngine;

public class AdBuddizBinding
{
    public enum ABLogLevel { Info, Error, Silent }

    internal static bool cached;

    /// <summary>
    /// The log level and publisher keys are ignored in this stub; the SDK uses them.
    /// </summary>
    public static void SetLogLevel(ABLogLevel level) { }
    public static void SetAndroidPublisherKey(string key) { }
    public static void SetIOSPublisherKey(string key) { }
    public static void SetTestModeActive() { Host.Print("AdBuddiz: test mode"); }

    public static void CacheAds()
    {
        cached = true;
        AdBuddizManager.Raise(AdBuddizManager.didCacheAd);
    }

    public static bool IsReadyToShowAd() { return cached; }

    public static void ShowAd()
    {
        if (!cached)
        {
            if (AdBuddizManager.didFailToShowAd != null) AdBuddizManager.didFailToShowAd("NO_MORE_AVAILABLE_ADS");
            return;
        }
        cached = false;
        Host.Print("AdBuddiz: ShowAd");
        AdBuddizManager.Raise(AdBuddizManager.didShowAd);
        AdBuddizManager.Raise(AdBuddizManager.didHideAd);
    }

    public static void LogNative(string message) { Host.Print("AdBuddiz: " + message); }
}

public class AdBuddizManager : MonoBehaviour
{
    public static Action<string> didFailToShowAd;
    public static Action didCacheAd;
    public static Action didShowAd;
    public static Action didClick;
    public static Action didHideAd;

    internal static void Raise(Action handler) { if (handler != null) handler(); }
}
