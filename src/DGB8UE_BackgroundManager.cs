/*
 * Builds each background piece from a randomly chosen factory and records that factory on the
 * checker it returns.
 */
using UnityEngine;
//--------------------------------------------------------------------------------------------------
public class DGB8UE_BackgroundManager : DOLineLoopedMotion
{
	public override DOLineLoopedMotionChecker CreateChecker()
	{
		var factory = GetRandomFactory(); 
		var chker = factory.Allocate().GetAdd<DGB8UE_BackgroundChecker>();
		chker.factory = factory;
		return chker; 
	}
}
