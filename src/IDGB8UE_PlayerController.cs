/// <summary>
/// Control
/// </summary>
public interface IDGB8UE_PlayerController
{
    DGB8UE_PlayerControllerManager playerControl { get; }

    /// <summary>
    /// Implementers receive a controller manager when they are initialized.
    /// </summary>
    void Initialize(DGB8UE_PlayerControllerManager __playerControl);
}
