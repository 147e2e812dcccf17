/*
 * Drives the player's rigidbody and switches the physics layer of the body and its colliders:
 * _LayerDefault on Reset, and _LayerPlayerOverlap once the player dies. Jump replaces the velocity
 * outright.
 */
using UnityEngine;
//------------------------------------------------------------------------------
public class DGB8UE_PlayerPhysX : MonoBehaviour,
								  IDGB8UE_PlayerListener
{
	protected const int _LayerDefault = 8;
	protected const int _LayerPlayerOverlap = 15;

	[SerializeField] protected Rigidbody2D _rb2d;
	[SerializeField] protected Collider2D[] _colliders;

	public Rigidbody2D rb2d { get { return _rb2d; } }

	public DGB8UE_Player player { get; protected set; }

	public void Initialize(DGB8UE_Player __player)
	{
        player = __player;
		player.listener.Add(this, true);
		// Reset runs after subscribing, so the player starts on _LayerDefault.
		Reset();
    }

	public void Reset()
	{
		SetLayer(_LayerDefault);
	}

	public void Jump(float power)
	{
		// Both axes are overwritten: falling at (0, -3) with power 0.5 gives (0, 0.5), so every
		// jump gives the same upward speed no matter what the player was doing before.
		_rb2d.velocity = new Vector2(0.0f, power);
	}

	#region IDGB8UE_PlayerListener - Shooted
	public void OnShooted(DGB8UE_Player player)
	{
        
	}
	#endregion

	#region IDGB8UE_PlayerListener - Jumped
	public void OnJump(DGB8UE_Player __player)
	{
		
	}
	#endregion

	#region IDGB8UE_PlayerListener - Hited
	public void OnHited(DGB8UE_Player __player)
	{
		
	}
	#endregion

	#region IDGB8UE_PlayerListener - Dead
	public void OnDead(DGB8UE_Player __player)
	{
		// The layer change on death is undone only by Reset.
		SetLayer(_LayerPlayerOverlap);
	}
	#endregion

	public void SetLayer(int layer)
	{
		_rb2d.gameObject.layer = layer;
		// Each collider's own object is set as well, because colliders may sit on child objects
		// that have their own layer.
		for (int i = 0; i < _colliders.Length; ++i)
			_colliders[i].gameObject.layer = layer;
	}

	public void Clear()
	{
        
	}
}
