/*
 * A pickable coin whose denomination is added to the coin total when the player collects it.
 */
using UnityEngine;
//--------------------------------------------------------------------------------------------------
public class DGB8UE_ICoin : DGB8UE_Item
{
	[SerializeField] protected int _denomination = 1;
	public int denomination { get { return _denomination; } }

	public DGB8UE_ICoin()
	{
		// COIN is the type that the generator and the items manager switch on to route this item.
		_type = EDGB8UE_ItemType.COIN;
	}
}
