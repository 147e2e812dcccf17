/// <summary>
/// Item manager service
/// </summary>
public interface IDGB8UE_ItemsManagerListener : IDOListener
{
    /// <summary>
    /// Any item in ItemsManager has been picked up
    /// </summary>
    void OnItemPickedUp(DGB8UE_ItemsManager itemsManager);
}
