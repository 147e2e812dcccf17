/// <summary>
/// Item generator service
/// </summary>
public interface IDGB8UE_ItemsGeneratorItemListener : IDOListener
{
    /// <summary>
    /// When collectable enemy has been entered in screen view coordinates
    /// </summary>
    void OnActivated(DGB8UE_ItemsGeneratorItem item);

    // When collectable enemy has been left screen view coordinates
    void OnDeactivated(DGB8UE_ItemsGeneratorItem item);
}
