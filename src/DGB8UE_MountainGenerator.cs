/*
 * Places mountains end to end: the base generator positions the first one, and each later one
 * starts at the next point of the mountain placed before it.
 */
using UnityEngine;
//--------------------------------------------------------------------------------------------------
public class DGB8UE_MountainGenerator : DGB8UE_BackgroundGenerator
{
	[SerializeField] protected DGB8UE_Mountain _last;

	public override void GeneratePosition(DOLineLoopedMotionChecker checker)
	{
		// The cast throws InvalidCastException if the checker is not a DGB8UE_Mountain.
		var mountain = (DGB8UE_Mountain)checker;
		if (_last == null) base.GeneratePosition(checker);
		else mountain.transform.position =  _last.next.position;
		// A _last set in the inspector makes the chain continue from that mountain.
		_last = mountain;
	}
}
