/*
 * Pause panel whose Activate and Deactivate only defer to the base panel, recording the menu and
 * toggling visibility.
 */
using UnityEngine;
using UnityEngine.UI;

using DOVE.Unity;

public class DGB8UE_GameUIPausePanel : DGB8UE_GameUIMenuPanel {

    public override void Activate(DGB8UE_GameUIMenu __menu) {
        base.Activate(__menu);
    }

    public override void Deactivate() {
        base.Deactivate();
    }
}
