/*
 * Forwards player events to the registered player listeners. Each method calls RemoveNullListener,
 * then repeats the call on every listener in _list. DGB8UE_Game registers itself here in its
 * Initialize and turns OnDead into its own OnDeath.
 */
using UnityEngine;
//------------------------------------------------------------------------------
public class DGB8UE_PlayerObserved : DOObserved<IDGB8UE_PlayerListener>,
									 IDGB8UE_PlayerListener
{
	public void OnJump(DGB8UE_Player player)
	{
		RemoveNullListener();
		foreach (IDGB8UE_PlayerListener listener in _list)
			listener.OnJump(player);
	}

	public void OnHited(DGB8UE_Player player)
	{
		RemoveNullListener();
		foreach (IDGB8UE_PlayerListener listener in _list)
			listener.OnHited(player);
	}

	public void OnDead(DGB8UE_Player player)
	{
		RemoveNullListener();
		foreach (IDGB8UE_PlayerListener listener in _list)
			listener.OnDead(player);
	}

	public void OnShooted(DGB8UE_Player player)
	{
		RemoveNullListener();
		foreach (IDGB8UE_PlayerListener listener in _list)
			listener.OnShooted(player);
	}
}
