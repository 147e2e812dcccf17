using UnityEngine;

/// <summary>
/// 敌机服务器接口
/// </summary>
public interface IDGB8UE_EnemyListener : IDOListener
{
    /// <summary>
    /// 当敌机被摧毁时会触发。
    /// </summary>
    /// <param name="enemy">The enemy which wos destroyed</param>
    void OnEnemyDestroyed(DGB8UE_Enemy enemy);
}
