/*
 * Broadcasts the activation and deactivation of a generation point to each registered listener. It
 * also implements the listener interface so it can be passed wherever a listener is expected.
 */
using UnityEngine;
//--------------------------------------------------------------------------------------------------
public class DGB8UE_ItemsGeneratorItemObserved : DOObserved<IDGB8UE_ItemsGeneratorItemListener>,
												 IDGB8UE_ItemsGeneratorItemListener
{
	public void OnActivated(DGB8UE_ItemsGeneratorItem item)
	{
		RemoveNullListener();
		foreach (IDGB8UE_ItemsGeneratorItemListener listener in _list)
			listener.OnActivated(item);
	}

	public void OnDeactivated(DGB8UE_ItemsGeneratorItem item)
	{
		RemoveNullListener();
		foreach (IDGB8UE_ItemsGeneratorItemListener listener in _list)
			listener.OnDeactivated(item);
	}
}
