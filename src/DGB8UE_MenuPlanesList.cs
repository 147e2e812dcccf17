/*
 * Plane selection list of the menu. Initialize loads and applies the saved plane, has the locator
 * allocate one item per configured plane and gives each item its config. It then marks the list
 * initialized. Two selections are kept apart: _current.current is the saved chosen plane, and
 * _current.currentUI is the plane on display. Clicking and buying change only the displayed plane;
 * GetPlane makes it the saved one and sets it on the game player's config.
 */
using UnityEngine;

public class DGB8UE_MenuPlanesList : MonoBehaviour {
    [SerializeField]
    protected DGB8UE_MenuPlanesListLocator _locator = null;
    [SerializeField]
    protected DGB8UE_PlanesConfigContainer _planesContainer = null;
    [SerializeField]
    protected DGB8UE_MenuPlanesListCurrentItem _current = null;
    [SerializeField]
    protected DGB8UE_StoreManager _storeManager = null;

    public EDGB8UE_PlaneType currentPlane { get { return _current.current; } }
    public DGB8UE_Menu menu { get; protected set; }
    public bool isInit { get; protected set; }
    public DGB8UE_StoreManager storeManager { get { return _storeManager; } }

    public void Initialize(DGB8UE_Menu __menu) {
        menu = __menu;

        // _InitializeCurrent comes first because SetCurrentPlane reads the saved plane and needs
        // menu, which is already set here.
        _InitializeCurrent();
        _LocatePlanes();
        _SetConfigs();

        isInit = true;
    }

    protected void _InitializeCurrent() { 
        _current.Initialize(this);
        SetCurrentPlane(_planesContainer[_current.current]);
    }

    protected void _LocatePlanes() {
        _locator.LocateContainer(_planesContainer);
    }

    protected void _SetConfigs() {
        // Pairs child i with planes[i], stopping at the smaller count: with 5 planes and 3
        // children, only the first 3 items get configs. The pairing assumes the children are in
        // the order the locator allocated them.
        int childrenNumber = _locator.transform.childCount;
        DGB8UE_MenuPlanesListItem item = null;
        for (int i = 0; i < Mathf.Min(_planesContainer.planesNumber, childrenNumber); i++) {
            item = _locator.transform.GetChild(i).GetComponent<DGB8UE_MenuPlanesListItem>();
            item.SetConfig(_planesContainer.planes[i], this);
        }
    }

    public void OnPlaneClick(DGB8UE_MenuPlanesListItem item) {
        _current.SetCurrent(_planesContainer[item.type]);   
    }

    /// <summary>
    /// After buying the displayed plane, redraws the card so its buttons reflect the purchase; the
    /// saved choice does not change.
    /// </summary>
    public void BuyPlane() {
        _storeManager.BuyPlane(_current.currentUI);
        _current.SetCurrent(_planesContainer[_current.currentUI]);
    }

    public void GetPlane() {
        SetCurrentPlane(_planesContainer[_current.currentUI]);
    }

    /// <summary>
    /// Saves the plane as chosen, redraws the card and sets the player's plane config, in that
    /// order. This uses menu.mainScene, so Initialize must have run.
    /// </summary>
    public void SetCurrentPlane(DGB8UE_PlaneConfig plane) {
        _current.current = plane.type;
        _current.SetCurrent(plane);
        menu.mainScene.game.player.config.planeConfig = plane;
    }
}
