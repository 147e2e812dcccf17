/*
 * Detail card for the displayed plane, which also stores the chosen plane. current reads and
 * writes the chosen plane through _currentRegistry, initializing it on first read and saving on
 * every write. _currentUI holds the plane the card shows. SetCurrent fills the name, coin price
 * and image, then picks which of the get and buy buttons and the current marker to show. That
 * choice depends on whether the plane is bought, is the chosen one, and can be afforded.
 */
using UnityEngine;
using UnityEngine.UI;

using DOVE.Unity;

public class DGB8UE_MenuPlanesListCurrentItem : MonoBehaviour {

    [SerializeField]
    protected EDGB8UE_PlaneType _currentUI;
    [SerializeField]
    protected DOEncryptRegistry _currentRegistry = default(DOEncryptRegistry);

    [Header("UI")]
    [SerializeField]
    protected Text _nameTxt = null;
    [SerializeField]
    protected Text _coinsTxt = null;
    [SerializeField]
    protected Text _isCurrent = null;
    [SerializeField]
    protected Image _bodyImg = null;

    [SerializeField]
    protected GameObject _getGO = null;
    [SerializeField]
    protected GameObject _buyGO = null;

    public DGB8UE_MenuPlanesList list { get; protected set; }
    public EDGB8UE_PlaneType current {
        get {
            // Lazy initialization lets current be read even before Initialize has run.
            if (!_currentRegistry.isInit) {
                _InitializeCurrentRegistry();
            }
            return (EDGB8UE_PlaneType)_currentRegistry.GetInt();
        }
        set {
            // Every assignment is saved immediately.
            _currentRegistry.Set((int)value);
            _currentRegistry.Save();
        }
    }
    public EDGB8UE_PlaneType currentUI { get { return _currentUI; } }

    public void Initialize(DGB8UE_MenuPlanesList __list) {
        list = __list;
        _InitializeCurrentRegistry();
    }

    protected void _InitializeCurrentRegistry() {
        if (_currentRegistry.isInit) {
            return;
        }
        _currentRegistry.Initialize();
    }

    public void SetCurrent(DGB8UE_PlaneConfig plane) {
        SetUI(plane);
        _currentUI = plane.type;
    }

    /// <summary>
    /// Reads list.storeManager, so Initialize must have set list before the first SetCurrent.
    /// </summary>
    protected void SetUI(DGB8UE_PlaneConfig plane) {
        _nameTxt.text = plane.planeName;
        _coinsTxt.text = plane.storePrice.coins.ToString();
        _bodyImg.sprite = plane.GetLastHpSprite();
        // The marker starts hidden and is shown only when the plane is both bought and chosen.
        _isCurrent.Hide();

        // Bought but not chosen shows the get button; bought and chosen shows only the marker.
        // When the plane is not bought, the get button is hidden and the buy button shows only if
        // CanBuyPlane allows it.
        if (list.storeManager.planeStore.IsBought(plane.type)) {
            if (current != plane.type) {
                _getGO.Show();
                _buyGO.Hide();
            } else {                
                _isCurrent.Show();
                _getGO.Hide();
                _buyGO.Hide();
            }
        }
        else {
            _getGO.Hide();
            if (list.storeManager.CanBuyPlane(plane.type)) {
                _buyGO.Show();
            } else {
                _buyGO.Hide();
            }
        }
    }
}
