using UnityEngine;
//------------------------------------------------------------------------------
public class DGB8UE_PlayerMobileController : DGB8UE_PlayerController
{
	/// <summary>
	/// A tap (mouse button 0) makes the player jump.
	/// </summary>
	protected void Update()
	{
		if (playerControl != null && Input.GetMouseButtonDown(0)) playerControl.Jump();
	}
}
