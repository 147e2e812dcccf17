/*
 * Runs one round and its pause, game-over and restore-point flow. Initialize sets up the effect
 * manager, store, items manager, score, environment and enemies, player and UI in that order, and
 * registers the game as a player listener. Pause and Resume switch Time.timeScale between 0 and 1
 * and report to the game listeners. The player's death is passed on as OnDeath, and GameOver
 * raises OnGameOver once per round. CreateRestorePoint snapshots the store, items manager and
 * score, and useRestorePointOnInitialize hands a flag to all three before the next Initialize.
 */
using UnityEngine;

using DOVE.Unity;

public class DGB8UE_Game : MonoBehaviour, IDGB8UE_PlayerListener
{
    [SerializeField]
    protected DGB8UE_EffectManager _effectManager = null;
    [SerializeField]
    protected DGB8UE_Environment _environment = null;
    [SerializeField]
    protected DGB8UE_ItemsManager _itemsManager = null;
    [SerializeField]
    protected DGB8UE_Store _store = null;
    [SerializeField]
    protected DGB8UE_Score _score = null;
    [SerializeField]
    protected DGB8UE_Player _player = null;
    [SerializeField]
    protected DGB8UE_GameUI _ui = null;

    protected DGB8UE_GameObserved _listeners = new DGB8UE_GameObserved();

    public DGB8UE_GameObserved listeners { get { return _listeners; } }
    public DGB8UE_Score score { get { return _score; } }
    public DGB8UE_Player player { get { return _player; } }
    public DGB8UE_ItemsManager itemsManager { get { return _itemsManager; } }
    public DGB8UE_Store store { get { return _store; } }
    public DGB8UE_MainScene mainScene { get; protected set; }
    public bool isPause { get; protected set; }
    public bool isGameOver { get; protected set; }

    /// <summary>
    /// Set goes to the store, the items manager and the score; get reads the score's flag, which
    /// its Initialize consumes.
    /// </summary>
    public bool useRestorePointOnInitialize
    {
        get { return _score.useRestorePointOnInitialize; }
        set
        {
            _store.useRestorePointOnInitialize = value;
            _itemsManager.useRestorePointOnInitialize = value;
            _score.useRestorePointOnInitialize = value;
        }
    }

    public void CreateRestorePoint()
    {
        _store.CreateRestorePoint();
        _itemsManager.CreateRestorePoint();
        _score.CreateRestorePoint();
    }

    public void Initialize(DGB8UE_MainScene __mainScene)
    {
        mainScene = __mainScene;
        this.Show();
        // A round left paused would otherwise begin with time frozen at 0.
        Time.timeScale = 1f;
        isPause = false;
        isGameOver = false;

        // The effect manager comes first, since destroyed saucers reach its pool.
        _effectManager.Initialize();
        _store.Initialize();
        _itemsManager.Initialize();
        _score.Initialize();
        _environment.Initialize();
        _environment.InitializeEnemies();
        // The game is registered before the player initializes, so a death in this round reaches
        // OnDead and game listeners get OnDeath.
        _player.listener.Add(this, true);
        _player.Initialize(this);
        _ui.Initialize(this);
    }

    public void Clear()
    {
        _environment.Clear();
        _player.Clear();
        _ui.Clear();
        // Clearing a paused round would otherwise leave time frozen for what comes next.
        Time.timeScale = 1f;
        this.Hide();
    }

    #region Flow

    public void Pause()
    {
        // The player's shot timer and the smoke puffs advance by Time.deltaTime, so they stop
        // while the scale is 0.
        Time.timeScale = 0f;
        isPause = true;
        _listeners.OnPause(this, isPause);
    }

    public void Resume()
    {
        Time.timeScale = 1f;
        isPause = false;
        _listeners.OnPause(this, isPause);
    }

    /// <summary>
    /// Ends the round; only the first call of a round raises OnGameOver.
    /// </summary>
    public void GameOver()
    {
        if (isGameOver)
        {
            return;
        }
        // The flag is set before listeners run, so a listener that calls GameOver again returns at
        // once.
        isGameOver = true;
        _listeners.OnGameOver(this);
    }

    #endregion Flow

    #region IDGB8UE_PlayerListener - Event

    public void OnJump(DGB8UE_Player player)
    {
    }

    public void OnHited(DGB8UE_Player player)
    {
    }

    /// <summary>
    /// Only OnDeath is raised here; a hit that kills does not end the round, while Player.Falled
    /// also calls GameOver itself.
    /// </summary>
    public void OnDead(DGB8UE_Player player)
    {
        _listeners.OnDeath(this);
    }

    public void OnShooted(DGB8UE_Player player)
    {
    }

    #endregion IDGB8UE_PlayerListener - Event
}
