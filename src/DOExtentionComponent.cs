/*
 * Shows or hides a component by switching its whole GameObject active or inactive, not just the
 * component.
 */
using UnityEngine;

using Object = UnityEngine.Object;

public static class DOExtentionComponent
{
    public static void Show(this Component component)
    {
        component.gameObject.SetActive(true);
    }

    public static void Hide(this Component component)
    {
        component.gameObject.SetActive(false);
    }
}
