/*
 * Global sound on/off switch that sets AudioListener.volume to 1 or 0 and stores the choice in
 * PlayerPrefs under _registryName. The stored choice is restored when the component initializes
 * from Awake or Start.
 */
using UnityEngine;

public class DOAudioListenerSwitcher : MonoBehaviour
{
    [SerializeField]
    protected string _registryName;

    public EDOInitState initState;

    public bool isSound
    {
        get
        {
            return _isSound;
        }
    }
    protected bool _isSound = true;

    protected virtual void Awake()
    {
        if (initState == EDOInitState.AWAKE)
        {
            Initialize();
        }
    }
    protected virtual void Start()
    {
        if (initState == EDOInitState.START)
        {
            Initialize();
        }
    }
    /// <summary>
    /// Calls the virtual switch methods so subclasses also update on load; this rewrites the stored
    /// value, so the key exists afterwards.
    /// </summary>
    public void Initialize()
    {
        _InitializeRegistry();
        if (_isSound)
        {
            SwitchOn();
        }
        else
        {
            SwitchOff();
        }
    }

    protected void _InitializeRegistry()
    {
        // Sound defaults to on when no key is stored, and any nonzero stored value also means on.
        _isSound = true;
        if (PlayerPrefs.HasKey(_registryName))
        {
            _isSound = !(PlayerPrefs.GetInt(_registryName) == 0);
        }
    }

    public virtual void SwitchOn()
    {
        AudioListener.volume = 1;
        _isSound = true;
        PlayerPrefs.SetInt(_registryName, 1);
    }
    public virtual void SwitchOff()
    {
        AudioListener.volume = 0;
        _isSound = false;
        PlayerPrefs.SetInt(_registryName, 0);
    }

    public virtual void Build()
    {
    }
}
