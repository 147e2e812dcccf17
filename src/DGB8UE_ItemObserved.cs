/*
 * Broadcasts an item pickup to every registered listener, and implements the listener interface
 * itself so it can be passed wherever a listener is expected.
 */
using UnityEngine;
//--------------------------------------------------------------------------------------------------
public class DGB8UE_ItemObserved : DOObserved<IDGB8UE_ItemListener>,
								   IDGB8UE_ItemListener
{
	public void OnPickedUp(DGB8UE_Item item, bool isPlayer)
	{
		RemoveNullListener();
		foreach (IDGB8UE_ItemListener listener in _list)
			listener.OnPickedUp(item, isPlayer);
	}
}
