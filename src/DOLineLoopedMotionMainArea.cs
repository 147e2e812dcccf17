/*
 * Holds its owner and an init flag; the owner's IsValidPosition tests items against this area
 * through IsHere.
 */
using UnityEngine;

public class DOLineLoopedMotionMainArea : DONCArea2D
{
	public bool         isInit { get; protected set; }
	public DOLineLoopedMotion llm  { get; protected set; }

	public virtual void Initialize(DOLineLoopedMotion __llm)
	{
		llm = __llm;
		isInit = true;
	}

	public virtual void Clear()
	{
		isInit = false;
	}
}
