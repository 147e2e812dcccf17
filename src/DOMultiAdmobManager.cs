/*
 * Rotates between several ad providers: each show request picks from the ones currently ready,
 * preferring any not yet shown and otherwise the least shown. TryShowAds shows only on every
 * _count-th call. Initialize resets the counter and initializes every ad, and it runs on its own
 * only when _initState is AWAKE.
 */
using System.Collections.Generic;

using UnityEngine;

public class DOMultiAdmobManager : MonoBehaviour
{
    public bool debug;

    [SerializeField]
    protected EDOInitState _initState;
    [SerializeField]
    protected int _initCount;
    protected int _currentCount;

    [SerializeField]
    protected List<DOAdmob> _admobslist = new List<DOAdmob>();
    protected List<DOAdmob> _readyAdmobs = new List<DOAdmob>();

    [Header("Try to show")]
    [SerializeField]
    protected int _count = 3;

    #region Debug
    public void Log(object message)
    {
        if (debug)
        {
            Debug.Log(gameObject.name + ": " + message);
        }
    }
    #endregion

    protected void Awake()
    {
        if (_initState == EDOInitState.AWAKE)
        {
            Initialize();
        }
    }
    public virtual void Initialize()
    {
        ResetCount();
        _InitializeAds();

        Log("initialized!");
    }
    protected void _InitializeAds()
    {
        for (int i = 0; i < _admobslist.Count; i++)
        {
            _admobslist[i].Initialize();
        }
    }

    [ContextMenu("Shown Ad")]
    public void ShowAd()
    {
        _ShowAdmob(_GetAdmob(_GetReadyAdmobs())); 
    }

    protected List<DOAdmob> _GetReadyAdmobs()
    {
        // The same list is cleared and refilled on every call, so the returned list is valid only
        // until the next call.
        _readyAdmobs.Clear();
        for (int i = 0; i < _admobslist.Count; i++)
        {
            if (_admobslist[i].isReadyToShow)
            {
                _readyAdmobs.Add(_admobslist[i]);
            }
        }
        return _readyAdmobs;
    }
    protected DOAdmob _GetAdmob(List<DOAdmob> ads)
    {
        if (ads.Count == 0) 
        {
            return null;
        }

        int indx = -1;

        // The first ad in list order whose isShown is false wins.
        for (int i = 0; i < ads.Count; i++)
        {
            if (!ads[i].isShown)
            {
                indx = i;
                break;
            }
        }

        if (indx == -1)
        {
            int lastIndx = 0;
            for (int i = 0; i < ads.Count; i++)
            {
                // The strict comparison keeps the earliest ad on ties: shown counts 3, 1, 1 pick
                // the second ad.
                if (ads[lastIndx].shownNumber > ads[i].shownNumber)
                {
                    lastIndx = i;
                }
            }
            return ads[lastIndx];
        }
        return ads[indx];
    }
    protected void _ShowAdmob(DOAdmob ad)
    {
        // Null means no ad was ready; it is logged and nothing is shown.
        if (ad == null)
        {
            Log("Not ready admob!");
            return;
        }

        Log("showing " + ad.name);

        ad.ShowAd();
    }

    public virtual void TryShowAds()
    {
       // With _count 3 and a fresh counter, the third call shows an ad and resets the counter to
       // zero.
       if( ++_currentCount >= _count )
       {
            ResetCount();
            ShowAd();
        }
    }
    public virtual void ResetCount()
    {
        _currentCount = 0;
    }
}
