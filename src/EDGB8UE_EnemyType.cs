/*
 * Lists enemy kinds; the only one is the flying saucer, with value zero.
 */
using UnityEngine;

#region Enums

public enum EDGB8UE_EnemyType {
	FLYING_SAUCER = 0
}	// enum EDGB8UE_EnemyType

#endregion
