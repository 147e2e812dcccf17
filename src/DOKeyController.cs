/*
 * Maps keyboard keys to UI Buttons set in the inspector and invokes a button's onClick when its
 * key goes down. Initialize builds the key-to-button map first, then the pressed flags and the key
 * list from its keys. Update then refreshes the flags, fires the clicks and clears the flags.
 */
using UnityEngine;
using System.Collections.Generic;

using UnityEngine.UI;
using UnityEngine.Events;

public class DOKeyController : MonoBehaviour {
	protected Dictionary<KeyCode, Button> _key2button;
	protected Dictionary<KeyCode, bool>   _isPressed;
	protected List<KeyCode>               _keys;

	[SerializeField]
	private KeyButton[]                   _key2buttonInspector;

	/// <summary>
	/// Becomes true only after all three tables are built.
	/// </summary>
	public bool isInitialize { get; private set; }

	private void Awake() { Initialize(); }

	private void FixedUpdate() { UpdatePressed(); }

	private void Update() { UpdatePressed(); CheckPressed(); }

    public virtual void Initialize()
    {
        _InitializeKeyButton();
        // These two steps enumerate _key2button, so it must already be built.
        _InitializeIsPressed();
        _InitializeKeys();
        isInitialize = true;
    }

	private void _InitializeIsPressed()
	{
		_isPressed = new Dictionary<KeyCode, bool>();

		foreach (KeyCode key in _key2button.Keys)
		{ _isPressed.Add(key, false); }
	}

	private void _InitializeKeys()
	{
		_keys = new List<KeyCode>();

		foreach (KeyCode key in _key2button.Keys)
		{ _keys.Add(key); }
	}

	public virtual void ResetPressed()
	{
		for (int __i=0; __i<_keys.Count; ++__i)
		{ _isPressed[_keys[__i]] = false; }
	}

	public virtual bool IsPressed(KeyCode key) 
	{ if(!_isPressed.ContainsKey(key)) { return false; } return _isPressed[key]; }

	/// <summary>
	/// Flags are set here in FixedUpdate and again in Update, since a frame may run no FixedUpdate,
	/// then consumed and cleared in Update, so each flag clicks its button at most once.
	/// </summary>
	protected virtual void UpdatePressed()
	{
		for (int __i=0; __i<_keys.Count; ++__i)
		{ _isPressed[_keys[__i]] = Input.GetKeyDown(_keys[__i]); }
	}

	protected virtual void CheckPressed()
	{
		// function for events

		for (int __i=0; __i<_keys.Count; ++__i)
		{ if(_isPressed[_keys[__i]]) { _key2button[_keys[__i]].onClick.Invoke(); }}

		ResetPressed();
	}

	private void _InitializeKeyButton()
	{
		_key2button = new Dictionary<KeyCode, Button>();

		for (int __i=0; __i<_key2buttonInspector.Length; ++__i)
		{ _key2button.Add(_key2buttonInspector[__i].key, _key2buttonInspector[__i].button); }
	}
	// EXTEND
	[System.Serializable]
	public class KeyButton 
	{ public KeyCode key; public Button button; }
}
