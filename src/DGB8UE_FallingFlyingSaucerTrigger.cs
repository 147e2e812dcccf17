/*
 * Relays trigger contacts to the linked saucer: a collider on the DEFAULT layer starts its fall,
 * and any other layer is ignored.
 */
using UnityEngine;

public class DGB8UE_FallingFlyingSaucerTrigger : MonoBehaviour {
    
    [SerializeField]
    protected DGB8UE_FallingFlyingSaucer _flyingSaucer = null;

    protected virtual void OnTriggerEnter2D(Collider2D collider)
    {
        switch ((EDGB8UE_PhysXLayer)collider.gameObject.layer)
        {
            case EDGB8UE_PhysXLayer.DEFAULT:
                {
                    _OnDefault();
                }
                break;
            default:
                {
                }
                break;
        }
    }

    protected void _OnDefault()
    {
        _flyingSaucer.Falling();
    }
}
