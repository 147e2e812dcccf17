/*
 * Reports a single mission to Giftiz. CheckMission completes it the first time a value reaches
 * missionValue, and later calls do nothing because no shown code clears the completed flag.
 * Initialize runs from Awake or Start depending on initState and only logs; Log prints only when
 * debug is on.
 */
using UnityEngine;

using DOVE.Unity;

public class DOGiftiz : MonoBehaviour
{
    public bool debug;
    public EDOInitState initState;
    public string missionName;
    public int missionValue;
    protected bool _isMissionCompleted = false;

    #region Initialization

    protected virtual void Awake()
    {
        if( initState == EDOInitState.AWAKE )
        {
            Initialize();
        }
    }

    protected virtual void Start()
    {
        if (initState == EDOInitState.START) {
            Initialize();
        }
    }

    public virtual void Initialize() {
        Log("Initialized!");
    }

    #endregion Initialization

    #region Flow

    protected void _CompleteMission()
    {
        Log("Mission completed!");
        _isMissionCompleted = true;
        GiftizBinding.missionComplete();
    }

    public void CheckMission(int value)
    {
        // With missionValue 100, a value of 80 does nothing, 120 completes the mission, and a
        // later 150 is ignored.
        if(!_isMissionCompleted && value >= missionValue)
        {
            _CompleteMission();
        }        
    }

    #endregion Flow

    #region Support

    public void Log(object message)
    {
        if( !debug ) { return; }
        Debug.Log("Giftiz: " + message);
    }

    #endregion Support
}
