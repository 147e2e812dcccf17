/*
 * Shows the key count from the items manager as "x " plus the number in a label and its shadow.
 * The text is refreshed on enable or through UpdateScore.
 */
using UnityEngine;
using UnityEngine.UI;

public class DGB8UE_MenuKeys : MonoBehaviour {

    [SerializeField]
    protected DGB8UE_ItemsManager _itemsManager = null;
    [SerializeField]
    protected Text _keysUI = null;
    [SerializeField]
    protected Text _keysShadowUI = null;

    public void OnEnable() {
        UpdateScore();
    }

    public void UpdateScore() {
        string text = "x " + _itemsManager.keys;
        _keysShadowUI.text = text;
        _keysUI.text = text;
    }
}
