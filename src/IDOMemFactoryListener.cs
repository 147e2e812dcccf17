using System;
using UnityEngine;

/// <summary>
/// Memory factory listener
/// </summary>
public interface IDOMemFactoryListener<T> : IDOListener
    where T : UnityEngine.Object
{
    /// <summary>
    /// When new instance has been allocated
    /// </summary>
    void OnInstanceAllocated(DOMemFactory<T> factory, T inst);
}
