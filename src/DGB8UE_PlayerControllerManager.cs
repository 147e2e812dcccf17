/*
 * Sets up the player's input controller and turns jump requests into a player jump with a fixed
 * power. Initialize shows and initializes only the mobile controller. initState decides whether
 * that happens in Awake, in Start, or is left to the caller.
 */
using UnityEngine;
//------------------------------------------------------------------------------
public class DGB8UE_PlayerControllerManager : MonoBehaviour
{
	[SerializeField] protected DGB8UE_Player _player;
	[SerializeField] protected DGB8UE_PlayerStandaloneController _standalone;
	[SerializeField] protected DGB8UE_PlayerMobileController _mobile;
	public EDOInitState initState;

	[Header("Parameters")]
	[SerializeField] protected float _jumpPower = 0.5f;

	protected void Awake()
	{
		if (initState == EDOInitState.AWAKE) Initialize();
	}

	protected void Start()
	{
		if (initState == EDOInitState.START) Initialize();
	}

	public void Initialize()
	{
		_InitializeMobile();
	}

	protected void _InitializeMobile()
	{
		// The controller is made visible before it is handed this manager.
		DOExtentionComponent.Show(_mobile);
		_mobile.Initialize(this);
	}

	protected void _InitializeStandalone()
	{
		DOExtentionComponent.Show(_standalone);
		_standalone.Initialize(this);
	}

	public void Jump()
	{
		// _jumpPower, 0.5 by default, reaches the player unchanged on every call.
		_player.Jump(_jumpPower);
	}
}
