/*
 * Thin wrapper that forwards ad start-up and interstitial requests to a serialized
 * DOMultiAdmobManager, plus a handler that logs each Unity Ads ShowResult.
 */
using UnityEngine;

using UnityEngine.Advertisements;


public class DGB8UE_Admob : MonoBehaviour
{
    [SerializeField]
    protected DOMultiAdmobManager _interstitialManager;

    /// <summary>
    /// _interstitialManager must be assigned in the Inspector before this runs.
    /// </summary>
    public void Initialize()
    {
        _interstitialManager.Initialize();
    }

    public void TryToShowInterstitial()
    {
        _interstitialManager.TryShowAds();
    }

    /// <summary>
    /// Logs one message per ShowResult value and changes no other state.
    /// </summary>
    private void AdCallbackhandler(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                Debug.Log("Ad Finished. Rewarding player...");
                break;
            case ShowResult.Skipped:
                Debug.Log("Ad skipped. Son, I am dissapointed in you");
                break;
            case ShowResult.Failed:
                Debug.Log("I swear this has never happened to me before");
                break;
        }
    }
}
