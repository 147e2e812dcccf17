/*
 * One plane button in the list: SetConfig stores the list, shows the plane's image, records its
 * type and hooks the button so a click reports this item to the list.
 */
using UnityEngine;
using UnityEngine.UI;

public class DGB8UE_MenuPlanesListItem : MonoBehaviour {

    [SerializeField]
    protected Image _image = null;
    [SerializeField]
    protected Button _button = null;

    public DGB8UE_MenuPlanesList list { get; protected set; }
    public Button button { get { return _button; } }
    public EDGB8UE_PlaneType type { get; protected set; }

    public void SetConfig(DGB8UE_PlaneConfig plane, DGB8UE_MenuPlanesList __list) {
        list = __list;
        // Each call adds one more listener, so a click calls OnPlaneClick once for every SetConfig
        // call made on this item.
        _button.onClick.AddListener(() => OnClick());
        _image.sprite = plane.GetLastHpSprite();
        type = plane.type;
    }

    public void OnClick() {
        list.OnPlaneClick(this);
    }
}
