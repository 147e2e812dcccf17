/*
 * Serializable rectangle stored as four edge coordinates that can list its corners and be scaled
 * by a number.
 */
using UnityEngine;

[System.Serializable]
public struct DOBounds2D
{
    public float left;
    public float top;
    public float right;
    public float bottom;

    public DOBounds2D(float _left, float _top, float _right, float _bottom)
    {
        left = _left;
        top = _top;
        right = _right;
        bottom = _bottom;
    }

    public Vector3[] points 
    {
        get
        {
            return GetPoints();
        }
    }
    public Vector3[] GetPoints()
    {
        var ret = new Vector3[4];
        GetPoints(ret);
        return ret;
    }
    public void GetPoints(Vector3[] ps)
    {
        // Corners go top-left, top-right, bottom-right, bottom-left. Only x and y are written, so
        // ps needs at least four elements and keeps its z values.
        ps[0].x = left; ps[0].y = top;
        ps[1].x = right; ps[1].y = top;
        ps[2].x = right; ps[2].y = bottom;
        ps[3].x = left; ps[3].y = bottom;
    }

    public override string ToString()
    {
        return string.Format("left: {0}, top: {1}, right: {2}, bottom: {3}", left, top, right, bottom);
    }

    public static DOBounds2D operator *(DOBounds2D b, float v )
    {
        // b is a copy, so the operand is unchanged: (1, 2, 3, 4) * 2 gives (2, 4, 6, 8), scaling
        // about the origin.
        b.left *= v;
        b.right *= v;
        b.top *= v;
        b.bottom *= v;

        return b;
    }
}
