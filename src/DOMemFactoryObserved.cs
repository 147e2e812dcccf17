using UnityEngine;

/// <summary>
/// Observable.
/// </summary>
public class DOMemFactoryObserved<T> : DOObserved<IDOMemFactoryListener<T>>, IDOMemFactoryListener<T> where T : UnityEngine.Object 
{

	/// <summary>
	/// Initializes a new instance of the <see cref="DOMemFactoryObserved{T}"/> class.
	/// </summary>
	public DOMemFactoryObserved() {}

	/// <summary>
	/// Notifies all listeners that an instance was allocated.
	/// </summary>
	/// <param name="factory">Factory.</param>
	/// <param name="inst">Inst.</param>
	public void OnInstanceAllocated(DOMemFactory<T> factory, T inst)
	{ RemoveNullListener(); foreach (IDOMemFactoryListener<T> l in _list) { l.OnInstanceAllocated(factory, inst); }}
}
