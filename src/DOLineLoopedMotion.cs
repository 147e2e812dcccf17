/*
 * Keeps a population of pooled objects moving through an area. Initialize prepares the factories,
 * then the areas, then spawns _startNumber items. Each item comes from a random factory, is given
 * this owner, and is handed to a generate area that registers it and picks its speed and position.
 * When Validate finds an item outside the main area, the item is returned to its factory and,
 * while initialized, a replacement is spawned. A shared speed coefficient is pushed to every
 * registered item.
 */
using UnityEngine;
using System.Collections.Generic;

// ドット絵どんぐりでは遅いオブジェクトの配置が早くできるように、
// 他の処理がほとんど行われないような、LoopedLineMover（線状ループ移動）を作成した
//
// LoopedLineMover（LLM）と */NCArea2D/* は連携する形で動く
// */NCArea2D/* はLLMで移動する物体を生成する役目をもつ
// 一度設置しておけば他の物体はシーン上で何もせず配置することが可能で
// 編集の容易さと負荷の小ささを実現
public class DOLineLoopedMotion : MonoBehaviour
{
	public bool debug;

	[SerializeField]
	protected DOLineLoopedMotionGenerateArea   _startArea;
	[SerializeField]
	protected DOLineLoopedMotionMainArea _mainArea;
	[SerializeField]
	protected DOLineLoopedMotionGenerateArea[] _generateAreas;
	[SerializeField]
	protected DOGOMemFactory[]                 _factories;
	[SerializeField]
	protected EDOInitState                     _initState;
	[SerializeField]
	protected int                              _startNumber;
	[SerializeField]
	protected bool                             _useStartArea = true;
	[SerializeField]
	protected HashSet<DOLineLoopedMotionChecker> _items = new HashSet<DOLineLoopedMotionChecker>();
	/// <summary>
	/// Multiplier applied to each item's own speed; (1,1,1) leaves speeds unchanged.
	/// </summary>
	protected Vector3 _speed = new Vector3(1f, 1f, 1f);
	public    bool    isInit { get; protected set; }

	///////////////////////////////////////////////////////////////

	protected void Awake()
	{
		// AWAKE
		if      (_initState == EDOInitState.AWAKE) { Initialize(); }
	}

	protected void Start()
	{
		// START
		if      (_initState == EDOInitState.START) { Initialize(); }
	}

	///////////////////////////////////////////////////////////////

	public void Initialize()
	{
		// Factories come first because spawning the start items allocates from them, and areas
		// come next because Generate hands items to them.
		_InitializeFactory();
		_InitializeAreas    ();
		_InitializeStartNumber();
		isInit = true;
		Log("Initialized!");
	}

	protected void _InitializeAreas()
	{
		// 開始エリア
		if(_useStartArea && !_startArea.isInit) { _startArea.Initialize(this); }
		// メインエリア
		if(!_mainArea .isInit) { _mainArea .Initialize(this); }
		// 生成エリア
		for(int i=0; i<_generateAreas.Length; ++i)
		{ if (!_generateAreas[i].isInit) { _generateAreas[i].Initialize(this); } }
	}

	protected void _InitializeStartNumber()
	{
		// When the start area is in use, all initial items spawn there; otherwise each goes to a
		// random generate area.
		for(int i=0; i<_startNumber; ++i)
		{ if (_useStartArea) { Generate(_startArea); } else { Generate(); } }
	}

	protected void _InitializeFactory()
	{ for(int i=0; i<_factories.Length; ++i)
		{ if (!_factories[i].isInit) { _factories[i].Initialize(false); }}}

	///////////////////////////////////////////////////////////////

	public void Validate(DOLineLoopedMotionChecker checker)
	{
		if (!IsValidPosition(checker.GetWorldPosition()))
		{ Reset(checker); _items.Remove(checker); if(isInit) { Generate(); }}
	}

	public bool IsValidPosition(Vector3 worldPos)
	{ return _mainArea.IsHere(worldPos); }

	public Vector3 speed { get { return _speed; } set { SetSpeed(value); }}

	public void AddItem(DOLineLoopedMotionChecker __item)
	{
		if (!_items.Contains(__item))
		{ _items.Add(__item); }
	}

	public virtual void SetSpeed(Vector3 __speed)
	{
		_speed = __speed;
		
		// Items spawned later pick up the coefficient in GenerateSpeed, which reads speed.
		foreach (DOLineLoopedMotionChecker __item in _items)
		{
			__item.speedCoef = __speed;
		}
	}

	///////////////////////////////////////////////////////////////

	[ContextMenu("Generate")]
	public void Generate()
	{
		DOLineLoopedMotionGenerateArea __ga = GetRandomArea();

		if (__ga == null)
		{ LogWarning("No generators!"); return; }

		Generate(__ga);
	}

	public void Generate(DOLineLoopedMotionGenerateArea ga)
	{
		DOLineLoopedMotionChecker __item = CreateChecker();
		__item.transform.localPosition   = Vector3 .zero;
		__item.transform.localRotation   = Quaternion.identity;

		DOExtentionComponent.Show(__item);
		__item.llm   = this;
		
		// With a null area the item is allocated and shown but never registered in _items,
		// positioned or given a speed.
		if(ga != null) { ga.Generate(__item); }
		Log("Generated!");
	}

	public virtual DOLineLoopedMotionChecker CreateChecker()
	{
		DOGOMemFactory __mf = GetRandomFactory();
		// This needs at least one factory, because GetRandomFactory returns null for an empty
		// array. The factory is stored so that Reset can free the object back to it.
		DOLineLoopedMotionChecker __item = __mf.Allocate().GetAdd<DOLineLoopedMotionChecker>();
		__item.factory = __mf;
		return __item;
	}

	public DOGOMemFactory GetRandomFactory()
	{
		if(_factories.Length == 0) { return null; }
		// Random.Range with ints excludes the upper bound, so with three factories the index is 0,
		// 1 or 2.
		return _factories[Random.Range(0, _factories.Length)];
	}

	public DOLineLoopedMotionGenerateArea GetRandomArea()
	{
		if(_generateAreas.Length == 0) { return null; }
		return _generateAreas[Random.Range(0, _generateAreas.Length)];
	}

	///////////////////////////////////////////////////////////////

	public void Reset(DOLineLoopedMotionChecker checker)
	{ checker.llmga.Reset(checker); checker.factory.Free(checker.gameObject); Log("Reseted!"); }

	///////////////////////////////////////////////////////////////

	public void Log(object message)
	{
		if (debug) { Debug.LogFormat("DOLLM ({0}): {1}", gameObject.name, message); }
	}

	public void LogWarning(object message)
	{
		if (debug) { Debug.LogWarningFormat("DOLLM ({0}): {1}", gameObject.name, message); }
	}

	///////////////////////////////////////////////////////////////

	public void Clear()
	{
		// Set first so that Validate stops spawning replacements.
		isInit = false;
		ClearItems();
		_ClearAreas();
	}

	public void ClearItems()
	{ foreach (DOLineLoopedMotionChecker __item in _items) { Reset(__item); }; _items.Clear(); }

	protected void _ClearAreas()
	{
		for (int i=0; i<_generateAreas.Length; ++i) { _generateAreas[i].Clear(); }
		_mainArea.Clear();
		// The start area is cleared only when it is in use, matching _InitializeAreas.
		if (_useStartArea) { _startArea.Clear(); }
	}
	
	///////////////////////////////////////////////////////////////

	public virtual void Build()
	{ }
}
