/*
 * Lays grass pieces end to end: the first uses the base placement, and each later one goes at the
 * previous piece's next point.
 */
using UnityEngine;

public class DGB8UE_GrassGenerator : DGB8UE_BackgroundGenerator
{
    [SerializeField]
    protected DGB8UE_Grass _last;

    public override void GeneratePosition(DOLineLoopedMotionChecker checker)
    {
        DGB8UE_Grass grass = (DGB8UE_Grass)checker;

        if (_last == null)
        {
            base.GeneratePosition(checker);
        }
        else
        {
            grass.transform.position = _last.next.position;
        }

        _last = grass;
    }
}
