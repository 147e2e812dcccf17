/*
 * Destroys its own GameObject as soon as Awake runs; Awake is virtual.
 */
using UnityEngine;

public class DODestroyAtAwakeNotEditor : MonoBehaviour
{
	protected virtual void Awake()
	{
		Destroy(gameObject);
	}
}
