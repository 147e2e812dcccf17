/*
 * Enemy built from a face part and a physics part, both registered as its listeners; a hit
 * schedules Destroy for the end of the frame, which notifies both parts.
 */
using UnityEngine;
using System.Collections;

public class DGB8UE_FlyingSaucer : DGB8UE_Enemy
{
    [SerializeField]
    protected DGB8UE_FlyingSaucerFace _face;

    [SerializeField]
    protected DGB8UE_FlyingSaucerPhysX _physX;

    public override void Initialize()
    {
        // base.Initialize runs Reset before the parts register and reset themselves.
        base.Initialize();

        _physX.Initialize(this);

        _face.Initialize(this);
    }

    public void Hited()
    {
        StartCoroutine(IEDestroy());
    }

    protected IEnumerator IEDestroy()
    {
        yield return new WaitForEndOfFrame();

        Destroy();
    }

    public override void Destroy()
    {
        base.Destroy();
    }
}
