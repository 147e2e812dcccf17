/*
 * Makes an object rock like a plane by turning its local z rotation every frame at _angleSpeed
 * degrees per second and snapping it back when it leaves the allowed band.
 */
using UnityEngine;

public class DGB8UE_PlaneMovementImitation : MonoBehaviour {
    [SerializeField]
    protected float _angleSpeed = -10f;
    [SerializeField]
    protected float _tapAngle = 20f;
    [SerializeField]
    protected float _maxAngle = 339f;

    protected Vector3 temp_rot = Vector3.zero;

    protected void Awake() {
    }

    protected void Update() {
        _UpdateAngle();
    }

    protected void _UpdateAngle() {
        temp_rot = transform.localRotation.eulerAngles;
        temp_rot.z += _angleSpeed * Time.deltaTime;

        // eulerAngles returns z between 0 and 360, so the allowed band wraps around 0, and any z
        // in (20, 339] snaps to 20 with the defaults. At -10 degrees per second, z falls from 20
        // through 0, wraps to 360, keeps falling to 339, then jumps back to 20. This gives a
        // repeating sweep of about 41 degrees.
        if (temp_rot.z <= _maxAngle && temp_rot.z > _tapAngle) {
            temp_rot.z = _tapAngle;
        }

        transform.localRotation = Quaternion.Euler(temp_rot);
    }
}
