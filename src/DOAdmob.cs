/*
 * Base ad slot that only records state: Initialize clears the shown flag and counter, each ShowAd
 * sets the flag and adds one, and the base is always ready to show.
 */
using UnityEngine;

public class DOAdmob : MonoBehaviour
{
    public bool debug;

    public virtual bool isShown
    {
        get;
        protected set;
    }
    public virtual bool isReadyToShow
    {
        get
        {
            return true;
        }
    }
    public virtual int shownNumber
    {
        get;
        protected set;
    }

    public virtual void Initialize()
    {
        shownNumber = 0;
        isShown = false;
    }
    public virtual void ShowAd()
    {
        isShown = true;
        shownNumber++;
    }

    public virtual void Log(object message)
    {
        if (debug)
        {
            Debug.Log("DOAdBuddiz: " + message);
        }
    }
}
