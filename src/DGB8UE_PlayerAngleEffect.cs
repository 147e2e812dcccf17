/*
 * Tilts the player's body on each physics step according to its vertical speed.
 */
using UnityEngine;
//------------------------------------------------------------------------------
public class DGB8UE_PlayerAngleEffect : MonoBehaviour
{
	[SerializeField] protected Rigidbody2D _rb2d;
	[SerializeField] protected float _minAngle = -15.0f;
	[SerializeField] protected float _maxAngle = 15.0f;
	[SerializeField] protected float _minVelocity = -4.0f;
	[SerializeField] protected float _maxVelocity = 4.0f;

	protected virtual void FixedUpdate()
	{
		_UpdateAngle();
	}

	protected void _UpdateAngle()
	{
		// A linear map with a clamp: with the defaults, velocity 2 gives k = 6/8 = 0.75 and an
		// angle of 0.75 * 30 - 15 = 7.5 degrees; -4 or below gives -15, and 4 or above gives 15.
		var k = (_rb2d.velocity.y - _minVelocity) / (_maxVelocity - _minVelocity);
		if (k <= 0.0f) k = 0.0f;
		if (k >= 1.0f) k = 1.0f;
		var angle = k * (_maxAngle - _minAngle) + _minAngle;
		// MoveRotation is called from FixedUpdate, so the rotation goes through the rigidbody and
		// not the transform.
		_rb2d.MoveRotation(angle);
	}
}
