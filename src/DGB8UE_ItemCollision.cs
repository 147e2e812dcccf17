/*
 * Forwards solid 2D collisions with the DEFAULT layer to the item as a non-player contact;
 * collisions on any other layer are ignored.
 */
using UnityEngine;
//--------------------------------------------------------------------------------------------------
public class DGB8UE_ItemCollision : MonoBehaviour
{
	[SerializeField] protected DGB8UE_Item _item;

	protected virtual void OnCollisionEnter2D(Collision2D collision)
	{
		// The layer index is cast straight to the enum, so the enum values have to match the
		// project's layer numbers.
		var layer = (EDGB8UE_PhysXLayer)collision.gameObject.layer;
		switch (layer)
		{
			case EDGB8UE_PhysXLayer.DEFAULT: _OnDefault(); break;
		}
    }

	protected void _OnDefault()
	{
		_item.OnDefaultCollision();
	}
}
