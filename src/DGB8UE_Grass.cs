/*
 * Grass background piece whose _next marks where the following piece goes.
 */
using UnityEngine;

public class DGB8UE_Grass : DGB8UE_BackgroundChecker
{
    [SerializeField]
    protected Transform _next;

    public Transform next { get { return _next; } }
}
