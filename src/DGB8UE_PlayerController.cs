/*
 * A base input controller that keeps the DGB8UE_PlayerControllerManager it is given in Initialize,
 * which subclasses can override.
 */
using UnityEngine;
//------------------------------------------------------------------------------
public class DGB8UE_PlayerController : MonoBehaviour,
									   IDGB8UE_PlayerController
{
	public DGB8UE_PlayerControllerManager playerControl { get; protected set; }

	public virtual void Initialize(DGB8UE_PlayerControllerManager __playerControl)
	{
		playerControl = __playerControl;
	}
}
