using UnityEngine;
//------------------------------------------------------------------------------
[System.Serializable]
public class DGB8UE_PlayerConfig
{
	/// <summary>
	/// The equipped plane, set by the planes menu.
	/// </summary>
	public DGB8UE_PlaneConfig planeConfig;
	public int hp;

	public Sprite deadSprite { get { return planeConfig.deadSprite; } }

	/// <summary>
	/// The plane's sprite for the current hp.
	/// </summary>
	public Sprite GetSprite()
	{
		return planeConfig.GetSprite(hp);
	}

	/// <summary>
	/// Back to the plane's full hp.
	/// </summary>
	public void Reset()
	{
		hp = planeConfig.hp;
	}
}
