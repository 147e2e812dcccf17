/*
 * Hands out key items from a pooled GameObject factory and gives their GameObjects back to that
 * factory on Reset.
 */
using UnityEngine;
//--------------------------------------------------------------------------------------------------
public class DGB8UE_IKeysGenerator : MonoBehaviour
{
	[SerializeField] protected DOGOMemFactory _keysFactory;

	public DGB8UE_Item Generate()
	{
		// Returns null if the allocated object has no DGB8UE_IKey component.
		return _keysFactory.Allocate().GetComponent<DGB8UE_IKey>();
	}

	public void Reset(DGB8UE_Item item)
	{
		_keysFactory.Free(item.gameObject);
	}
}
