/*
 * Holds the scene's looped-motion groups and the player item generator, and passes initialization,
 * speed and clearing on to them. Initialize sets up only the item generator and _items; enemies
 * and menu items have their own initialize and clear calls. SetSpeed reaches _items and the
 * generator's live items, but not enemies or menu items. Clear covers generated items and enemies
 * and leaves menu items in place.
 */
using UnityEngine;
//--------------------------------------------------------------------------------------------------
public class DGB8UE_Environment : MonoBehaviour
{
	[SerializeField] protected DOLineLoopedMotion[] _items;
	[SerializeField] protected DOLineLoopedMotion[] _enemies;
	[SerializeField] protected DOLineLoopedMotion[] _menuItems;
	[SerializeField] protected DGB8UE_ItemsGenerator _playerItems;
	/// <summary>
	/// If initState is neither AWAKE nor START, Initialize has to be called from outside.
	/// </summary>
	public EDOInitState initState;

	protected Vector3 _speed = new Vector3(1.0f, 1.0f, 1.0f);
	public Vector3 speed
	{
		get { return _speed; }
		set { SetSpeed(value); }
	}

	protected void Awake()
	{
		if (initState == EDOInitState.AWAKE) Initialize();
	}

	protected void Start()
	{
		if (initState == EDOInitState.START) Initialize();
	}

	public void Initialize()
	{
		// The generator is set up before the items because _InitializeItems ends with SetSpeed,
		// which also pushes speed to the generator.
		_InitializeCoinsGenerator();
		_InitializeItems();
	}

	protected void _InitializeItems()
	{
		// The isInit check skips groups that were already initialized elsewhere.
		for (int i = 0; i < _items.Length; ++i)
			if (!_items[i].isInit) _items[i].Initialize();
		// After initialization, every item group is reset to unit speed.
		SetSpeed(new Vector3(1.0f, 1.0f, 1.0f));
	}

	protected void _InitializeCoinsGenerator()
	{
		_playerItems.Initialize();
	}

	public void InitializeMenuItems()
	{
		for (int i = 0; i < _menuItems.Length; ++i)
			if (!_menuItems[i].isInit) _menuItems[i].Initialize();
	}

	public void InitializeEnemies()
	{
		for (int i = 0; i < _enemies.Length; ++i)
			if (!_enemies[i].isInit) _enemies[i].Initialize();
	}

	public void SetSpeed(Vector3 __speed)
	{
		_speed = __speed;
		for (int i = 0; i < _items.Length; ++i)
			_items[i].SetSpeed(__speed);
		_playerItems.SetSpeed(__speed);
    }

	public void Clear()
	{
		_ClearItems();
		ClearEnemies();
	}

	protected void _ClearItems()
	{
		_playerItems.Clear();
	}

	public void ClearEnemies()
	{
		for (int i = 0; i < _enemies.Length; ++i)
			_enemies[i].Clear();
	}

	public void ClearMenuItems()
	{
		for (int i = 0; i < _menuItems.Length; ++i)
			_menuItems[i].Clear();
	}
}
