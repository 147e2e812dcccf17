using GooglePlayGames;
using UnityEngine;

/// <summary>
/// Starts and authenticates google play service
/// </summary>
public class DOGooglePlayService : MonoBehaviour
{

    #region Fields

    /// <summary>
    /// Passed to PlayGamesPlatform.DebugLogEnabled before Activate.
    /// </summary>
    public bool debugLogEnabled = false;

    /// <summary>
    /// When false, Authenticate must be called separately before reporting progress or scores.
    /// </summary>
    public bool authenticateAtInit = true;

    #endregion

    #region Functions

    /// <summary>
    /// Initialize Google play service requirements
    /// </summary>
    public virtual void Initialize()
    {
        // recommended for debugging:
        PlayGamesPlatform.DebugLogEnabled = debugLogEnabled;
        // Activate the Google Play Games platform
        PlayGamesPlatform.Activate();

        // Authentication runs through Social.localUser, which reaches Play Games only after
        // Activate above.
        if (authenticateAtInit)
            Authenticate();
    }

    /// <summary>
    /// Authenticate current player on Google play
    /// </summary>
    public virtual void Authenticate()
    {
        // The success flag is ignored, so a failed sign-in raises no error here.
        Social.localUser.Authenticate(success =>
        {
        });
    }

    #endregion

    #region Deinitialization

    public virtual void Clear()
    {}

    #endregion

}
