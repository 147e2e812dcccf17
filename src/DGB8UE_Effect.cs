/*
 * Base for pooled effects: Play shows the object, and Stop halts audio and animation and frees the
 * object to factory.
 */
using UnityEngine;

public class DGB8UE_Effect : MonoBehaviour
{
    [SerializeField]
    protected Animator _animator;

    [SerializeField]
    protected DOAudioPlayer _audio;

    public DOGOMemFactory factory { get; set; }

    public virtual void Play()
    {
        DOExtentionComponent.Show(this);
    }

    public virtual void Stop()
    {
        _audio.StopPlaying();
        _animator.StopPlayback();

        // factory must be set before Stop, as EffectManager does when it hands out an effect.
        factory.Free(gameObject);
    }
}
