/*
 * GameObject helpers: create a child at the parent's local origin, fetch or add a component, and
 * switch the active state.
 */
using UnityEngine;

public static class DOExtentionGameObject
{
    public static GameObject CreateChild(this GameObject go, string name)
    {
        // The parent is assigned first in the initializer, so the zero position and identity
        // rotation are relative to go.
        return new GameObject(name){transform = {
            parent = go.transform,
                localPosition = Vector3.zero,
                localRotation = Quaternion.identity
            }
        } ;
    }

    public static T GetAdd<T>(this GameObject go) where T : Component
    { 
        T t = go.GetComponent<T>();
        if (t == null)
        {
            t = go.AddComponent<T>();
        }
        return t;
    }

    public static void Show(this GameObject go)
    {
        go.SetActive(true);
    }

    public static void Hide(this GameObject go)
    {
        go.SetActive(false);
    }
}
