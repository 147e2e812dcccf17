/*
 * Empty component marked to run in edit mode, with no behavior.
 */
using UnityEngine;

[ExecuteInEditMode]
public class DOVersionItem : MonoBehaviour
{
    public DOVersionItem()
    {
    }
}
