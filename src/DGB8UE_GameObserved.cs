/*
 * Forwards game events to the registered game listeners. Each method calls RemoveNullListener
 * first, then makes the same call on every listener in _list, in list order.
 */
using UnityEngine;

public class DGB8UE_GameObserved : DOObserved<IDGB8UE_GameListener>, IDGB8UE_GameListener
{
    public void OnPause(DGB8UE_Game game, bool isPause)
    {
        RemoveNullListener();

        foreach (IDGB8UE_GameListener listener in _list)
        {
            listener.OnPause(game, isPause);
        }
    }

    public void OnGameOver(DGB8UE_Game game)
    {
        RemoveNullListener();

        foreach (IDGB8UE_GameListener listener in _list)
        {
            listener.OnGameOver(game);
        }
    }

    public void OnDeath(DGB8UE_Game game)
    {
        RemoveNullListener();

        foreach (IDGB8UE_GameListener listener in _list)
        {
            listener.OnDeath(game);
        }
    }
}
