/*
 * Calls OnSplashEnded on every listener in _list, after RemoveNullListener, once the splash's wait
 * ends.
 */
using UnityEngine;

public class DGSplashScreenObserved : DOObserved<IDGSplashScreenListener>, IDGSplashScreenListener
{
    public void OnSplashEnded(DGSplashScreen splash)
    {
        RemoveNullListener();

        foreach (IDGSplashScreenListener listener in _list)
        {
            listener.OnSplashEnded(splash);
        }
    }
}
