using UnityEngine;
//------------------------------------------------------------------------------
[RequireComponent(typeof(Rigidbody2D))]
public class DGB8UE_PlayerBombPhysX : MonoBehaviour
{
	protected Rigidbody2D _rb2d;

	public Rigidbody2D rb2d
	{
		get
		{
			if (_rb2d == null) _rb2d = GetComponent<Rigidbody2D>();
			return _rb2d;
		}
	}

	public DOGOMemFactory factory { get; protected set; }

	/// <summary>
	/// Flies on the BULLET layer at the given velocity until its first contact.
	/// </summary>
	public void Shoot(Vector2 velocity, DOGOMemFactory __factory)
	{
		factory = __factory;
		gameObject.layer = (int)EDGB8UE_PhysXLayer.BULLET;
		rb2d.velocity = velocity;
	}

	protected virtual void OnCollisionEnter2D(Collision2D collision)
	{
		_Free();
	}

	protected virtual void OnTriggerEnter2D(Collider2D collider)
	{
		_Free();
	}

	/// <summary>
	/// A second contact in the same step does nothing, since the pool ignores a free instance.
	/// </summary>
	protected void _Free()
	{
		factory.Free(gameObject);
	}
}
