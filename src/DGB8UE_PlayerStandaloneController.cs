using UnityEngine;
//------------------------------------------------------------------------------
public class DGB8UE_PlayerStandaloneController : DGB8UE_PlayerController
{
	/// <summary>
	/// The Space key makes the player jump.
	/// </summary>
	protected void Update()
	{
		if (playerControl != null && Input.GetKeyDown(KeyCode.Space)) playerControl.Jump();
	}
}
