using UnityEngine;
//--------------------------------------------------------------------------------------------------
public class DGB8UE_BackgroundGenerator : DOLineLoopedMotionGenerateArea
{
}
