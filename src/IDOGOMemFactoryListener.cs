using UnityEngine;

/// <summary>
/// GameObject memory factory listener
/// </summary>
public interface IDOGOMemFactoryListener : IDOMemFactoryListener<GameObject>
{
}
