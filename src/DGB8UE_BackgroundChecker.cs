/*
 * Moves a background piece in a straight line on each physics step, at a velocity that stays zero
 * until ResetSpeed derives it from the inherited _speed and _speedCoef.
 */
using UnityEngine;
//--------------------------------------------------------------------------------------------------
public class DGB8UE_BackgroundChecker : DOLineLoopedMotionChecker
{
	[SerializeField] protected Vector3 _currentSpeed = Vector3.zero;

	public override void SetWorldPosition(Vector3 __pos)
	{
		transform.position = __pos;
	}

	public override void ResetSpeed()
	{
		// The product is taken per axis, so _speed.x = -2 with _speedCoef.x = 1.5 gives -3 units
		// per second; z is left as it is.
		_currentSpeed.x = (_speed.x * _speedCoef.x);
		_currentSpeed.y = (_speed.y * _speedCoef.y);
	}

	public override Vector3 GetSpeed()
	{
		return _currentSpeed;
	}

	protected virtual void FixedUpdate()
	{
		Move(Time.fixedDeltaTime);
	}

	public void Move(float delta)
	{
		// The displacement scales with the step, so -3 units per second over a 0.02 s step moves
		// the piece -0.06.
		transform.position += (_currentSpeed * delta);
	}
}
