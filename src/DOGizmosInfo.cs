/*
 * Serializable class with no members; it carries no data or behavior.
 */
using UnityEngine;

[System.Serializable]
public class DOGizmosInfo
{
}
