/// <summary>
/// Score service listener
/// </summary>
public interface IDGB8UE_ScoreListener : IDOListener
{
    /// <summary>
    /// When player was get score
    /// </summary>
    void OnScoreUpdated(DGB8UE_Score score);
}
