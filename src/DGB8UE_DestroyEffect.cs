/*
 * Explosion effect that plays its "Destroy" animation and sound; _OnDestroyEnd ends it through
 * Stop, freeing it back to its pool.
 */
using UnityEngine;

public class DGB8UE_DestroyEffect : DGB8UE_Effect
{
    [ContextMenu("Play")]
    public override void Play()
    {
        base.Play();

        _animator.Play("Destroy");

        _audio.PlayAudio("Destroy", false);
    }

    protected void _OnDestroyEnd()
    {
        Stop();
    }

    public override void Stop()
    {
        base.Stop();
    }
}
