using System.Collections;
using UnityEngine;

public class DGSplashScreen : MonoBehaviour
{
    [SerializeField]
    protected float _duration = 2f;

    protected DGSplashScreenObserved _listeners = new DGSplashScreenObserved();

    public DGSplashScreenObserved listeners { get { return _listeners; } }

    /// <summary>
    /// Shows the splash and tells the listeners once _duration seconds of scaled time have passed.
    /// </summary>
    public void Play()
    {
        this.Show();
        StartCoroutine(IEPlaying());
    }

    protected IEnumerator IEPlaying()
    {
        yield return new WaitForSeconds(_duration);

        _listeners.OnSplashEnded(this);
    }
}
