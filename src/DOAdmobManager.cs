/*
 * Counts requests and shows an interstitial once enough have built up. The base interstitial,
 * banner and more-games calls only log when debug is on. Initialize runs from Awake or Start, as
 * initState chooses.
 */
using UnityEngine;

public class DOAdmobManager : MonoBehaviour
{
    public bool debug;

    public EDOInitState initState;
    [SerializeField]
    protected int _count = 0;
    [SerializeField]
    protected int _initCount = 0;
    protected int _currentCount;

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

    public virtual void Initialize()
    {
        // Starting from _initCount lets the first interstitial come early: with _count 3 and
        // _initCount 2, the first TryToShowInterstitial call shows one.
        _currentCount = _initCount;
    }

    public virtual void MoreGames()
    {
        Log("more games!");
    }

    public virtual void TryToShowInterstitial()
    {
        // The count is raised before the compare, so after a reset every _count-th call shows; a
        // _count of zero or less shows on every call.
        if (++_currentCount >= _count)
        {
            ResetCount();
            ShowInterstitial();
        }
    }
    public virtual void ResetCount()
    {
        _currentCount = 0;
    }
    public virtual void ShowInterstitial()
    {
        Log("show interstitial!c");
    }
    public virtual void ShowBanner()
    {
        Log("show banner!");
    }
    public virtual void HideBunner()
    {
        Log("hide banner!");
    }
    public virtual void Log(object mess)
    {
        if (debug)
        {
            Debug.Log("DOAdmob: " + mess);
        }
    }
}
