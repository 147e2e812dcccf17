/*
 * Broadcasts an enemy's destruction to each registered listener, after RemoveNullListener has
 * pruned the list.
 */
using UnityEngine;

public class DGB8UE_EnemyObserved : DOObserved<IDGB8UE_EnemyListener>, IDGB8UE_EnemyListener
{
    public void OnEnemyDestroyed(DGB8UE_Enemy enemy)
    {
        RemoveNullListener();

        foreach (IDGB8UE_EnemyListener listener in _list)
        {
            listener.OnEnemyDestroyed(enemy);
        }
    }
}
