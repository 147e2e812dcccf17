/*
 * Keeps the device screen from sleeping once this component wakes.
 */
using UnityEngine;

public class DOScreenNeverSleep : MonoBehaviour
{

    #region Events

    private void Awake()
    {
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
    }

    #endregion
}
