using UnityEngine;

public class DGB8UE_PlaneStore : MonoBehaviour
{
    /// <summary>
    /// One element per plane type: 1 owned, 0 not.
    /// </summary>
    [SerializeField]
    protected DOEncryptRegistryArray _registry = null;

    public bool isInit { get; protected set; }

    /// <summary>
    /// Loads the owned planes; the first plane type is owned from the start.
    /// </summary>
    public void Initialize()
    {
        _registry.Initialize();
        _registry.ResizeArrayTo((int)EDGB8UE_PlaneType.NUMBER);
        _registry.SetArrayElement(0, 1);
        isInit = true;
    }

    public bool IsBought(EDGB8UE_PlaneType type)
    {
        return _registry.GetArrayElement((int)type) != 0;
    }

    /// <summary>
    /// Marks the plane owned and saves at once.
    /// </summary>
    public void Buy(EDGB8UE_PlaneType type)
    {
        _registry.SetArrayElement((int)type, 1);
        _registry.Save();
    }
}
