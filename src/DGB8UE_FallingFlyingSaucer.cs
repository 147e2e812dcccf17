/*
 * Sends a saucer tumbling when its trigger is touched, and settles it when it lands, by driving
 * its Rigidbody2D and a track manager together. Falling, called from the trigger component, moves
 * the trigger to the SLING layer. It adds a randomly scaled and rotated push to the body's
 * velocity, sets a random rotation and starts the track manager at _speed. Touching a GROUND-layer
 * object calls OnFalled, which resets the body's velocity to _speed and gives the track manager a
 * fixed y speed of 1.5. OnActivated puts the trigger back on the DEFAULT layer and clears the
 * tracks; OnDeactivated clears them and stops the body.
 */
using UnityEngine;

[RequireComponent(typeof( Rigidbody2D ))]
public class DGB8UE_FallingFlyingSaucer : DOLineLoopedMotionChecker {
    [Header("PhysX")]
    [SerializeField]
    protected DGB8UE_FallingFlyingSaucerTrigger _trigger = null;
    [SerializeField]
    protected Vector2 _velocity = Vector2.zero;
    /// <summary>
    /// Last push applied by _FallingPhysX, kept after the fall starts.
    /// </summary>
    protected Vector2 _currentVector = Vector2.zero;
    [Header("Face")]
    [SerializeField]
    protected DGB8UE_PlayerTrackManager _trackManager = null;
    [SerializeField]
    protected float _minPower = 0.75f;
    [SerializeField] 
    protected float _maxPower = 2f;
    [SerializeField]
    protected float _minVelocityAngle = -30f;
    [SerializeField]
    protected float _maxVelocityAngle = 30f;
    [SerializeField]
    protected float _minAngle = -75f;
    [SerializeField]
    protected float _maxAngle = 75f;

    #region PhysX

    public void Falling()
    {
        _FallingPhysX();
        _FallingFace();
    }

    public void OnFalled()
    {
        _OnFalledPhysX();
        _OnFalledFace();
    }

    protected void _FallingPhysX()
    {
        _trigger.gameObject.layer = (int)EDGB8UE_PhysXLayer.SLING;

        // Scales the configured push by a random factor between _minPower and _maxPower (0.75 to 2
        // by default).
        _currentVector = _velocity * Random.Range(_minPower, _maxPower);
        // Rotates the push by a random angle in degrees, clockwise for positive values: (0, 2)
        // turned by 30° (sin 0.5, cos 0.866) becomes (1, 1.73). source keeps the unrotated copy
        // because x is overwritten before y is computed.
        float angle = Mathf.Deg2Rad * Random.Range(_minVelocityAngle, _maxVelocityAngle);
        Vector2 source = _currentVector;
        float sin = Mathf.Sin(angle), cos = Mathf.Cos(angle);
        _currentVector.x = (source.x * cos + source.y * sin);
        _currentVector.y = (-source.x * sin + source.y * cos);
        
        // The push is added to the existing velocity rather than replacing it.
        rb2d.velocity = rb2d.velocity + _currentVector;
        // Sets an absolute rotation in degrees between _minAngle and _maxAngle, not an added turn.
        rb2d.MoveRotation(Random.Range(_minAngle, _maxAngle));
    }
    
    protected void _OnFalledPhysX()
    {
        rb2d.velocity = _speed;
    }

    protected virtual void OnCollisionEnter2D(Collision2D collision)
    {
        // Only GROUND-layer contacts end the fall; other layers are ignored.
        switch ((EDGB8UE_PhysXLayer)collision.gameObject.layer)
        {
            case EDGB8UE_PhysXLayer.GROUND:
                {
                    OnFalled();
                }
                break;
            default:
                {
                }
                break;
        }
    }

    protected void OnActivated(DOGOMemFactory factory)
    {
        _trigger.gameObject.layer = (int)EDGB8UE_PhysXLayer.DEFAULT;
        _trackManager.Clear();
    }

    protected void OnDeactivated(DOGOMemFactory factory)
    {
        _trackManager.Clear();
        rb2d.velocity = Vector2.zero;
    }

    #endregion PhysX

    #region Face

    public DGB8UE_PlayerTrackManager trackManager { get { return _trackManager; } }

    protected void _FallingFace()
    {
        _trackManager.speed = _speed;
        _trackManager.Initialize();
    }

    protected void _OnFalledFace()
    {
        // x keeps the current speed and y is set to 1.5, replacing the speed given in
        // _FallingFace.
        _trackManager.speed = new Vector3(_speed.x, 1.5f,0f);
    }

    #endregion Face
}
