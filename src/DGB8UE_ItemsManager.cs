/*
 * Keeps the player's persisted coin and key totals and reacts to items from the watched factories.
 * Each allocated item gets this manager as a listener. A player pickup is routed by item type to
 * the coin or key manager, which adds the denomination and saves, and then this manager's own
 * listeners are told. The totals can be read as a DGB8UE_StorePrice and reduced through
 * BuySomething.
 */
using UnityEngine;
//--------------------------------------------------------------------------------------------------
public class DGB8UE_ItemsManager : MonoBehaviour,
								   IDGB8UE_ItemListener,
								   IDOGOMemFactoryListener
{
	[SerializeField] protected DOGOMemFactory[] _itemsFactories;
	[Header("Managers")]
	[SerializeField] protected DGB8UE_IKeysManager _keysManager;
	[SerializeField] protected DGB8UE_ICoinsManager _coinsManager;

	/// <summary>
	/// Each read builds a new snapshot, so later changes to the totals don't alter a value that was
	/// already taken.
	/// </summary>
	public DGB8UE_StorePrice storePrice { get { return GetStorePrice(); } }
	public int coins { 
		get { return _coinsManager.number; }
		// The setter goes through the manager, so every assignment is saved to its registry.
		protected set { _coinsManager.number = value; }
	}
	public int keys { 
		get { return _keysManager.number; }
		protected set { _keysManager.number = value; }
	}

	protected DGB8UE_ItemsManagerObserved _listeners = new DGB8UE_ItemsManagerObserved();
	public DGB8UE_ItemsManagerObserved listeners { get { return _listeners; } }

	public void Initialize()
	{
		_ListenFactories();
		// This runs before the managers load, and only while useRestorePointOnInitialize is set.
		if (useRestorePointOnInitialize) _BackupToRestorePoint();
		_InitializeKeysManager();
		_InitializeCoinsManager();
	}

	protected void _ListenFactories()
	{
		for (int i = 0; i < _itemsFactories.Length; ++i)
			_itemsFactories[i].listeners.Add(this, true);
	}

	protected void _InitializeKeysManager()
	{
		_keysManager.Initialize();
	}

	protected void _InitializeCoinsManager()
	{
		_coinsManager.Initialize();
	}

	public bool useRestorePointOnInitialize { get; set; }

	protected void _BackupToRestorePoint()
	{
        // Clearing the flag makes later Initialize calls skip this step.
        useRestorePointOnInitialize = false;
	}

	public void CreateRestorePoint()
	{
        
	}

	public DGB8UE_StorePrice GetStorePrice()
	{
		return new DGB8UE_StorePrice() { coins = coins, keys = keys };
	}

	public void BuySomething(DGB8UE_StorePrice price)
	{
		// Each line reads and saves on its own; with 30 coins and a price of 10 coins, coins
		// becomes 20.
		coins -= price.coins;
		keys  -= price.keys;
	}

	#region IDOMemFactoryListener - Instance allocated
	public void OnInstanceAllocated(DOMemFactory<GameObject> factory, GameObject inst)
	{
		// Every object from these factories is expected to carry a DGB8UE_Item; without one,
		// GetComponent returns null and this line throws.
		inst.GetComponent<DGB8UE_Item>().listeners.Add(this, true);
	}
	#endregion

	#region IDGB8UE_ItemListener - Picked up Item
	/// <summary>
	/// Only player pickups add to the totals and are told to the listeners; other contacts just
	/// remove the item.
	/// </summary>
	public void OnPickedUp(DGB8UE_Item item, bool isPlayer)
	{
		if (isPlayer) { AddItem(item); _listeners.OnItemPickedUp(this); }
	}
	#endregion

	public void AddItem(DGB8UE_Item item)
	{
		// Types other than COIN and KEY are not counted.
		switch (item.type)
		{
			case EDGB8UE_ItemType.COIN:
				_coinsManager.AddItem(item);
				break;
			case EDGB8UE_ItemType.KEY:
				_keysManager.AddItem(item);
				break;
		}
	}

	public void Clear()
	{
		
	}

	public void ClearListener()
	{
		_listeners.Clear();
	}
}
