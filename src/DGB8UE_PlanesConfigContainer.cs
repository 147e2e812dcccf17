/*
 * An asset that lists every plane config and looks them up by type through a dictionary built on
 * the first indexer access.
 */
using System.Collections.Generic;
using UnityEngine;
//------------------------------------------------------------------------------
public class DGB8UE_PlanesConfigContainer : ScriptableObject
{
	public DGB8UE_PlaneConfig[] planes;

	protected Dictionary<EDGB8UE_PlaneType, DGB8UE_PlaneConfig> _type2Planes;
	public DGB8UE_PlaneConfig this[EDGB8UE_PlaneType index]
	{
		get
		{
			// The dictionary is built only once, so later edits to planes are not picked up.
			if (_type2Planes == null) _InitializePlanes();
			// A type that is absent throws KeyNotFoundException.
			return _type2Planes[index];
		}
	}

	public int planesNumber
	{
		get { return planes.Length; }
	}

	protected void _InitializePlanes()
	{
		_type2Planes = new Dictionary<EDGB8UE_PlaneType, DGB8UE_PlaneConfig>();
		for (int i = 0; i < planes.Length; ++i)
			_type2Planes.Add(planes[i].type, planes[i]);
	}
}
