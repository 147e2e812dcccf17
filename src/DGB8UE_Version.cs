/*
 * Tracks first launches in PlayerPrefs, both overall and per version number 1 to 6, and checks
 * versions against an inclusive min–max range. Initialize runs from Awake when _initAtAwake is
 * set, which also happens in the editor.
 */
using UnityEngine;
using System.Collections.Generic;

[ExecuteInEditMode]
public class DGB8UE_Version : MonoBehaviour
{
    [SerializeField]
    protected EDGB8UE_Version _minVersion;

    [SerializeField]
    protected EDGB8UE_Version _maxVersion;

    [SerializeField]
    protected EDGB8UE_Version _curVersion;

    [SerializeField]
    protected string _firstRunRegName = "first_run";

    [SerializeField]
    protected bool _initAtAwake;

    public bool isFirstRun { get; protected set; }
    public EDGB8UE_Version curVersion { get { return _curVersion; } }

    protected SortedDictionary<EDGB8UE_Version, bool> _firstRun;

    /// <summary>
    /// Clamps an int into the enum: 7 or more gives NEW_VER, 0 or less gives OLD_VER, and 3 becomes
    /// (EDGB8UE_Version)3.
    /// </summary>
    public static EDGB8UE_Version ToVersion(int ver)
    {
        if (ver >= 7)
        {
            return EDGB8UE_Version.NEW_VER;
        }
        else if (ver <= 0)
        {
            return EDGB8UE_Version.OLD_VER;
        }
        else
        {
            return ((EDGB8UE_Version)ver);
        }
    }

    protected virtual void Awake()
    {
        if (_initAtAwake)
        {
            Initialize();
        }
    }

    public virtual void Initialize()
    {
        _InitializeFirstStart();
    }

    protected virtual void _InitializeFirstStart()
    {
        // The key is read before it is written, so only the first launch sees true.
        isFirstRun = !PlayerPrefs.HasKey(_firstRunRegName);
        PlayerPrefs.SetInt(_firstRunRegName, 1);

        _firstRun = new SortedDictionary<EDGB8UE_Version, bool>();

        // Uses keys "VFR_1" to "VFR_6", so only those six values become keys of _firstRun.
        for (int i = 1; i < 7; ++i)
        {
            string regName = _GetVerFirstRunName(i);

            _firstRun.Add((EDGB8UE_Version)i, !PlayerPrefs.HasKey(regName));

            PlayerPrefs.SetInt(regName, 1);
        }
    }

    protected virtual string _GetVerFirstRunName(int num)
    {
        return "VFR_" + num.ToString();
    }

    public virtual bool IsFirstRun(EDGB8UE_Version ver)
    {
        // Needs Initialize first; a version outside 1 to 6 is not a key, so the indexer throws.
        return _firstRun[ver];
    }

    public virtual bool CheckVersion(EDGB8UE_Version version)
    {
        return (version <= _maxVersion) && (version >= _minVersion);
    }

    public virtual bool CheckVersion(int version)
    {
        // Casts without ToVersion's clamping.
        return CheckVersion((EDGB8UE_Version)version);
    }
}
