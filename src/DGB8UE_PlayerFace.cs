/*
 * Draws the player: the body sprite follows the player's config, and the propeller renderer is
 * shown while the player is alive. It subscribes to the player in Initialize, then refreshes the
 * body when the player is hit, and on death hides the propeller and shows the dead sprite.
 */
using UnityEngine;
//------------------------------------------------------------------------------
public class DGB8UE_PlayerFace : MonoBehaviour, IDGB8UE_PlayerListener
{
	[SerializeField] protected SpriteRenderer _body;
	[SerializeField] protected SpriteRenderer _propeller;

	public DGB8UE_Player player { get; protected set; } 

	public Sprite body { 
		get { return _body.sprite; } 
		set { _body.sprite = value; }
	}

	public Sprite propeller { 
		get { return _propeller.sprite; } 
		set { _propeller.sprite = value; }
	}

	public void Initialize(DGB8UE_Player __player)
	{
        player = __player;
		player.listener.Add(this, true);
		// Reset runs after subscribing so the starting sprite matches the config.
		Reset();
	}

	public void Reset()
	{
		// Reset shows the propeller again, undoing the Hide that OnDead applies.
		DOExtentionComponent.Show(_propeller);
		UpdateSprite();
	}

	#region IDGB8UE_PlayerListener - Shooted
	public void OnShooted(DGB8UE_Player player)
	{
        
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
		// No refresh happens while the config's hp is 0.
		if (player.config.hp != 0) UpdateSprite();
	}
	#endregion

	#region IDGB8UE_PlayerListener - Dead
	public void OnDead(DGB8UE_Player __player)
	{
		// The propeller is hidden and the body is swapped in the same call, so the dead state
		// needs no further update.
		DOExtentionComponent.Hide(_propeller);
		body = player.config.deadSprite;
	}
	#endregion

	public void UpdateSprite()
	{
		body = player.config.GetSprite();
	}

	public void Clear()
	{
        
	}

}
