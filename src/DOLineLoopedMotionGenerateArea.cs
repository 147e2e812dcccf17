/*
 * Spawn region for the looping motion. It registers items with its owner and gives each a random
 * speed within per-axis bounds, turned into world space by the area's rotation when _location is
 * LOCAL. It also places each item at a random point inside the area, at the area's own depth.
 * Items placed in the scene can be adopted at initialization, and speed settings can first be
 * copied from another area.
 */
using UnityEngine;

public class DOLineLoopedMotionGenerateArea : DONCArea2D
{
	[SerializeField]
	protected Vector2 _minSpeed;
	[SerializeField]
	protected Vector2 _maxSpeed;

	[SerializeField]
	[Header("Start items")]
	protected DOLineLoopedMotionChecker[] _startItems;
	[SerializeField]
	protected bool _setStartPosition;
	[SerializeField]
	protected bool _setStartSpeed;

	[SerializeField]
	[Header("Synchronization")]
	protected bool _synchronizate;
	[SerializeField]
	protected DOLineLoopedMotionGenerateArea _sArea;

	[SerializeField]
	[Header("LLMGA")]
	protected EDOLocation _location = EDOLocation.LOCAL;

	public bool isInit { get; protected set; }
	public DOLineLoopedMotion llm { get; protected set; }

	public virtual void Initialize(DOLineLoopedMotion __llm)
	{
		llm    = __llm;
		_InitialzeStartItems();
		isInit = true;
	}

	public virtual void Generate(DOLineLoopedMotionChecker checker)
	{
		// Copying from _sArea before each spawn lets this area follow edits to the source area;
		// _sArea must be set when synchronization is on.
		if(_synchronizate) { Synchronization(); }
		checker.llmga = this;
		llm.AddItem(checker);
		GenerateSpeed(checker);
		GeneratePosition(checker);
	}

	public virtual void GenerateSpeed(DOLineLoopedMotionChecker checker)
	{
		checker.SetSpeed    ((Vector3)GetSpeed());
		checker.SetSpeedCoef(llm.speed);
	}

	public virtual void GeneratePosition(DOLineLoopedMotionChecker checker)
	{
		Vector3 __p = GetRandomWorldPosition();
		// z is taken from the area, so items spawn on its plane whatever depth
		// GetRandomWorldPosition returns.
		__p.z = this.transform.position.z;
		checker.SetWorldPosition(__p);
	}

	public virtual void Reset(DOLineLoopedMotionChecker checker)
	{ checker.SetSpeed(Vector3.zero); }

	/// <summary>
	/// For example, min (1,0) and max (3,0) in an area rotated 90 degrees about z give a world
	/// speed of (0,s) with s between 1 and 3; TransformDirection ignores scale.
	/// </summary>
	public virtual Vector2 GetSpeed()
	{ Vector2 __s = GetRandomSpeed(); if (_location == EDOLocation.LOCAL) { __s = transform.TransformDirection(__s); } return __s; }

	public virtual Vector2 GetRandomSpeed()
	{ return new Vector2(Random.Range(_minSpeed.x, _maxSpeed.x), Random.Range(_minSpeed.y, _maxSpeed.y));}

	protected void _InitialzeStartItems()
	{
		for(int i=0; i<_startItems.Length; ++i)
		{
			if(_synchronizate) { Synchronization(); }
			_startItems[i].llm   = llm;
			_startItems[i].llmga = this;
			llm.AddItem(_startItems[i]);

			// Without these flags a start item keeps its scene position and speed.
			if (_setStartPosition) { GeneratePosition(_startItems[i]); }
			if (_setStartSpeed)    { GenerateSpeed   (_startItems[i]); }
		}
	}

	///////////////////////////////////////////////////////////////

	public virtual void Synchronization()
	{ _SynchronizationWith(_sArea); }

	protected virtual void _SynchronizationWith(DOLineLoopedMotionGenerateArea __sArea)
	{ _location = __sArea._location; _maxSpeed = __sArea._maxSpeed; _minSpeed = __sArea._minSpeed; }

	///////////////////////////////////////////////////////////////

	public void Clear()
	{ isInit = false; }
}
