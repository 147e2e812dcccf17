/*
 * Each time the cloud is enabled, its sprite gets a random alpha between _minAlpha and _maxAlpha.
 */
using UnityEngine;

public class DGB8UE_Cloud : MonoBehaviour
{
    [SerializeField]
    protected SpriteRenderer _face;

    [SerializeField]
    protected float _minAlpha;

    [SerializeField]
    protected float _maxAlpha;

    protected void OnEnable()
    {
        _face.color = _face.color.SetAlpha(Random.Range(_minAlpha, _maxAlpha));
    }
}
