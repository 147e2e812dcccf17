/// <summary>
/// Item service interface
/// </summary>
public interface IDGB8UE_ItemListener : IDOListener
{
    /// <summary>
    /// When any item was picked up
    /// </summary>
    void OnPickedUp(DGB8UE_Item coin, bool isPlayer);
}
