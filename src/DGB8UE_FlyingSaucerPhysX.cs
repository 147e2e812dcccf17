/*
 * Physics part of a saucer: moves its colliders' GameObjects to layer 9 on Reset and to layer 12
 * once the saucer is destroyed.
 */
using UnityEngine;

public class DGB8UE_FlyingSaucerPhysX : MonoBehaviour, IDGB8UE_FlyingSaucerListener
{
    [SerializeField]
    protected Collider2D[] _colliders;

    public DGB8UE_FlyingSaucer flyingSaucer { get; protected set; }

    public void Initialize(DGB8UE_FlyingSaucer __flyingSaucer)
    {
        flyingSaucer = __flyingSaucer;

        flyingSaucer.listeners.Add(this, true);

        Reset();
    }

    public void Reset()
    {
        SetLayer(9);
    }

    public void OnEnemyDestroyed(DGB8UE_Enemy enemy)
    {
        SetLayer(12);
    }

    public void SetLayer(int layer)
    {
        // Layer belongs to the GameObject, so everything on each collider's object changes layer.
        for (int i = 0; i < _colliders.Length; ++i)
        {
            _colliders[i].gameObject.layer = layer;
        }
    }
}
