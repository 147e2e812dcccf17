/*
 * Maps each enemy type to the units its kill adds toward the next item spawn; the map is built
 * from the inspector list when Initialize runs.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
//--------------------------------------------------------------------------------------------------
public class DGB8UE_ItemsGeneratorInfo : MonoBehaviour
{
	[Serializable]
	public struct GenerateUnits
	{
		public EDGB8UE_EnemyType type;
		[Tooltip("Units per generate")]
		public int units;
	}

	[SerializeField] protected GenerateUnits[] _enemyUnits;
	protected Dictionary<EDGB8UE_EnemyType, int> _units;

	public bool isInit { get; protected set; }

	/// <summary>
	/// By default, 5 units are needed per spawned item.
	/// </summary>
	[SerializeField] protected int _unitsPerGenerate = 5;
	public int unitsPerGenerate { get { return _unitsPerGenerate; } } 

	public void Initialize()
	{
		_units = new Dictionary<EDGB8UE_EnemyType, int>();
		for (int i = 0; i < _enemyUnits.Length; ++i)
			_units.Add(_enemyUnits[i].type, _enemyUnits[i].units);
        isInit = true;
	}

	public int GetUnits(EDGB8UE_EnemyType __type)
	{
		// Initialize has to run first because _units is null before it; types that are not listed
		// give 0.
		if (!_units.ContainsKey(__type)) return 0;
		return _units[__type];
	}
}
