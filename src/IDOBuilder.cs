using System;

/// <summary>
/// Object builder interface
/// </summary>
public interface IDOBuilder
{
    /// <summary>
    /// Start build object
    /// </summary>
    void Build();
}
