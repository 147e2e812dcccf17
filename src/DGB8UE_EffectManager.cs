/*
 * Scene-wide access, through static i, to a pool of destroy effects; Initialize must run before i
 * is used.
 */
using UnityEngine;

public class DGB8UE_EffectManager : MonoBehaviour
{
    protected static DGB8UE_EffectManager _instance;

    [SerializeField]
    protected DOGOMemFactory _explosion;

    public static DGB8UE_EffectManager i { get { return _instance; } }

    public void Initialize()
    {
        _instance = this;

        if (!_explosion.isInit)
        {
            _explosion.Initialize(false);
        }
    }

    public DGB8UE_DestroyEffect GetDestroyEffect()
    {
        DGB8UE_DestroyEffect effect = _explosion.Allocate().GetComponent<DGB8UE_DestroyEffect>();
        // Stored so the effect's Stop can free it back to this same pool.
        effect.factory = _explosion;
        return effect;
    }
}
