/*
 * Turns trigger contacts into pickups: the PLAYER layer counts as a player pickup, DEFAULT as a
 * plain removal, and any other layer does nothing.
 */
using UnityEngine;
//--------------------------------------------------------------------------------------------------
public class DGB8UE_ItemTrigger : MonoBehaviour
{
	[SerializeField] protected DGB8UE_Item _item;

	protected virtual void OnTriggerEnter2D(Collider2D collider)
	{
		// This is the same cast the collision handler uses, and it relies on the enum values
		// matching the layer numbers.
		var layer = (EDGB8UE_PhysXLayer)collider.gameObject.layer;
		switch (layer)
		{
			case EDGB8UE_PhysXLayer.PLAYER: _OnPlayer(); break;
			case EDGB8UE_PhysXLayer.DEFAULT: _OnDefault(); break;
		}
	}

	protected void _OnPlayer()
	{
		_item.OnPlayerCollision();
	}

	protected void _OnDefault()
	{
		_item.OnDefaultCollision();
	}
}
