/// <summary>
/// Flying saucer listener
/// </summary>
public interface IDGB8UE_FlyingSaucerListener : IDGB8UE_EnemyListener
{
}
