/*
 * An asset that describes one plane type: its hit points, the sprites for its damage states, its
 * store price and its name.
 */
using UnityEngine;
//------------------------------------------------------------------------------
public class DGB8UE_PlaneConfig : ScriptableObject
{
	[Header("Game config")]
	public EDGB8UE_PlaneType type;
	public int hp;
	public Sprite[] hpSprites;
	public Sprite deadSprite;
	[Header("Store config")]
	public DGB8UE_StorePrice storePrice;
	public string planeName = "Plane";

	public Sprite GetSprite(int __hp)
	{
		// The index is hp minus one, capped at the last sprite: with 3 sprites, hp 2 gives index 1
		// and hp 5 gives index 2; hp has to be at least 1.
		return hpSprites[Mathf.Min(__hp - 1, hpSprites.Length - 1)];
	}

	public Sprite GetLastHpSprite()
	{
		return hpSprites[hpSprites.Length - 1];
	}
}
