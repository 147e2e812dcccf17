using UnityEngine;

/// <summary>
/// An area given by bounds in this transform's local space.
/// </summary>
public class DONCArea2D : MonoBehaviour
{
	[SerializeField]
	protected DOBounds2D _bounds;

	/// <summary>
	/// x in left..right, y in bottom..top, z 0.
	/// </summary>
	public virtual Vector3 GetRandomLocalPosition()
	{ return new Vector3(Random.Range(_bounds.left, _bounds.right), Random.Range(_bounds.bottom, _bounds.top), 0f); }

	public virtual Vector3 GetRandomWorldPosition()
	{ return transform.TransformPoint(GetRandomLocalPosition()); }

	/// <summary>
	/// True when the world point, taken into local space, lies inside the bounds (edges included).
	/// </summary>
	public virtual bool IsHere(Vector3 __world)
	{
		Vector3 __p = transform.InverseTransformPoint(__world);
		return __p.x >= _bounds.left && __p.x <= _bounds.right && __p.y >= _bounds.bottom && __p.y <= _bounds.top;
	}
}
