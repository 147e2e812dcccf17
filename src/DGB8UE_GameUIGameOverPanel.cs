/*
 * Game-over panel that offers a continue, bought with keys, when the store manager allows it.
 */
using UnityEngine;
using UnityEngine.UI;

using DOVE.Unity;

public class DGB8UE_GameUIGameOverPanel : DGB8UE_GameUIMenuPanel {

    [SerializeField]
    protected DGB8UE_StoreManager _storeManager = null;
    [SerializeField]
    protected GameObject _continue = null;
    [SerializeField]
    protected Text _keysUI = null;
    [Header("Header")]
    [SerializeField]
    protected GameObject _header = null;
    [SerializeField]
    protected Transform _headerUp = null;
    [SerializeField]
    protected Transform _headerDown = null;

    public override void Activate(DGB8UE_GameUIMenu __menu) {
        base.Activate(__menu);
        // When a save can be bought, the panel shows its key price, moves the header to the upper
        // anchor and shows the continue button; otherwise it lowers the header and hides the
        // button.
        if( _storeManager.CanBuySave() ) {
            _keysUI.text = "X" + _storeManager.savePrice.keys;
            _header.transform.position = _headerUp.position;
            _continue.Show();
        } else {
            _header.transform.position = _headerDown.position;
            _continue.Hide();
        }       
    }

    /// <summary>
    /// Buys the save, then asks the game to create a restore point and flags the game to use it on
    /// its next Initialize. menu is set only in Activate, so this must run after the panel has been
    /// activated.
    /// </summary>
    public void BuySave() {
        _storeManager.BuySave();
        menu.ui.game.CreateRestorePoint();
        menu.ui.game.useRestorePointOnInitialize = true;
    }

    public override void Deactivate() {
        base.Deactivate();
    }
}
