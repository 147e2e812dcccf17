/*
 * Returns a copy of a Color with alpha replaced; the original is unchanged.
 */
using UnityEngine;

public static class DOExtentionColor
{
    public static Color SetAlpha(this Color color, float alpha)
    {
        color.a = alpha;
        return color;
    }
}
