using UnityEngine;

#region Enums

/// <summary>
/// 游戏内，存在的所有道具类型
/// </summary>
public enum EDGB8UE_ItemType
{
    /// <summary>
    /// 无
    /// </summary>
    NONE,
    /// <summary>
    /// 金币
    /// </summary>
    COIN,
    /// <summary>
    /// 钥匙
    /// </summary>
    KEY,
    // Add above
    COUNT
}	// enum EDGB8UE_ItemType

#endregion
