/*
 * Plain holder of corner points; the array starts as four zero vectors.
 */
using UnityEngine;

public class DORectangle
{
	public Vector3[] points = new Vector3[4]; // World
}
