/*
 * Adds the denomination of a picked-up coin to the persisted coin count.
 */
using UnityEngine;
//--------------------------------------------------------------------------------------------------
public class DGB8UE_ICoinsManager : DGB8UE_BasicItemManager
{
	public override void AddItem(DGB8UE_Item item)
	{
		base.AddItem(item);
		// The cast throws InvalidCastException for a non-coin item; += reads through the lazy
		// getter and then saves, so 12 plus a 5 coin stores 17.
		number += ((DGB8UE_ICoin)item).denomination;
	}
}
