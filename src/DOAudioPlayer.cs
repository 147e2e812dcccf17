/*
 * Plays clips on an AudioSource on the same object, picked by id from an inspector list, and
 * scales each clip's own volume by a base volume. Playback is gated by an optional registry flag
 * that persists whether audio is enabled; without a registry it is always enabled. Initialize
 * captures the source volume as the base, initializes the registry and indexes the clips. Clear
 * undoes the last two, so Initialize can run again.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class DOAudioPlayer : MonoBehaviour, IDOBuilder
{
    public bool isInit
    {
        get;
        protected set;
    }

    public EDOInitState initState;

    [SerializeField]
    protected EDOAudioPlayerType _type;
    [SerializeField]
    protected DOEncryptRegistry _isPlayingRegistry;
    [SerializeField]
    protected AudioClipInfo[] _clipsInfo;
    [SerializeField]
    protected AudioClipInfo _currentClip;

    protected AudioSource _audioSource;
    protected float _volume;

    [Serializable]
    public class AudioClipInfo
    {
        public string id;

        public AudioClip clip;
        [Range(0.0f, 1.0f)]
        public float volume = 1.0f;
    }

    protected SortedDictionary<string, AudioClipInfo> _clips = new SortedDictionary<string, AudioClipInfo>();

    /// <summary>
    /// The registry value 1 reads as enabled and anything else as disabled; the setter writes and
    /// saves at once, and does nothing without a registry.
    /// </summary>
    public bool isPlaying
    {
        get
        {
            if (_isPlayingRegistry == null)
            {
                return true;
            }
            return _isPlayingRegistry.GetInt() == 1;
        }
        set
        {
            if (_isPlayingRegistry != null)
            {
                _isPlayingRegistry.Set(value ? 1 : 0);
                _isPlayingRegistry.Save();
            }
        }
    }

    public AudioSource audioSource
    {
        get
        {
            // Cached on first use; RequireComponent keeps the AudioSource present.
            if (_audioSource == null)
            {
                _audioSource = GetComponent<AudioSource>();
            }
            return _audioSource;
        }
    }

    #region Unity functions
    protected void Awake()
    {
        // The isInit check skips this when other code has already called Initialize.
        if (initState == EDOInitState.AWAKE && !isInit)
        {
            Initialize();
        }
    }
    protected void Start()
    {
        if (initState == EDOInitState.START && !isInit)
        {
            Initialize();
        }
    }
    #endregion

    #region initialize
    #region INITIALIZE
    public virtual void Initialize()
    {
        // The source's inspector volume becomes the base that every clip volume is multiplied by.
        _volume = audioSource.volume;

        _InitializeRegistry();
        _InitializeClips();

        isInit = true;
    }
    protected virtual void _InitializeRegistry()
    {
        if (_isPlayingRegistry == null)
            return;
        _isPlayingRegistry.Initialize();
    }
    protected virtual void _InitializeClips()
    {
        for (int i = 0; i < _clipsInfo.Length; i++)
        {
            // Dictionary Add throws on a duplicate id, and also on a second Initialize without
            // Clear, since _clips is not emptied here.
            _clips.Add(_clipsInfo[i].id, _clipsInfo[i]);
        }

        if (_currentClip != null)
        {
            // Starts the preassigned clip, subject to the isPlaying gate.
            PlayAudio(_currentClip);
        }
    }
    #endregion
    #endregion

    #region audio functions
    public virtual void PlayAudio(string name, bool play = false)
    {
        // Throws KeyNotFoundException for an unknown id.
        PlayAudio(_clips[name], play);
    }
    public virtual void PlayAudio(AudioClipInfo clip, bool play = false)
    {
        // play forces playback even when the registry flag is off.
        if (isPlaying || play)
        {
            _currentClip = clip;
            // A base of 0.8 and a clip volume of 0.5 give a source volume of 0.4.
            audioSource.volume = clip.volume * _volume;
            audioSource.clip = clip.clip;
            audioSource.Play();
        }
    }
    public virtual void PlayOneShotAudio(string name, bool play = false)
    {
        PlayOneShotAudio(_clips[name], play);
    }
    public virtual void PlayOneShotAudio(AudioClipInfo clip, bool play = false)
    {
        if (isPlaying || play)
        {
            _currentClip = clip;
            // AudioSource.volume applies to the whole source, so this also changes any clip
            // already playing; the one-shot becomes _currentClip for later volume changes.
            audioSource.volume = clip.volume * _volume;
            audioSource.PlayOneShot(clip.clip);
        }
    }
    public virtual void StopPlaying()
    {
        audioSource.Stop();
    }
    #endregion

    #region volume
    public float volume
    {
        get
        {
            return _volume;
        }
        set
        {
            SetVolume(value);
        }
    }

    public virtual void SetVolume(float __volume)
    {
        _volume = __volume;
        // While a clip plays, its volume is rescaled at once; otherwise the raw base is set, and
        // the next PlayAudio applies the clip factor.
        if (_currentClip != null && audioSource.isPlaying )
        {
            audioSource.volume = _currentClip.volume * _volume;
        }
        else
        {
            audioSource.volume = _volume;
        }
    }
    #endregion

    #region clear
    #region CLEAR
    public virtual void Clear()
    {
        isInit = false;
        _ClearClips();
        _ClearRegistry();
    }
    protected virtual void _ClearRegistry()
    {
        if (_isPlayingRegistry == null)
            return;
        _isPlayingRegistry.Clear();
    }
    protected virtual void _ClearClips()
    {
        _clips.Clear();
    }
    #endregion
    #endregion

    public virtual void Build()
    {

    }
}
