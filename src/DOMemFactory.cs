using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Pool of instances made by a creator. Allocate takes a free instance or makes a new one; Free
/// gives it back.
/// </summary>
public abstract class DOMemFactory<T> : MonoBehaviour where T : UnityEngine.Object
{
	/// <summary>
	/// Instances made at Initialize.
	/// </summary>
	[SerializeField]
	protected int _initNumber;

	protected bool         _isNet;
	protected Stack<T>     _free = new Stack<T>();
	protected HashSet<T>   _used = new HashSet<T>();

	protected DOMemFactoryObserved<T> _listeners = new DOMemFactoryObserved<T>();

	public bool isInit { get; protected set; }
	public DOMemFactoryObserved<T> listeners { get { return _listeners; } }

	protected abstract IDOCreator<T> creator { get; }

	///////////////////////////////////////////////////////////////

	/// <summary>
	/// With __isNet, instances come from the creator's CreateNet.
	/// </summary>
	public virtual void Initialize(bool __isNet)
	{
		_isNet = __isNet;
		for(int i=0; i<_initNumber; ++i) { _free.Push(_Create()); }
		isInit = true;
	}

	protected T _Create()
	{ return _isNet ? ((IDONETCreator<T>)creator).CreateNet() : creator.Create(); }

	///////////////////////////////////////////////////////////////

	public T Allocate()
	{
		T __inst = (_free.Count > 0) ? _free.Pop() : _Create();
		_used.Add(__inst);
		_OnAllocated(__inst);
		OnInstanceAllocated(__inst);
		return __inst;
	}

	/// <summary>
	/// An instance that is not in use (already freed or from elsewhere) is left alone.
	/// </summary>
	public void Free(T inst)
	{
		if (!_used.Remove(inst)) { return; }
		_OnFreed(inst);
		_free.Push(inst);
	}

	///////////////////////////////////////////////////////////////

	protected virtual void _OnAllocated(T inst) {}

	protected virtual void _OnFreed(T inst) {}

	protected virtual void OnInstanceAllocated(T inst)
	{ _listeners.OnInstanceAllocated(this, inst); }
}
