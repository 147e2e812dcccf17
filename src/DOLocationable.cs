/*
 * Routes rotation and position reads and writes through a chosen space: LOCAL uses the transform's
 * local values and WORLD its world values. The overloads without a Transform act on this object,
 * and the Transform overloads let other code apply this component's space to any transform. Points
 * are converted between the two spaces based on the same setting.
 */
using UnityEngine;

public class DOLocationable : MonoBehaviour, IDOLocationable
{
    public DOLocationable()
    {
    }

    [SerializeField]
    protected EDOLocation _location;

    #region Location
    public EDOLocation location
    {
        get
        {
            return _location;
        }
        set
        {
            _location = value;
        }
    }
    #endregion

    #region Rotaton
    public virtual void Rotate(Vector3 rot)
    {
        Rotate(transform, rot);
    }
    public virtual void SetRotation(Vector3 rot)
    {
        SetRotation(transform, rot);
    }
    public virtual void SetRotation(Quaternion rot)
    {
        SetRotation(transform, rot);
    }
    public virtual Quaternion GetRotation()
    {
        return GetRotation(transform);
    }
    #endregion
    #region Position
    public virtual void SetPosition(Vector3 pos)
    {
        SetPosition(transform, pos);
    }
    public virtual Vector3 GetPosition()
    {
        return GetPosition(transform);
    }
    #endregion

    #region Transform
    #region Rotation
    public virtual void Rotate(Transform tr, Vector3 rot)
    {
        // Space.Self turns about the object's own axes and Space.World about the world axes; any
        // other location leaves the transform untouched.
        switch (_location)
        {
            case EDOLocation.LOCAL:
                tr.Rotate(rot, Space.Self);

                break;
            case EDOLocation.WORLD:
                tr.Rotate(rot, Space.World);
                break;
        }
    }
    public virtual void SetRotation(Transform tr, Vector3 rot)
    {
        // Euler angles in degrees become a Quaternion, which then follows the same local or world
        // choice.
        SetRotation(tr, Quaternion.Euler(rot));
    }
    public virtual void SetRotation(Transform tr, Quaternion rot)
    {
        switch (_location)
        {
            case EDOLocation.LOCAL:
                tr.localRotation = rot;
                break;
            case EDOLocation.WORLD:
                tr.rotation = rot;
                break;
        }
    }
    public virtual Quaternion GetRotation(Transform tr)
    {
        // Falls back to identity rotation when the location is neither LOCAL nor WORLD, as
        // GetPosition falls back to zero.
        Quaternion ret = Quaternion.identity;
        switch (_location)
        {
            case EDOLocation.LOCAL:
                ret = tr.localRotation;
                break;
            case EDOLocation.WORLD:
                ret = tr.rotation;
                break;
        }
        return ret;
    } 
    #endregion
    #region Position
    public virtual void SetPosition(Transform tr, Vector3 pos)
    {
        switch (_location)
        {
            case EDOLocation.LOCAL:
                tr.localPosition = pos;
                break;
            case EDOLocation.WORLD:
                tr.position = pos;
                break;
        }
    }
    public virtual Vector3 GetPosition(Transform tr)
    {
        Vector3 ret = Vector3.zero;
        switch (_location)
        {
            case EDOLocation.LOCAL:
                ret = tr.localPosition;
                break;
            case EDOLocation.WORLD:
                ret = tr.position;
                break;
        }
        return ret;
    } 
    #endregion
    #endregion

    #region To world or to local
    public virtual Vector3 ToWorldPoint(Transform tr, Vector3 pos)
    {
        // In WORLD space the point is already a world point; otherwise it is read as local to tr,
        // e.g. an unrotated, unscaled tr at (1, 0, 0) turns (0, 2, 0) into (1, 2, 0).
        if (location == EDOLocation.WORLD)
            return pos;

        return tr.TransformPoint(pos);
    }
    public virtual Vector3 ToWorldPoint(Vector3 pos)
    {
        return ToWorldPoint(transform, pos);
    }

    public virtual Vector3 ToLocalPoint(Transform tr, Vector3 pos)
    {
        // The mirror case: LOCAL points pass through, and any other location treats the point as a
        // world point and maps it into tr's local space.
        if (location == EDOLocation.LOCAL)
            return pos;

        return tr.InverseTransformPoint(pos);
    }
    public virtual Vector3 ToLocalPoint(Vector3 pos)
    {
        return ToLocalPoint(transform, pos);
    }
    #endregion






}
