/*
 * Selects whether saved-game reads may use the cache or must use the network.
 */
namespace GooglePlayGames.BasicApi.SavedGame
{
    public enum DataSource
    {
        ReadCacheOrNetwork,
        ReadNetworkOnly
    }
}
