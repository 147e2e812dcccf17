/*
 * Places an item inside its parent on the x-y plane.
 */
using UnityEngine;
//--------------------------------------------------------------------------------------------------
public class DGB8UE_ItemPhysX : MonoBehaviour
{
	public void Initialize()
	{

	}

	public void MoveToLocal(Vector3 pos)
	{
		// z is kept from the current local position, so only x and y are taken from pos.
		transform.localPosition = new Vector3(pos.x, pos.y, transform.localPosition.z);
	}

	public void SetSpeedCoef(Vector3 __speed)
	{
	
	}

	public void Clear()
	{
        
	}

}
