/*
 * Adds the denomination of a picked-up key to the persisted key count.
 */
using UnityEngine;
//--------------------------------------------------------------------------------------------------
public class DGB8UE_IKeysManager : DGB8UE_BasicItemManager
{
	public override void AddItem(DGB8UE_Item item)
	{
		base.AddItem(item);
		// The cast throws InvalidCastException for a non-key item; += reads through the lazy
		// getter and then saves, so 3 plus a 1 key stores 4.
		number += ((DGB8UE_IKey)item).denomination;
	}
}
