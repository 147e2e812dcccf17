/*
 * Shows the coin count from the items manager as "x " plus the number in a label and its shadow.
 * The text is refreshed on enable or through UpdateScore.
 */
using UnityEngine;
using UnityEngine.UI;

public class DGB8UE_MenuCoins : MonoBehaviour {

    [SerializeField]
    protected DGB8UE_ItemsManager _itemsManager = null;
    [SerializeField]
    protected Text _coinsUI = null;
    [SerializeField]
    protected Text _coinsShadowUI = null;

    public void OnEnable() {
        UpdateScore();
    }

    public void UpdateScore() {
        string text = "x " + _itemsManager.coins;
        _coinsShadowUI.text = text;
        _coinsUI.text = text;
    }
}
