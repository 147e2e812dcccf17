/*
 * Reports achievements through Unity's Social API, grouped into named sequences. Initialize must
 * run once, from Awake or by a caller, to map each sequence name to its array index.
 * UpdateAchievements then looks up the sequence and reports every achievement whose threshold the
 * given value reaches.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// Achievement
/// </summary>
[Serializable]
public class DOGoogleAchievement
{
    public string id;
    public int target;
}

/// <summary>
/// Achievements sequence
/// </summary>
[Serializable]
public class DOGoogleAchievementSequence
{
    public string name;
    public DOGoogleAchievement[] achievements;
}

/// <summary>
/// Work with Google achievements
/// </summary>
public class DOGoogleAchievements : MonoBehaviour
{

    #region Fields

    public bool initAtAwake = false;

    [SerializeField]
    protected DOGoogleAchievementSequence[] _achievements;
    protected Dictionary<string, int> _name2ach = new Dictionary<string, int>();

    #endregion

    #region Functions

    protected virtual void Awake()
    {
        if (initAtAwake)
            Initialize();
    }

    public virtual void Initialize()
    {
        // Dictionary.Add throws on a duplicate sequence name, and a second Initialize call throws
        // for the same reason.
        for (int a = 0; a < _achievements.Length; ++a)
            _name2ach.Add(_achievements[a].name, a);
    }

    public virtual void UpdateAchievements(string name, int target)
    {
        DOGoogleAchievementSequence seq = _GetSequence(name);
        foreach (var a in seq.achievements)
            _CheckAchievement(a, target);
    }

    protected virtual void _CheckAchievement(DOGoogleAchievement achiev, int target)
    {
        // Example: with thresholds 10 and 50 and a value of 30, only the first achievement is
        // reported as complete.
        if (achiev.target > target)
            return;

        Social.ReportProgress(achiev.id, 100.0, success =>
        { });
    }

    public virtual void ShowUI()
    {
        Social.ShowAchievementsUI();
    }

    protected virtual DOGoogleAchievementSequence _GetSequence(string name)
    {
        // An unknown name throws KeyNotFoundException.
        return _achievements[_name2ach[name]];
    }
    #endregion

    #region Deinitialization

    public virtual void Clear()
    {}

    #endregion
}
