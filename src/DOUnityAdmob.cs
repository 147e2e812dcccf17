/*
 * Ad slot backed by Unity Ads: it is ready when the service reports ready or test mode is on, and
 * showing calls Advertisement.Show before the base updates its shown flag and count.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class DOUnityAdmob : DOAdmob
{
    public DOUnityAdmob()
    {
    }

    #region overrides
    public override bool isReadyToShow
    {
        get
        {
            return Advertisement.IsReady() || Advertisement.testMode;
        }
    }

    public override void Initialize()
    {
        base.Initialize();
    }

    public override void ShowAd()
    {
        Advertisement.Show();
        Log("show");
        base.ShowAd();
    }

    #endregion
}
