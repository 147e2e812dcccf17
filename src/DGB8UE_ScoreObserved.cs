/*
 * Forwards score updates, raised by Score.Initialize and by each destroyed enemy, to every
 * listener in _list after RemoveNullListener.
 */
using UnityEngine;
//--------------------------------------------------------------------------------------------------
public class DGB8UE_ScoreObserved : DOObserved<IDGB8UE_ScoreListener>,
									IDGB8UE_ScoreListener
{
	public void OnScoreUpdated(DGB8UE_Score score)
	{
		RemoveNullListener();
		foreach (IDGB8UE_ScoreListener listener in _list)
			listener.OnScoreUpdated(score);
	}
}
