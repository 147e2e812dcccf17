/*
 * On Awake, activates or deactivates its own whole GameObject according to visibleOnAwake.
 */
using UnityEngine;

public class DOEditorObject : MonoBehaviour
{
    [Header("Awake")]
    public bool visibleOnAwake;

    public DOEditorObject()
    {
    }

    protected virtual void Awake()
    {
        if (visibleOnAwake)
        {
            this.Show();
        }
        else
        {
            this.Hide();
        }
    }
}
