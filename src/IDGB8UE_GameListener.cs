/// <summary>
/// Game service listener
/// </summary>
public interface IDGB8UE_GameListener : IDOListener
{
    /// <summary>
    /// when game pause button was pushed
    /// </summary>
    /// <param name="game">Current game instance</param>
    /// <param name="isPause"></param>
    void OnPause(DGB8UE_Game game, bool isPause);

    /// <summary>
    /// Game overed event
    /// </summary>
    /// <param name="game">Current game instance</param>
    void OnGameOver(DGB8UE_Game game);

    /// <summary>
    /// When player is dead
    /// </summary>
    /// <param name="game">Current game instance</param>
    void OnDeath(DGB8UE_Game game);
}
