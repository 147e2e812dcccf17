/*
 * Internal contract for loading and updating app state slots, with results reported through a
 * listener.
 */
namespace GooglePlayGames.Native
{
    using GooglePlayGames.BasicApi;

    internal interface AppStateClient
    {
        void LoadState(int slot, OnStateLoadedListener listener);
        void UpdateState(int slot, byte[] data, OnStateLoadedListener listener);
    }
}
