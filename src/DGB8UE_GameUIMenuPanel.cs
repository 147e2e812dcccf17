/*
 * Base for menu panels: Activate records the owning menu and shows the object, and Deactivate
 * hides it; subclasses call these to keep that behaviour.
 */
using UnityEngine;
using UnityEngine.UI;

using DOVE.Unity;

public class DGB8UE_GameUIMenuPanel : MonoBehaviour {

    public DGB8UE_GameUIMenu menu { get; protected set; }

    public virtual void Activate(DGB8UE_GameUIMenu __menu) {
        menu = __menu;
        this.Show();
    }

    public virtual void Deactivate() {
        this.Hide();
    }
}
