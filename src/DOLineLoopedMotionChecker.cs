using UnityEngine;

/// <summary>
/// One item moved by a DOLineLoopedMotion; each frame it asks its llm to validate its position.
/// </summary>
public class DOLineLoopedMotionChecker : MonoBehaviour
{
	protected Vector3     _speed;
	protected Vector3     _speedCoef = Vector3.one;
	protected Rigidbody2D _rb2d;

	public DOLineLoopedMotion             llm     { get; set; }
	public DOLineLoopedMotionGenerateArea llmga   { get; set; }
	public DOGOMemFactory                 factory { get; set; }

	public Vector3 speedCoef { get { return _speedCoef; } set { SetSpeedCoef(value); }}

	public Rigidbody2D rb2d
	{ get { if (_rb2d == null) { _rb2d = GetComponent<Rigidbody2D>(); } return _rb2d; }}

	///////////////////////////////////////////////////////////////

	protected virtual void Update()
	{ if (llm != null) { llm.Validate(this); }}

	///////////////////////////////////////////////////////////////

	public void SetSpeed(Vector3 __speed)
	{ _speed = __speed; ResetSpeed(); }

	public void SetSpeedCoef(Vector3 __speedCoef)
	{ _speedCoef = __speedCoef; ResetSpeed(); }

	/// <summary>
	/// Velocity is the speed scaled per axis by the coefficient.
	/// </summary>
	public virtual void ResetSpeed()
	{ rb2d.velocity = Vector3.Scale(_speed, _speedCoef); }

	public virtual Vector3 GetSpeed()
	{ return rb2d.velocity; }

	public virtual void SetWorldPosition(Vector3 __pos)
	{ rb2d.position = __pos; }

	public Vector3 GetWorldPosition()
	{ return transform.position; }
}
