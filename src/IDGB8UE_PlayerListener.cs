/// <summary>
/// Player service listener
/// </summary>
public interface IDGB8UE_PlayerListener : IDOListener
{
    /// <summary>
    /// When player was jumped
    /// </summary>
    void OnJump(DGB8UE_Player player);

    /// <summary>
    /// When player was hited
    /// </summary>
    void OnHited(DGB8UE_Player player);

    /// <summary>
    /// When player was dead
    /// </summary>
    void OnDead(DGB8UE_Player player);

    /// <summary>
    /// When player was shooted
    /// </summary>
    void OnShooted(DGB8UE_Player player);
}
