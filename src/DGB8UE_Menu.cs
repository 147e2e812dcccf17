/*
 * Main menu screen. Initialize records the scene and shows the menu. It then sets up the
 * environment with menu speed and menu items, then the options panel, and builds the planes list
 * only the first time. Clear removes the environment's menu items and enemies and hides the menu.
 */
using UnityEngine;

using DOVE.Unity;

public class DGB8UE_Menu : MonoBehaviour {
    [SerializeField]
    protected DGB8UE_Environment _environment = null;
    [SerializeField]
    protected DGB8UE_MenuPlanesList _planesList = null;
    [SerializeField]
    protected DGB8UE_MenuOptions _optionsPanel = null;

    [SerializeField]
    protected Vector3 _envSpeed = new Vector3(0.25f, 0.25f, 0.25f);

    public DGB8UE_MainScene mainScene { get; protected set; }

    public void Initialize(DGB8UE_MainScene __mainScene) {
        mainScene = __mainScene;

        this.Show();

        _InitializeEnvironment();
        _InitializeOptions();
        _InitializePlanesList();
    }

    protected void _InitializeEnvironment() {
        _environment.Initialize();
        // The speed is applied after the environment's own Initialize, so it replaces whatever
        // speed that call set.
        _environment.speed = _envSpeed;
        _environment.InitializeMenuItems();
    }

    protected void _InitializePlanesList() {
        // MainScene reinitializes the menu on every return to it. Building the list again would
        // allocate a second set of plane items, so this guard prevents it.
        if (!_planesList.isInit) {
            _planesList.Initialize(this);
        }
    }

    protected void _InitializeOptions() {
        _optionsPanel.Initialize(this);
    }

    public void Clear() {
        _ClearEnvironment();
        this.Hide();
    }

    protected void _ClearEnvironment() {
        _environment.ClearMenuItems();
        _environment.ClearEnemies();
    }
}
