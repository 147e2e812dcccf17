/// <summary>
/// Type of audio player
/// </summary>
public enum EDOAudioPlayerType
{
    /// <summary>
    /// Unity saves enum fields as integers, so reordering these values changes what saved objects
    /// hold.
    /// </summary>
    EFFECT,
    MUSIC
}
