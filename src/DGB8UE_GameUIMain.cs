/*
 * In-game HUD part. Initialize stores the parent UI, registers this object with the game's
 * listeners and sets up the score label. It reads ui.game, so the game must already be set, as
 * GameUI.Initialize ensures.
 */
using UnityEngine;

public class DGB8UE_GameUIMain : MonoBehaviour, IDGB8UE_GameListener
{
    [SerializeField]
    protected GameObject _pauseButton = null;

    [SerializeField]
    protected DGB8UE_GameUIKilledFS _score = null;

    public DGB8UE_GameUI ui { get; protected set; }

    public void Initialize(DGB8UE_GameUI __ui)
    {
        ui = __ui;
        ui.game.listeners.Add(this, true);
        _score.Initialize();
        Reset();
    }

    public void Reset() {
    }

    public void OnPause(DGB8UE_Game game, bool isPause) {
    }

    public void OnGameOver(DGB8UE_Game game) {
    }

    public void OnDeath(DGB8UE_Game game) {
    }

    public void Clear()
    {
    }
}
