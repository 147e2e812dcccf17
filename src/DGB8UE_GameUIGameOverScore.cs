/*
 * Shows the current score and the best score in two labels, read each time the object is enabled
 * or when UpdateScore is called.
 */
using UnityEngine;
using UnityEngine.UI;

public class DGB8UE_GameUIGameOverScore : MonoBehaviour {

    [SerializeField]
    protected DGB8UE_Score _score = null;
    [SerializeField]
    protected Text _scoreUI = null;
    [SerializeField]
    protected Text _bestScoreUI = null;

    protected void OnEnable() {
        UpdateScore();
    }

    public void UpdateScore() {
        _scoreUI.text = _score.score.ToString();
        _bestScoreUI.text = _score.bestScore.ToString();
    }
}
