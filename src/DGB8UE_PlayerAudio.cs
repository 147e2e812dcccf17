/*
 * Plays the player's sounds in response to player events. After Initialize registers it with the
 * player, the propeller loops its idle clip, each shot plays on the weapon source, and death or
 * Clear stops both sources.
 */
using UnityEngine;
//------------------------------------------------------------------------------
public class DGB8UE_PlayerAudio : MonoBehaviour, IDGB8UE_PlayerListener
{
	[SerializeField] protected DOAudioPlayer _propeller;
	[SerializeField] protected DOAudioPlayer _weapon;

	public DGB8UE_Player player { get; protected set; } 

	public void Initialize(DGB8UE_Player __player)
	{
        player = __player;
		// The player has to be non-null, because subscribing happens right away.
		player.listener.Add(this, true);
		_InitializePropeller();
		_InitializeWeapon();
    }

	protected void _InitializeWeapon()
	{
		// The isInit check skips audio players that are already set up.
		if (!_weapon.isInit) _weapon.Initialize();
	}

	protected void _InitializePropeller()
	{
		if (!_propeller.isInit) _propeller.Initialize();
		// loop is set before PlayAudio so the idle clip repeats until StopPlaying is called.
		_propeller.audioSource.loop = true;
		_propeller.PlayAudio("Idle", false);
	}

	#region IDGB8UE_PlayerListener - Shooted
	public void OnShooted(DGB8UE_Player player)
	{
		// The weapon source is used only for shots, so stopping it never cuts the propeller loop.
		_weapon.PlayAudio("Shot", false);
	}
    #endregion

	#region IDGB8UE_PlayerListener - Jumped
	public void OnJump(DGB8UE_Player __player)
	{
		
	}
	#endregion

	#region IDGB8UE_PlayerListener - Hited
	public void OnHited(DGB8UE_Player __player)
	{
        
	}
	#endregion

	#region IDGB8UE_PlayerListener - Dead
	public void OnDead(DGB8UE_Player __player)
	{
		// Stopping both sources on death silences the propeller loop, which would otherwise keep
		// playing.
		StopAll();
	}
	#endregion

    public void StopAll()
	{
		_weapon.StopPlaying();
		_propeller.StopPlaying();
	}

	public void Clear()
	{
		StopAll();
	}
}
