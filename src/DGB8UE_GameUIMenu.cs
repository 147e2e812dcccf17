/*
 * Switches the in-game menu panels in response to game events. Initialize stores the parent UI,
 * registers with the game's listeners and hides both panels. After that, a pause event shows or
 * hides the pause panel, and game over shows the game-over panel. Each Activate call hands this
 * menu to the panel, which it later uses to reach ui.game.
 */
using UnityEngine;
using UnityEngine.UI;

using DOVE.Unity;

public class DGB8UE_GameUIMenu : MonoBehaviour, IDGB8UE_GameListener
{
    [SerializeField]
    protected DGB8UE_GameUIPausePanel _pausePanel = null;

    [SerializeField]
    protected DGB8UE_GameUIGameOverPanel _gameOverPanel = null;

    public DGB8UE_GameUI ui { get; protected set; }

    public void Initialize(DGB8UE_GameUI __ui)
    {
        ui = __ui;
        ui.game.listeners.Add(this, true);
        Reset();
    }

    public void Reset()
    {
        _pausePanel.Hide();
        _gameOverPanel.Hide();
    }

    public void OnPause(DGB8UE_Game game, bool isPause)
    {
        if (isPause)
        {
            _pausePanel.Activate(this);
        }
        else
        {
            _pausePanel.Deactivate();
        }
    }

    public void OnGameOver(DGB8UE_Game game)
    {
        _gameOverPanel.Activate(this);
    }

    public void OnDeath(DGB8UE_Game game) {
    }

    public void Clear()
    {
    }
}
