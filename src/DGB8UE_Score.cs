using UnityEngine;
//--------------------------------------------------------------------------------------------------
public class DGB8UE_Score : MonoBehaviour,
							IDOGOMemFactoryListener,
							IDGB8UE_EnemyListener
{
	/// <summary>
	/// Encrypted store that keeps the best score between sessions.
	/// </summary>
	[SerializeField] protected DOEncryptRegistry _bestScoreRegistry;
	[SerializeField] protected DOGOMemFactory[] _enemyFactories;

	protected int _restorePointScore;

	/// <summary>
	/// Saucers destroyed this round.
	/// </summary>
	public int score { get; protected set; }
	public int bestScore { get; protected set; }

	protected DGB8UE_ScoreObserved _listeners = new DGB8UE_ScoreObserved();
	public DGB8UE_ScoreObserved listeners { get { return _listeners; } }

	/// <summary>
	/// A pending restore point keeps the remembered score instead of starting from 0.
	/// </summary>
	public void Initialize()
	{
		_ListenEnemyFactories();
		if (useRestorePointOnInitialize) _BackupToRestorePoint();
		else score = 0;
		_InitializeBestScore();
		_listeners.OnScoreUpdated(this);
	}

	protected void _ListenEnemyFactories()
	{
		for (int i = 0; i < _enemyFactories.Length; ++i)
			_enemyFactories[i].listeners.Add(this, true);
	}

	protected void _InitializeBestScore()
	{
		if (!_bestScoreRegistry.isInit) _bestScoreRegistry.Initialize();
		bestScore = _bestScoreRegistry.GetInt();
	}

	public bool useRestorePointOnInitialize { get; set; }

	protected void _BackupToRestorePoint()
	{
		// The flag is consumed here, so only the next Initialize keeps the score.
		useRestorePointOnInitialize = false;
		score = _restorePointScore;
	}

	public void CreateRestorePoint()
	{
		_restorePointScore = score;
	}

	#region IDOMemFactoryListener - Instance allocated
	/// <summary>
	/// Every enemy from these pools reports its destruction here.
	/// </summary>
	public void OnInstanceAllocated(DOMemFactory<GameObject> factory, GameObject inst)
	{
		inst.GetComponent<DGB8UE_Enemy>().listeners.Add(this, true);
	}
	#endregion

	#region IDGB8UE_EnemyListener - Enemy destroyed
	/// <summary>
	/// One point per enemy; a new best is saved at once.
	/// </summary>
	public void OnEnemyDestroyed(DGB8UE_Enemy enemy)
	{
		++score;
		if (score > bestScore)
		{
			bestScore = score;
			_bestScoreRegistry.Set(bestScore);
			_bestScoreRegistry.Save();
		}
		_listeners.OnScoreUpdated(this);
	}
	#endregion
}
