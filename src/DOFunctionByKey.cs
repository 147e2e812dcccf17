/*
 * Turns a key press into a click on the assigned UI button. Both update loops latch a press,
 * Update acts on it, and then Update clears it.
 */
using UnityEngine;

public class DOFunctionByKey : MonoBehaviour, IDOBuilder {

	#region Fields

	[SerializeField]
	protected KeyCode _key;
	[SerializeField]
	protected UnityEngine.UI.Button _button;

    protected bool _isPressed = false;

    #endregion

    #region Functions

    public void CatchKey()
    {
        _isPressed |= Input.GetKeyDown(_key);
    }

    public void CheckKey()
    {
        if (_isPressed)
            _button.onClick.Invoke();
    }

	#endregion

	#region Events

	protected virtual void FixedUpdate () {
        CatchKey();
	}

    protected virtual void Update()
    {
        CatchKey();

        CheckKey();

        // Reset so a latched press clicks the button only once.
        _isPressed = false;
    }

    #endregion

    #region IDOBuilder implementation

    public virtual void Build()
    {}
    
    #endregion
}
