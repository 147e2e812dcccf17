using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Observable.
/// </summary>
public class DOObserved<Listener> where Listener : class, IDOListener
{
	/// <summary>
	/// The list property returns this live set, so callers can change it directly.
	/// </summary>
	protected HashSet<Listener> _list;

	/// <summary>
	/// Initializes a new instance of the <see cref="DOObserved{Listener}"/> class.
	/// </summary>
	public DOObserved()
	{
		_list = new HashSet<Listener>();
	}

	/// <summary>
	/// Gets the list.
	/// </summary>
	/// <value>The list.</value>
	public HashSet<Listener> list { get { return _list; }}

	/// <summary>
	/// Contains the specified listener.
	/// </summary>
	/// <param name="l">Listener.</param>
	public virtual bool Contains(Listener l)
	{
		return _list.Contains(l);
	}

	/// <summary>
	/// Add the specified l and once.
	/// </summary>
	/// <param name="l">L.</param>
	/// <param name="once">If set to <c>true</c> once.</param>
	public virtual void Add(Listener l, bool once = true)
	{
		// The set never stores duplicates, so passing once as false has the same effect.
		if (once && Contains(l)) { return; }
		_list.Add(l);
	}

	/// <summary>
	/// Remove the specified l.
	/// </summary>
	/// <param name="l">L.</param>
	public virtual void Remove(Listener l)
	{
		// Removing a listener that is absent does nothing.
		if (!Contains(l)) { return; }
		_list.Remove(l);
	}

	/// <summary>
	/// Clear this instance.
	/// </summary>
	public virtual void Clear()
	{
		_list.Clear();
	}

	public virtual void RemoveNullListener()
	{ _list.RemoveWhere(_IsNull); }

	protected static bool _IsNull(Listener l)
	{ return l == null; }
}
