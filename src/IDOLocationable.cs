/*
 * Contract for moving, rotating and converting points. Each operation works either on an explicit
 * Transform or on the implementer's own target. Rotations can be set as Euler angles or as
 * quaternions.
 */
using UnityEngine;

public interface IDOLocationable
{

    #region Methods

    void Rotate(Transform tr, Vector3 rot);
    void Rotate(Vector3 rot);

    void SetRotation(Transform tr, Vector3 rot);
    void SetRotation(Transform tr, Quaternion rot);
    Quaternion GetRotation(Transform tr);

    void SetPosition(Transform tr, Vector3 pos);
    Vector3 GetPosition(Transform tr);

    void SetRotation(Vector3 rot);
    void SetRotation(Quaternion rot);
    Quaternion GetRotation();

    void SetPosition(Vector3 pos);
    Vector3 GetPosition();

    Vector3 ToWorldPoint(Transform tr, Vector3 pos);
    Vector3 ToWorldPoint(Vector3 pos);

    Vector3 ToLocalPoint(Transform tr, Vector3 pos);
    Vector3 ToLocalPoint(Vector3 pos);

    #endregion

}
