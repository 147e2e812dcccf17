/*
 * Menu options panel: Initialize records the menu and initializes the audio switcher.
 */
using UnityEngine;
using UnityEngine.UI;

using DOVE.Unity;

public class DGB8UE_MenuOptions : MonoBehaviour {

    [SerializeField]
    protected DOAudioListenerObjectSwitcher _audio = null;

    public DGB8UE_Menu menu { get; protected set; }

    public void Initialize(DGB8UE_Menu __menu) {
        menu = __menu;
        _audio.Initialize();
    }
}
