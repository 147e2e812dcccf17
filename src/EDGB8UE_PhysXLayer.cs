/*
 * Names physics layer indices; entries from 8 upward use Unity's user-defined layers.
 */
using UnityEngine;

#region Enums

public enum EDGB8UE_PhysXLayer {
	DEFAULT = 0,
	PLAYER = 8,
	ENEMY = 9,
	BULLET = 10,
	GROUND = 11,
	EMPTY = 12,
	ITEM = 13,
	PLAYER_WALL = 14,
	DEACTIVE_PLAYER = 15,
	SLING = 16
}	// enum EDGB8UE_PhysXLayer

#endregion
