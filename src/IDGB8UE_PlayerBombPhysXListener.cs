using UnityEngine;

/// <summary>
/// PlayerBombPhysX listener interface
/// </summary>
public interface IDGB8UE_PlayerBombPhysXListener : IDOListener
{
    /// <summary>
    /// when stage of bomb has been changed
    /// </summary>
    void OnBombStage(DGB8UE_PlayerBombPhysX physX, int stage);
}
