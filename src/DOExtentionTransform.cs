using UnityEngine;

namespace DOVE.Unity
{
    public static class DOExtentionTransform
    {
        /// <summary>
        /// Local scale one and local rotation identity; the position is left as it is.
        /// </summary>
        public static void SetDefault(this Transform transform)
        {
            transform.localScale = Vector3.one;
            transform.localRotation = Quaternion.identity;
        }
    }
}
