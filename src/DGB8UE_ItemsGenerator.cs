/*
 * Spawns coins and keys at points inside generation areas as enemies are destroyed. Each destroyed
 * enemy adds the units for its type to _currentUPG. When an enemy factory allocates an object that
 * carries a DGB8UE_ItemsGeneratorItem and the total has reached unitsPerGenerate, one item is
 * placed in that object's area and the total returns to zero. Spawned items are tracked in _items
 * and go back to their pool when they are picked up or cleared. Initialize has to run before any
 * allocation, because it loads the unit table and subscribes to the factories.
 */
using UnityEngine;
using System.Collections.Generic;
//--------------------------------------------------------------------------------------------------
public class DGB8UE_ItemsGenerator : MonoBehaviour,
									 IDGB8UE_EnemyListener,
									 IDGB8UE_ItemListener,
									 IDOGOMemFactoryListener
{
	public bool debug;
	[SerializeField] protected DGB8UE_ItemsGeneratorInfo _info;
	[SerializeField] protected DOGOMemFactory[] _enemyFactories;

	[Header("Generators")]
	[SerializeField] protected DGB8UE_ICoinsGenerator _coinsGenerator;
	[SerializeField] protected DGB8UE_IKeysGenerator _keysGenerator;

	/// <summary>
	/// Units gathered since the last spawn, compared against _info.unitsPerGenerate.
	/// </summary>
	protected int _currentUPG;
	[SerializeField] protected HashSet<DGB8UE_Item> _items = new HashSet<DGB8UE_Item>();

	/// <summary>
	/// Item types are handed out in turn: COIN, then KEY, wrapping at COUNT.
	/// </summary>
	protected EDGB8UE_ItemType __currentItemType = EDGB8UE_ItemType.COIN;

	public void Initialize()
	{
		Reset();
		_InitializeInfo();
		_ListenEnemyFactory();
	}

	public void Reset()
	{
		_currentUPG = 0;
	}

	protected void _InitializeInfo()
	{
		if (!_info.isInit) _info.Initialize();
	}

	protected void _ListenEnemyFactory()
	{
		for (int i = 0; i < _enemyFactories.Length; ++i)
			_enemyFactories[i].listeners.Add(this, true);
	}

	#region IDOMemFactoryListener - Instance allocated
	public void OnInstanceAllocated(DOMemFactory<GameObject> factory, GameObject inst)
	{
		var enemy = inst.GetComponent<DGB8UE_Enemy>();
		// Subscribing to each allocated enemy is what makes OnEnemyDestroyed get called; objects
		// without a DGB8UE_Enemy still reach TryGenerate.
		if (enemy != null) enemy.listeners.Add(this, true);
		TryGenerate(inst.GetComponent<DGB8UE_ItemsGeneratorItem>());
	}
	#endregion

	#region IDGB8UE_EnemyListener - Enemy destroyed
	public void OnEnemyDestroyed(DGB8UE_Enemy enemy)
	{
		// Enemy types that are not listed add 0 units.
		_currentUPG += _info.GetUnits(enemy.type);
	}
	#endregion

	#region IDGB8UE_ItemListener - Item picked up
	public void OnPickedUp(DGB8UE_Item item, bool isPlayer)
	{
		// Player and non-player pickups both return the item to its pool.
		Reset(item);
	}
	#endregion

	public void SetSpeed(Vector3 __speed)
	{
		// This reaches only items that are already spawned; items spawned later get no coefficient
		// from this call.
		foreach (DGB8UE_Item item in _items)
			item.SetSpeedCoef(__speed);
	}

	public void TryGenerate(DGB8UE_ItemsGeneratorItem gitem)
	{
		if (gitem == null) return;
		Log("Try generate");
		if (_DoesGenerate()) 
		{
			// Any surplus is dropped: with 5 units per spawn and a total of 6, the total goes to
			// 0, not 1.
			_currentUPG = 0;
			Generate(gitem);
		}
	}

	protected EDGB8UE_ItemType GetCurrentItemType()
	{
		EDGB8UE_ItemType curType = __currentItemType;
		++__currentItemType;
		if (__currentItemType >= EDGB8UE_ItemType.COUNT) __currentItemType = EDGB8UE_ItemType.COIN;
		return curType;
	}

	public void Generate(DGB8UE_ItemsGeneratorItem gitem)
	{
		Log("Generate");
		var lpos = gitem.GetRandomLocalPosition();
		var inst = _GeneratorItem(GetCurrentItemType());
		// Assigning parent keeps the world position, so localPosition is set afterwards to put the
		// item at the random point inside the area; from then on the item moves with the area.
		inst.transform.parent = gitem.genArea.transform;
		inst.transform.localPosition = lpos;
		// The generator registers before Initialize so that a pickup comes back here and the item
		// is pooled again.
		inst.listeners.Add(this, true);
		inst.Initialize();
		_items.Add(inst);
	}

	protected DGB8UE_Item _GeneratorItem(EDGB8UE_ItemType itype)
	{
		DGB8UE_Item inst = null;
		switch (itype)
		{
			case EDGB8UE_ItemType.COIN: inst = _coinsGenerator.Generate(); break;
			case EDGB8UE_ItemType.KEY:  inst = _keysGenerator.Generate(); break;
		}
		// Returns null for any type that has no case above.
		return inst;
	}

	public void Reset(DGB8UE_Item __item)
	{
		Log("Reset");
		// The item is freed to the pool for its type first, then dropped from tracking, then
		// hidden through Clear.
		_ResetItem(__item);
		_items.Remove(__item);
		__item.Clear();
	}

	protected void _ResetItem(DGB8UE_Item __item)
	{
		switch (__item.type)
		{
			case EDGB8UE_ItemType.COIN: 
				_coinsGenerator.Reset(__item);
				break;
			case EDGB8UE_ItemType.KEY:
				_keysGenerator.Reset(__item);
				break;
		}
	}

	protected bool _DoesGenerate()
	{
		return _currentUPG >= _info.unitsPerGenerate;
	}

	#region DEBUG
	public void Log(object message)
	{
		if (debug) Debug.Log("DGB8UE_CoinsGenerator: " + message);
	}
	#endregion

	public void Clear()
	{
		// A copy is iterated because Reset removes entries from _items, and changing a HashSet
		// during foreach throws InvalidOperationException.
		DGB8UE_Item[] values = new DGB8UE_Item[_items.Count];
		_items.CopyTo(values);
		for (int i = 0;i < values.Length; ++i)
			Reset(values[i]);
	}
}
