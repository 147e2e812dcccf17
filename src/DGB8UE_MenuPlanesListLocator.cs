/*
 * Lays plane items out along a straight line. LocateContainer initializes the item factory if
 * needed and sizes this RectTransform for all planes. It then allocates one item per plane,
 * parents the item here and places it one fixed step further from the start position than the
 * previous one.
 */
using UnityEngine;

using DOVE.Unity;

public class DGB8UE_MenuPlanesListLocator : MonoBehaviour {

    protected RectTransform _rectTr = null;

    [SerializeField]
    protected DOGOMemFactory _itemFactory = null;
    [SerializeField]
    protected Vector2 _startPos = Vector2.zero;
    [SerializeField]
    protected Vector2 _deltaPos = Vector2.zero;

    /// <summary>
    /// Cached on first access.
    /// </summary>
    public RectTransform rectTr {
        get {
            if (_rectTr == null) {
                _rectTr = GetComponent<RectTransform>();
            }
            return _rectTr;
        }
    }

    public void LocateContainer(DGB8UE_PlanesConfigContainer planes) {
        if (!_itemFactory.isInit) {
            _itemFactory.Initialize(false);
        }

        _ResizeRect(planes.planesNumber);

        for (int i = 0; i < planes.planesNumber; i++) {
            _LocatePlane(planes.planes[i], i);
        }
    }

    protected void _ResizeRect(int number) {
        // Size is the plane count times the step on each axis: 4 planes with step (150, 0) give
        // (600, 0). The start offset is not added.
        Vector2 delta = new Vector2(number * _deltaPos.x, number * _deltaPos.y);
        rectTr.sizeDelta = delta;
    }

    protected void _LocatePlane(DGB8UE_PlaneConfig plane, int number) {
        RectTransform itemRect = _itemFactory.Allocate().GetComponent<RectTransform>();
        itemRect.Show();
        itemRect.parent = this.transform;
        // Item i sits at start plus i steps: with start (75, 0) and step (150, 0), item 2 lands at
        // (375, 0). Setting localPosition after parenting makes the position relative to this
        // locator.
        itemRect.localPosition = new Vector3(
                _startPos.x + number * _deltaPos.x,
                _startPos.y + number * _deltaPos.y,
                0f
            );
        itemRect.SetDefault();
    }
}
