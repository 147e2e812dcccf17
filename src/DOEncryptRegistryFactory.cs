/*
 * Removes this component in Awake and leaves its GameObject in place.
 */
using UnityEngine;

public class DOEncryptRegistryFactory : MonoBehaviour
{
    private void Awake()
    {
        Destroy(this);
    }
}
