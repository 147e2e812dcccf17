/*
 * AdBuddiz interstitial wrapper. It sets the log level, publisher keys and optional test mode,
 * hooks the plug-in's static events and caches an ad, either on Awake, on Start or when Initialize
 * is called, as initState chooses. Each event is logged both natively and through Log, and hiding
 * an ad caches the next one. In test mode an ad counts as ready whether or not one is cached.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[RequireComponent(typeof(AdBuddizManager))]
public class DOAdBuddiz : DOAdmob
{
    public bool testmode;
    public EDOInitState initState;
    public AdBuddizBinding.ABLogLevel logLevel;

    public string androidKey;
    public string iosKey;

    public override bool isReadyToShow
    {
        get { return AdBuddizBinding.IsReadyToShowAd() || testmode; }
    }

    protected virtual void Awake()
    {
        if (initState == EDOInitState.AWAKE)
        {
            Initialize();
        }
    }

    protected virtual void Start()
    {
        if (initState == EDOInitState.START)
        {
            Initialize();
        }
    }

    /// <summary>
    /// Runs in this order: settings, test mode, event hooks, then the first CacheAds, so DidCacheAd
    /// for that request reaches the handler.
    /// </summary>
    public override void Initialize()
    {
        AdBuddizBinding.SetLogLevel(logLevel);
        AdBuddizBinding.SetAndroidPublisherKey(androidKey);
        AdBuddizBinding.SetIOSPublisherKey(iosKey);

        if (testmode)
        {
            AdBuddizBinding.SetTestModeActive();
        }

        ListenEvents();

        AdBuddizBinding.CacheAds();
    }

    /// <summary>
    /// Initialize calls this before its first cache; the handlers fire only after it is called.
    /// Earlier handlers of this object are removed first, so a second call does not add them twice.
    /// </summary>
    public virtual void ListenEvents()
    {
        UnlistenEvents();
        AdBuddizManager.didFailToShowAd += DidFailToShowAd;
        AdBuddizManager.didCacheAd += DidCacheAd;
        AdBuddizManager.didShowAd += DidShowAd;
        AdBuddizManager.didClick += DidClick;
        AdBuddizManager.didHideAd += DidHideAd;
    }

    /// <summary>
    /// The plug-in's events are static, so a destroyed object unhooks its handlers here.
    /// </summary>
    public virtual void UnlistenEvents()
    {
        AdBuddizManager.didFailToShowAd -= DidFailToShowAd;
        AdBuddizManager.didCacheAd -= DidCacheAd;
        AdBuddizManager.didShowAd -= DidShowAd;
        AdBuddizManager.didClick -= DidClick;
        AdBuddizManager.didHideAd -= DidHideAd;
    }

    protected virtual void OnDestroy()
    {
        UnlistenEvents();
    }

    public virtual void DidFailToShowAd(string adBuddizError)
    {
        AdBuddizBinding.LogNative("DidFailToShowAd: " + adBuddizError);

        Log("DidFailToShowAd: " + adBuddizError);
    }

    public virtual void DidCacheAd()
    {
        AdBuddizBinding.LogNative("DidCacheAd");

        Log("DidCacheAd");
    }

    public virtual void DidShowAd()
    {
        AdBuddizBinding.LogNative("DidShowAd");

        Log("DidShowAd");
    }

    public virtual void DidClick()
    {
        AdBuddizBinding.LogNative("DidClick");

        Log("DidClick");
    }

    public virtual void DidHideAd()
    {
        AdBuddizBinding.LogNative("DidHideAd");

        Log("DidHideAd");

        // Requests the next ad right away so one is cached for the following show.
        AdBuddizBinding.CacheAds();
    }

    public virtual void ShowBuddizAds()
    {
        Log("Show ads!");

        AdBuddizBinding.ShowAd();
    }

    /// <summary>
    /// Waits one frame at a time until an ad is ready. After _tryingNumber frames (100), it
    /// requests a new cache and stops waiting. Either way it then calls ShowAd, so with no ad ready
    /// after 100 frames the show is still attempted. In test mode it shows at once.
    /// </summary>
    protected IEnumerator IEShowingAds()
    {
        int number = 0;
        while (!AdBuddizBinding.IsReadyToShowAd() && !testmode)
        {
            yield return null;
            if ((++number) >= _tryingNumber)
            {
                AdBuddizBinding.CacheAds();
                break;
            }
        }

        Log("Show ads!");

        AdBuddizBinding.ShowAd();
    }

    protected int _tryingNumber = 100;

    /// <summary>
    /// Shows first, then runs the base class's ShowAd.
    /// </summary>
    public override void ShowAd()
    {
        ShowBuddizAds();
        base.ShowAd();
    }
}
