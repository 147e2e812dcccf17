/*
 * Adds visuals to the sound switch: after the base sets the volume and stores the choice, one of
 * two GameObjects is shown and the other hidden, so both must be assigned.
 */
using UnityEngine;
using UnityEngine.UI;

public class DOAudioListenerObjectSwitcher : DOAudioListenerSwitcher
{
    [SerializeField]
    protected GameObject _switchOn;
    [SerializeField]
    protected GameObject _switchOff;

    public DOAudioListenerObjectSwitcher()
    { }

    #region override
    public override void SwitchOn()
    {
        base.SwitchOn();
        _switchOn.Show();
        _switchOff.Hide();
    }
    public override void SwitchOff()
    {
        base.SwitchOff();
        _switchOff.Show();
        _switchOn.Hide();
    }
    #endregion

}
