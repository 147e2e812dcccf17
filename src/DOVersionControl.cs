/*
 * Destroys its whole GameObject in Awake; GenerateVersions does nothing here.
 */
using UnityEngine;

[ExecuteInEditMode]
public class DOVersionControl : MonoBehaviour
{
    public DOVersionControl()
    {

    }
    private void Awake()
    {
        Destroy(gameObject);
    }
    public virtual void GenerateVersions()
    {

    }
}
