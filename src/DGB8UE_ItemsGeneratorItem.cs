/*
 * Marks an object as a place where items can spawn and exposes its generation area; it also relays
 * its activation and deactivation to its own listeners.
 */
using UnityEngine;
//--------------------------------------------------------------------------------------------------
public class DGB8UE_ItemsGeneratorItem : MonoBehaviour
{
	[SerializeField] protected DONCArea2D _genArea;

	/// <summary>
	/// The counter is shared by every instance, so ids follow Awake order: the first instance gets
	/// 0, the second 1, and so on.
	/// </summary>
	static protected int _ID = 0;
	public int id { get; protected set; }

	public DONCArea2D genArea { get { return _genArea; } }

	protected DGB8UE_ItemsGeneratorItemObserved _listeners = new DGB8UE_ItemsGeneratorItemObserved();
	public DGB8UE_ItemsGeneratorItemObserved listeners { get { return _listeners; } }

	protected void Awake()
	{
		id = _ID++; 
	}

	protected void OnActivated(DOGOMemFactory factory)
	{
		_listeners.OnActivated(this);
	}

	protected void OnDeactivated(DOGOMemFactory factory)
	{
		_listeners.OnDeactivated(this);
	}

	public void ClearListeners()
	{
		_listeners.Clear();
	}

	public Vector3 GetRandomLocalPosition()
	{
		// The point is local to _genArea, which is why the generator parents the item to genArea
		// before placing it.
		return _genArea.GetRandomLocalPosition();
	}
}
