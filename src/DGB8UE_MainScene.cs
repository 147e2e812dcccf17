/*
 * Top-level scene controller that waits for the app to be ready, wires the game, store manager and
 * menu, and switches between menu and game. Initialize runs from Awake or Start depending on
 * initState; with any other value, something else must call it. Menu and Game each clear the other
 * side and rebuild their own side two frames later in a coroutine, and RestartGame does this for
 * the game alone. As game and score listener, it sends each score to the Google Play "Score"
 * achievement and leaderboard. On game over it also tries an interstitial ad and passes the score
 * to app.gifriz.CheckMission.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.Advertisements;

using DOVE.Unity;

public class DGB8UE_MainScene : MonoBehaviour, IDGB8UE_ScoreListener, IDGB8UE_GameListener
{
	public EDOInitState initState;
    [SerializeField]
    protected DGB8UE_Game _game = null;
    [SerializeField]
    protected DGB8UE_Menu _menu = null;
    [SerializeField]
    protected DGB8UE_StoreManager _storeManager = null;

    public DGB8UE_App app { get; protected set; }
    public DGB8UE_Game game { get { return _game; } }
    public DGB8UE_Menu menu { get { return _menu; } }

    #region MonoBehavior

    protected void Awake()
	{
	    if (initState == EDOInitState.AWAKE)
	    {
	        Initialize();
	    }
	}

    protected void Start()
	{
	    if (initState == EDOInitState.START)
	    {
	        Initialize();
	    }
	}

    #endregion MonoBehavior

    #region Initialization

    public void Initialize()
	{
	    StartCoroutine(IEInitializing());
	}

    /// <summary>
    /// Polls once per frame until DGB8UE_App.isInit is true. app stays null until then, and every
    /// call that goes through app relies on this having finished.
    /// </summary>
    protected IEnumerator IEInitializing()
    {
        while( !DGB8UE_App.isInit ) {
            yield return null;
        }
        app = DGB8UE_App.i;

        _InitiliazeGame();
        _InitializeStoreManager();
        _InitializeMenu();

        Debug.Log("Main scene is initilized!");
	}

    protected void _InitiliazeGame()
    {
        _game.listeners.Add(this, true);
        _game.score.listeners.Add(this, true);
    }

    protected void _InitializeMenu()
    {
        // Hidden first; Menu.Initialize shows it again.
        _menu.Hide();
        _menu.Initialize(this);
    }

    protected void _InitializeStoreManager()
    {
        _storeManager.Initialize(_game);
    }

    #endregion Initialization

    #region Flow

    /// <summary>
    /// Clears the game before trying the ad, then rebuilds the menu two frames later.
    /// </summary>
    public void Menu()
	{
        _game.Clear();
        _TryToShowInterstitial();
        StartCoroutine(IEMenu());
	}

    /// <summary>
    /// Waits two frames after the clear before initializing the menu again.
    /// </summary>
    protected IEnumerator IEMenu() {
        yield return null;
        yield return null;
        _menu.Initialize(this);
    }	

    /// <summary>
    /// Clears the menu, then initializes the game two frames later; the menu is not reinitialized
    /// on this path.
    /// </summary>
    public void Game()
	{
        _menu.Clear();
        StartCoroutine(IEGame());
	}

    protected IEnumerator IEGame()
    {
        yield return null;
        yield return null;
        _game.Initialize(this);
    }

    /// <summary>
    /// Unlike Game, leaves the menu untouched and only clears and rebuilds the game.
    /// </summary>
    public void RestartGame()
    {
        _game.Clear();
        StartCoroutine(IEGame());
    }

    #endregion Flow

    #region IDGB8UE_GameListener

    public void OnPause(DGB8UE_Game game, bool isPause)
    {        
    }

    /// <summary>
    /// Runs on every game over: an ad attempt, a Google Play score update, then the mission check
    /// with the final score.
    /// </summary>
    public void OnGameOver(DGB8UE_Game game)
    {
        _TryToShowInterstitial();
        _UpdateGooglePlayScore(game.score);
        app.gifriz.CheckMission(game.score.score);
    }

    public void OnDeath(DGB8UE_Game game)
    {        
    }

    #endregion IDGB8UE_GameListener

    #region IDGB8UE_ScoreListener

    /// <summary>
    /// Each score change is pushed at once, so Google Play receives every intermediate score, not
    /// only the final one.
    /// </summary>
    public void OnScoreUpdated(DGB8UE_Score score)
    {
        _UpdateGooglePlayScore(score);
    }

    #endregion IDGB8UE_ScoreListener

    protected void _TryToShowInterstitial()
    {
        app.admob.TryToShowInterstitial();
    }

    public void ShowScoreLeaderboard()
    {
        app.googlePlay.ShowLeaderboardsUI("Score");
    }

    public void ShowAchievements()
    {
        app.googlePlay.ShowAchievementsUI();
    }

    protected void _UpdateGooglePlayScore(DGB8UE_Score __score)
    {
        app.googlePlay.UpdateAchievements("Score", __score.score);
        app.googlePlay.UpdateLeaderboard("Score", __score.score);
    }
}
