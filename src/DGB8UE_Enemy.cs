/*
 * Base enemy with a type and a listener list; Initialize resets it, and Destroy tells every
 * listener the enemy was destroyed.
 */
using UnityEngine;

public class DGB8UE_Enemy : MonoBehaviour
{
    [SerializeField]
    protected EDGB8UE_EnemyType _type;

    public EDGB8UE_EnemyType type{ get { return _type; } }

    protected DGB8UE_EnemyObserved _listeners = new DGB8UE_EnemyObserved();

    public DGB8UE_EnemyObserved listeners { get { return _listeners; } }

    public virtual void Initialize()
    {
        Reset();
    }

    /// <summary>
    /// Empty here; Initialize calls it, so overrides run on every Initialize.
    /// </summary>
    public virtual void Reset()
    {

    }

    public virtual void Destroy()
    {
        _listeners.OnEnemyDestroyed(this);
    }
}
