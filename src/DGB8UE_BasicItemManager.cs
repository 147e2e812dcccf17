/*
 * Keeps one integer count backed by a DOEncryptRegistry, loading it on first read and saving it on
 * every write.
 */
using UnityEngine;
//--------------------------------------------------------------------------------------------------
public class DGB8UE_BasicItemManager : MonoBehaviour
{
	[SerializeField] protected DOEncryptRegistry _registryValue;
	protected int _number;

	public int number
	{
		get
		{
			// Because the load is lazy, a read before Initialize still returns the stored value
			// rather than zero.
			if (!_registryValue.isInit) _InitializeRegistry();
			return _number;
		}
		set
		{
			// A write updates the cached field and the registry, and Save runs on every
			// assignment.
			_registryValue.Set(_number = value);
			_registryValue.Save();
		}
	}

	public void Initialize()
	{
		_InitializeRegistry();
	}

	protected void _InitializeRegistry()
	{
		// This guard makes repeated Initialize calls load the value only once.
		if (_registryValue.isInit) return;
		_registryValue.Initialize();
		_registryValue.Load();
		_number = _registryValue.GetInt();
	}

	public virtual void AddItem(DGB8UE_Item item)
	{
	}
}
