/*
 * Outcomes of a saved-game request; success is positive and every error is negative.
 */
namespace GooglePlayGames.BasicApi.SavedGame
{
    public enum SavedGameRequestStatus
    {
        AuthenticationError = -3,
        BadInputError = -4,
        InternalError = -2,
        Success = 1,
        TimeoutError = -1
    }
}
