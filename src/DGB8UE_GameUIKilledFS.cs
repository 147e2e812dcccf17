/*
 * Keeps a score label and its shadow in step with the score. Initialize writes the current value
 * once and then registers as a listener, so each update rewrites both labels as "Score: " followed
 * by the number.
 */
using UnityEngine;
using UnityEngine.UI;

public class DGB8UE_GameUIKilledFS : MonoBehaviour, IDGB8UE_ScoreListener
{
    [SerializeField]
    protected DGB8UE_Score _score = null;
    [SerializeField]
    protected Text _textui = null;
    [SerializeField]
    protected Text _shadowTextui = null;

    public void Initialize()
    {
        Reset();
        _score.listeners.Add(this, true);
    }

    public void Reset()
    {
        OnScoreUpdated(_score);
    }

    public void OnScoreUpdated(DGB8UE_Score score)
    {
        string text = "Score: " + score.score;
        _textui.text = text;
        _shadowTextui.text = text;
    }    
}
