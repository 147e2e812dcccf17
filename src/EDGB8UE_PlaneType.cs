using UnityEngine;

#region Enums

/// <summary>
/// 三种类型的飞机
/// </summary>
public enum EDGB8UE_PlaneType
{
    /// <summary>
    /// Each STAR type sits three places after its base type. For example, R17 (1) + 3 = R17_STAR
    /// (4). Keep both groups in the same order.
    /// </summary>
    S112=0,
    R17,
    Z01,
    /// <summary>
    /// starting the list of upgraded types of planes
    /// </summary>
    S112_STAR,
    R17_STAR,
    Z01_STAR,
    /// <summary>
    /// number of plane types
    /// </summary>
    NUMBER
}	// enum EDGB8UE_PlaneType

#endregion
