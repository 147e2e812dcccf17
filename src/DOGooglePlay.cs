/*
 * Passes game calls on to the Play Games service, achievements and leaderboards components wired
 * in the inspector. Initialize starts the service and then builds the achievement and leaderboard
 * name maps. It must come before any update call or named UI call, because those look names up in
 * the maps. Each public call logs when debug is set, then forwards to the matching component.
 * Clear forwards teardown to all three.
 */
using UnityEngine;

public class DOGooglePlay : MonoBehaviour {

    #region Fields

    public bool debug = false;
    public bool initAtAwake = false;

    [SerializeField]
    protected DOGooglePlayService _service;
    [SerializeField]
    protected DOGoogleAchievements _achievs;
    [SerializeField]
    protected DOGoogleLeaderboards _leaders;
    [SerializeField]
    private string _googlePlayLink = string.Empty;

    #endregion

    #region Events

    protected virtual void Awake()
    {
        if (initAtAwake)
            Initialize();
    }

    #endregion

    #region Other methods

    public virtual void Initialize()
    {
        // The service is activated before the achievement and leaderboard components are set up.
        _InitializeService();
        _InitializeAchievs();
        _InitializeLeaderboards();

        Log("Initialized!");
    }

    /// <summary>
    /// Open Google play store page on current project
    /// </summary>
    public virtual void OpenGooglePlay()
    {
        // The link comes only from the inspector-serialized field.
        Application.OpenURL(_googlePlayLink);
    }
    
    #endregion

    #region Init

    protected virtual void _InitializeService()
    {
        _service.Initialize();
    }

    #endregion

    #region Achievements

    protected virtual void _InitializeAchievs()
    {
        _achievs.Initialize();
    }

    public virtual void UpdateAchievements(string name, int number)
    {
        Log("Update achievements: " + name + "; score: " + number);
        _achievs.UpdateAchievements(name, number);
    }

    public virtual void ShowAchievementsUI()
    {
        Log("Show achievements!");
        _achievs.ShowUI();
    }

    #endregion

    #region Leaderboards

    protected virtual void _InitializeLeaderboards()
    {
        _leaders.Initialize();
    }

    public virtual void UpdateLeaderboard(string name, int number)
    {
        Log("Update leaderboard: " + name + "; score: " + number);
        _leaders.UpdateLeaderboard(name, number);
    }

    public virtual void ShowLeaderboardsUI()
    {
        Log("Show leaderboards!");
        _leaders.ShowUI();    
    }

    public virtual void ShowLeaderboardsUI(string name)
    {
        Log("Show leaderboard: " + name);
        _leaders.ShowUI(name);
    }

    #endregion

    #region Debug

    public virtual void Log(object mess)
    {
        // Callers still build the message strings when debug is off; only the output is
        // suppressed.
        if(debug)
            Debug.Log("Google play: " + mess);
    }

    #endregion

    #region Scene destructing

    public virtual void Clear()
    {
        _service.Clear();
        _achievs.Clear();
        _leaders.Clear();
    }

    #endregion

}
