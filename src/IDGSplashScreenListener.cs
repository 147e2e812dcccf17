/// <summary>
/// Splash screen service listeners
/// </summary>
public interface IDGSplashScreenListener : IDOListener
{
    /// <summary>
    /// When splash screen was ended
    /// </summary>
    void OnSplashEnded(DGSplashScreen splash);
}
