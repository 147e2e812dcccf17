/*
 * Posts scores to leaderboards and opens their UI, finding each board by a name set in the
 * inspector. Initialize runs from Awake or is called directly, and maps each name to its array
 * index. Score reports and the single-board UI then look up the board's id through that map.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using GooglePlayGames;

/// <summary>
/// Structure that represent a leader
/// </summary>
[Serializable]
public class DOGoogleLeaderboard
{
    public string name;
    public string id;
}

/// <summary>
/// Work with Googles leaderboards
/// </summary>
public class DOGoogleLeaderboards : MonoBehaviour {

    #region Fields

    public bool initAtAwake = false;

    [SerializeField]
    private DOGoogleLeaderboard[] _leaderboards;
    private Dictionary<string, int> _name2leader = new Dictionary<string, int>();

    #endregion

    #region Functions

    protected virtual void Awake()
    {
        if (initAtAwake)
            Initialize();
    }

    public virtual void Initialize()
    {
        // Duplicate names, or a second Initialize call, make Dictionary.Add throw.
        for (int a = 0; a < _leaderboards.Length; ++a)
            _name2leader.Add(_leaderboards[a].name, a);
    }

    public virtual void UpdateLeaderboard(string name, int target)
    {
        Social.ReportScore(target, _GetLeader(name).id, success => { });
    }

    public virtual void ShowUI()
    {
        Social.ShowLeaderboardUI();
    }

    public virtual void ShowUI(string name)
    {
        // Calls the Play Games platform directly to open one board by its id, unlike the overload
        // that shows all boards.
        PlayGamesPlatform.Instance.ShowLeaderboardUI(_GetLeader(name).id);
    }

    protected virtual DOGoogleLeaderboard _GetLeader(string name)
    {
        return _leaderboards[_name2leader[name]];
    }

    #endregion

    #region Scene destructing

    public virtual void Clear()
    {}

    #endregion

}
