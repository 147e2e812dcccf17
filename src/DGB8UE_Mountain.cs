/*
 * Mountain background piece whose _next marks a point for the following piece.
 */
using UnityEngine;

public class DGB8UE_Mountain : DGB8UE_BackgroundChecker
{
    [SerializeField]
    protected Transform _next;

    public Transform next { get { return _next; } }
}
