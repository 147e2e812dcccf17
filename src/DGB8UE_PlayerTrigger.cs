/*
 * Passes the player's solid collisions on: the ENEMY layer counts as a hit, GROUND as a fall, and
 * other layers are ignored.
 */
using UnityEngine;
//------------------------------------------------------------------------------
public class DGB8UE_PlayerTrigger : MonoBehaviour
{
	[SerializeField] protected DGB8UE_Player _player;

	protected virtual void OnCollisionEnter2D(Collision2D collision)
	{
		// The layer number is cast straight to the enum, so the enum has to match the project's
		// layer numbers.
		var layer = (EDGB8UE_PhysXLayer)collision.gameObject.layer;
		switch (layer)
		{
            case EDGB8UE_PhysXLayer.ENEMY: _OnEnemy(); break;
			case EDGB8UE_PhysXLayer.GROUND: _OnGround(); break;
		}
	}

	protected void _OnEnemy()
	{
		_player.Hited();
	}

	protected void _OnGround()
	{
		_player.Falled();
	}
}
