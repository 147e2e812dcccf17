using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The smoke track of a falling saucer: puffs from a pool, emitted at this position.
/// </summary>
public class DGB8UE_PlayerTrackManager : MonoBehaviour
{
    [SerializeField]
    protected float _interval = 0.1f;
    [SerializeField]
    protected float _lifetime = 1f;

    protected bool _isEmitting = false;
    protected float _timer = 0f;
    protected List<GameObject> _puffs = new List<GameObject>();
    protected List<float> _ages = new List<float>();

    public DOGOMemFactory factory { get; set; }
    public Vector3 speed { get; set; }

    public void Initialize()
    {
        _timer = 0f;
        _isEmitting = true;
    }

    /// <summary>
    /// Puffs move by speed and go back to the pool after _lifetime; while emitting, a new puff
    /// comes every _interval.
    /// </summary>
    protected void Update()
    {
        float delta = Time.deltaTime;

        for (int i = _puffs.Count - 1; i >= 0; i--)
        {
            _ages[i] += delta;
            if (_ages[i] >= _lifetime)
            {
                factory.Free(_puffs[i]);
                _puffs.RemoveAt(i);
                _ages.RemoveAt(i);
            }
            else
            {
                _puffs[i].transform.position += speed * delta;
            }
        }

        if (!_isEmitting)
        {
            return;
        }

        _timer += delta;
        if (_timer >= _interval)
        {
            _timer -= _interval;
            _Emit();
        }
    }

    protected void _Emit()
    {
        GameObject puff = factory.Allocate();
        puff.transform.position = transform.position;
        _puffs.Add(puff);
        _ages.Add(0f);
    }

    /// <summary>
    /// Frees every puff and stops emitting.
    /// </summary>
    public void Clear()
    {
        _isEmitting = false;
        for (int i = 0; i < _puffs.Count; i++)
        {
            factory.Free(_puffs[i]);
        }
        _puffs.Clear();
        _ages.Clear();
    }
}
