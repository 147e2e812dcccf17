using System;

/// <summary>
/// Type of stage which started before Initialize function call
/// </summary>
public enum EDOInitState
{
    /// <summary>
    /// Serialized by position. Add new stages at the end.
    /// </summary>
    NONE,
    AWAKE,
    START,
    ON_ENABLE
}
