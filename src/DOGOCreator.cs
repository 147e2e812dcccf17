/*
 * Instantiates prefab at instPos with instRot read as Euler angles in degrees; the empty Build
 * lets DOBuilder attach it.
 */
using UnityEngine;

public class DOGOCreator : MonoBehaviour, IDOCreator<GameObject>, IDOBuilder
{
	public GameObject prefab;
	public Vector3    instPos = Vector3.zero;
	public Vector3    instRot = Vector3.zero;
	
	public GameObject Create()
	{ return Instantiate(prefab, instPos, Quaternion.Euler(instRot)) as GameObject; }

	public virtual void Build()
	{ }
}
