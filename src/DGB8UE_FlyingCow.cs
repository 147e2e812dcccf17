/*
 * Plays the cow animation at a random playback speed each time the object is enabled, and hides
 * the cow model once OnCowOnTheShip is called.
 */
using UnityEngine;

using DOVE.Unity;

public class DGB8UE_FlyingCow : MonoBehaviour {
    [SerializeField]
    protected GameObject _cow = null;
    [SerializeField]
    protected Animator _animator = null;
    [SerializeField]
    protected float _minSpeed = 0.75f;
    [SerializeField]
    protected float _maxSpeed = 1.2f;

    protected void OnEnable() {
        Initialize();
    }

    public void Initialize() {
        _cow.Show();
        // Random.Range with floats can return any speed between 0.75 and 1.2 by default, both ends
        // included.
        _animator.speed = Random.Range(_minSpeed, _maxSpeed);
        _animator.Play("FlyingCowAnimation");
    }

    public void OnCowOnTheShip() {
        _cow.Hide();
    }

    public void OnAnimationEnded() {
    }
}
