/*
 * Tells each registered listener that the items manager counted a player pickup, and passes the
 * manager along so the totals can be read.
 */
using UnityEngine;
//--------------------------------------------------------------------------------------------------
public class DGB8UE_ItemsManagerObserved : DOObserved<IDGB8UE_ItemsManagerListener>,
										   IDGB8UE_ItemsManagerListener
{
	public void OnItemPickedUp(DGB8UE_ItemsManager itemsManager)
	{
		RemoveNullListener();
		foreach (IDGB8UE_ItemsManagerListener listener in _list)
			listener.OnItemPickedUp(itemsManager);
	}
}
