/*
 * Creates each saucer checker from an object allocated by a randomly picked factory, and hands the
 * saucer its owning factory and the shared tracks factory.
 */
using UnityEngine;

public class DGB8UE_FallingFlyingSaucerManager : DOLineLoopedMotion {
    
    [Header("Falling flying saucer")]
    [SerializeField]
    protected DOGOMemFactory _tracksFactory = null;

    public override DOLineLoopedMotionChecker CreateChecker()
    {
        DOGOMemFactory factory = GetRandomFactory();
        DGB8UE_FallingFlyingSaucer fs = factory.Allocate().GetComponent<DGB8UE_FallingFlyingSaucer>();
        fs.factory = factory;
        fs.trackManager.factory = _tracksFactory;
        return fs;
    }
}
