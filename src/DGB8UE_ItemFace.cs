/*
 * Shows the item's visual on Initialize and hides it on Clear, both through DOExtentionComponent.
 */
using UnityEngine;
//--------------------------------------------------------------------------------------------------
public class DGB8UE_ItemFace : MonoBehaviour
{
	[SerializeField] protected SpriteRenderer _body;

	public void Initialize()
	{
        DOExtentionComponent.Show(this);
	}

	public void Clear()
	{
		DOExtentionComponent.Hide(this);
	}

}
