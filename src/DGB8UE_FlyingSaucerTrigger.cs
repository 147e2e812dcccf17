/*
 * Forwards collisions to the saucer. A 2D collision counts as a hit when the other object's layer,
 * read as EDGB8UE_PhysXLayer, is BULLET.
 */
using UnityEngine;

public class DGB8UE_FlyingSaucerTrigger : MonoBehaviour
{
    [SerializeField]
    protected DGB8UE_FlyingSaucer _flyingSaucer;

    protected virtual void OnCollisionEnter2D(Collision2D collision)
    {
        EDGB8UE_PhysXLayer layer = (EDGB8UE_PhysXLayer)collision.gameObject.layer;

        // Collisions on any other layer are ignored.
        switch (layer)
        {
            case EDGB8UE_PhysXLayer.BULLET:
                _OnBullet();
                break;
        }
    }

    protected void _OnBullet()
    {
        _flyingSaucer.Hited();
    }
}
