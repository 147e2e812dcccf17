/*
 * Persistent app root. The first instance becomes the static i and survives scene loads. It starts
 * the ad, gift, version and Google Play services in a fixed order, then plays the optional splash
 * screen. When the splash reports its end, it loads the "main" scene.
 */
using UnityEngine;

public class DGB8UE_App : MonoBehaviour, IDGSplashScreenListener, IDOListener
{
    protected static DGB8UE_App _instance;

    [SerializeField, Tooltip("Splash screen")]
    protected DGSplashScreen _splash;

    [SerializeField]
    protected DGB8UE_Version _version;

    [SerializeField]
    protected DOGiftiz _giftiz;

    [SerializeField]
    protected DGB8UE_Admob _admob;

    [SerializeField]
    protected DOGooglePlay _googlePlay;

    public static DGB8UE_App i { get { return _instance; } }
    public DGB8UE_Admob admob { get { return _admob; } }
    public DOGiftiz gifriz { get { return _giftiz; } }
    public DOGooglePlay googlePlay { get { return _googlePlay; } }
    public DGB8UE_Version version { get { return _version; } }

    public static bool isInit
    {
        get; protected set;
    }

    /// <summary>
    /// isInit is static, so only the first instance initializes and becomes i, kept across scene
    /// loads; later ones, such as after a scene reload, skip it.
    /// </summary>
    protected virtual void Awake()
    {
        if (!isInit)
        {
            _instance = this;
            DontDestroyOnLoad(gameObject);
            Initialize();
            isInit = true;
        }
    }

    /// <summary>
    /// The four services start before the splash plays, so they are ready by the time the splash
    /// ends and "main" loads; with no splash assigned, no scene is loaded from here.
    /// </summary>
    public void Initialize()
    {
        _admob.Initialize();
        _giftiz.Initialize();
        _version.Initialize();
        _googlePlay.Initialize();

        if (_splash != null)
        {
            _splash.listeners.Add(this, true);
            _splash.Play();
        }

        Debug.Log("App is initialized!");
    }

    public void OnSplashEnded(DGSplashScreen splash)
    {
        LoadScene("main");
    }

    /// <summary>
    /// Loads by scene name through the legacy Application.LoadLevel.
    /// </summary>
    public void LoadScene(string scene)
    {
        Application.LoadLevel(scene);
    }
}
