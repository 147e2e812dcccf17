/*
 * Hands out coin items from a pooled GameObject factory and gives their GameObjects back to that
 * factory on Reset.
 */
using UnityEngine;
//--------------------------------------------------------------------------------------------------
public class DGB8UE_ICoinsGenerator : MonoBehaviour
{
	[SerializeField] protected DOGOMemFactory _coinsFactory;

	public DGB8UE_Item Generate()
	{
		// Returns null if the allocated object has no DGB8UE_ICoin component.
		return _coinsFactory.Allocate().GetComponent<DGB8UE_ICoin>();
	}

	public void Reset(DGB8UE_Item item)
	{
		_coinsFactory.Free(item.gameObject);
	}
}
