/*
 * Visual part of a saucer. On destruction it hides the body and light sprites and spawns an
 * explosion effect attached to the saucer; Reset shows the sprites again.
 */
using UnityEngine;

public class DGB8UE_FlyingSaucerFace : MonoBehaviour, IDGB8UE_FlyingSaucerListener
{
    [SerializeField]
    protected Animator _animator;

    [SerializeField]
    protected SpriteRenderer _body;

    [SerializeField]
    protected SpriteRenderer _light;

    public DGB8UE_FlyingSaucer flyingSaucer { get; protected set; }

    public void Initialize(DGB8UE_FlyingSaucer __flyingSaucer)
    {
        flyingSaucer = __flyingSaucer;

        flyingSaucer.listeners.Add(this, true);

        // A random playback speed between 0.4 and 1.0 keeps saucers from animating in step.
        _animator.speed = Random.Range(0.4f, 1.0f);

        Reset();
    }

    public void Reset()
    {
        DOExtentionComponent.Show(_body);
        DOExtentionComponent.Show(_light);
    }

    public void OnEnemyDestroyed(DGB8UE_Enemy enemy)
    {
        DOExtentionComponent.Hide(_body);
        DOExtentionComponent.Hide(_light);

        // Needs DGB8UE_EffectManager.Initialize to have run; otherwise i is null.
        DGB8UE_DestroyEffect effect = DGB8UE_EffectManager.i.GetDestroyEffect();
        effect.transform.position = transform.position;
        effect.transform.parent = transform;
        effect.Play();
    }
}
