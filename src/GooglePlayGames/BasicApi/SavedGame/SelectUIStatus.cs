/*
 * Outcomes of the saved-game selection UI; the positive values are not errors and the negative
 * values are errors.
 */
namespace GooglePlayGames.BasicApi.SavedGame
{
    public enum SelectUIStatus
    {
        AuthenticationError = -3,
        BadInputError = -4,
        InternalError = -1,
        SavedGameSelected = 1,
        TimeoutError = -2,
        UserClosedUI = 2
    }
}
