/*
 * Orders version stages from oldest to newest, numbered consecutively from zero.
 */
using UnityEngine;

#region Enums

public enum EDGB8UE_Version {
	OLD_VER = 0,
  V_1,
  V_2,
  V_3,
  V_4,
  V_5,
  V_6,
  NEW_VER
}	// enum EDGB8UE_Version

#endregion
