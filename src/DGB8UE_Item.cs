/*
 * Ties an item's physics and visual parts to a list of observers. A collision reports a pickup,
 * flagged by whether the player touched the item, and the registered listeners react; the
 * generator and the items manager register themselves here. Initialize and Clear are forwarded to
 * both parts, which shows and hides the face.
 */
using UnityEngine;
//--------------------------------------------------------------------------------------------------
public class DGB8UE_Item : MonoBehaviour
{
	[SerializeField] protected DGB8UE_ItemPhysX _physX;
	[SerializeField] protected DGB8UE_ItemFace _face;
	[SerializeField] protected EDGB8UE_ItemType _type;

	protected DGB8UE_ItemObserved _listeners = new DGB8UE_ItemObserved();
	public DGB8UE_ItemObserved listeners { get { return _listeners; } }

	public EDGB8UE_ItemType type { get { return _type; } }

	public void Initialize()
	{
		_physX.Initialize();
		_face.Initialize();
	}

	public void OnPlayerCollision()
	{
		// true marks a player pickup, and that is the only kind the items manager counts.
		PickedUp(true);
	}

	public void OnDefaultCollision()
	{
		PickedUp(false);
	}

	public void PickedUp(bool isPlayer)
	{
		_listeners.OnPickedUp(this, isPlayer);
	}

	public void MoveToLocal(Vector3 pos)
	{
		// Only x and y are applied; the physics part keeps z.
		_physX.MoveToLocal(pos);
	}

	public void SetSpeedCoef(Vector3 __speed)
	{
		_physX.SetSpeedCoef(__speed);
	}

	public void Clear()
	{
		_face.Clear();
		_physX.Clear();
	}

	public void ClearListeners()
	{
		_listeners.Clear();
	}
}
