using System.Collections.Generic;
using UnityEngine;
//------------------------------------------------------------------------------
public class DGB8UE_Player : MonoBehaviour
{
	[SerializeField] protected DGB8UE_PlayerConfig _config = new DGB8UE_PlayerConfig();
	[Header("Parts")]
	[SerializeField] protected DGB8UE_PlayerFace _face;
	[SerializeField] protected DGB8UE_PlayerPhysX _physX;
	[SerializeField] protected DGB8UE_PlayerAudio _audio;
	[Header("Weapon")]
	[SerializeField] protected DOGOMemFactory _bombFactory;
	[SerializeField] protected Transform _gun;
	[SerializeField] protected float _shotInterval = 0.5f;
	[SerializeField] protected Vector2 _bombSpeed = new Vector2(8.0f, 0.0f);

	protected float _shotTimer;
	protected HashSet<GameObject> _bombs = new HashSet<GameObject>();
	protected Vector3 _startLocalPosition;

	protected DGB8UE_PlayerObserved _listener = new DGB8UE_PlayerObserved();
	public DGB8UE_PlayerObserved listener { get { return _listener; } }

	public DGB8UE_PlayerConfig config { get { return _config; } }
	public DGB8UE_Game game { get; protected set; }
	public bool isDead { get; protected set; }

	protected void Awake()
	{
		_startLocalPosition = transform.localPosition;
	}

	/// <summary>
	/// Puts the player back where Awake found it, at rest, with the plane's full hp, then sets up
	/// its parts.
	/// </summary>
	public void Initialize(DGB8UE_Game __game)
	{
		game = __game;
		isDead = false;
		_shotTimer = 0.0f;
		transform.localPosition = _startLocalPosition;
		_physX.rb2d.velocity = Vector2.zero;
		_config.Reset();
		_face.Initialize(this);
		_physX.Initialize(this);
		_audio.Initialize(this);
		if (!_bombFactory.isInit) _bombFactory.Initialize(false);
	}

	/// <summary>
	/// Fires every _shotInterval seconds of scaled time while alive and the round runs.
	/// </summary>
	protected void Update()
	{
		if (isDead || game.isGameOver) return;
		_shotTimer += Time.deltaTime;
		if (_shotTimer >= _shotInterval)
		{
			_shotTimer -= _shotInterval;
			Shoot();
		}
	}

	public void Shoot()
	{
		GameObject bomb = _bombFactory.Allocate();
		_bombs.Add(bomb);
		bomb.transform.position = _gun.position;
		bomb.GetComponent<DGB8UE_PlayerBombPhysX>().Shoot(_bombSpeed, _bombFactory);
		_listener.OnShooted(this);
	}

	public void Jump(float power)
	{
		if (isDead) return;
		_physX.Jump(power);
		_listener.OnJump(this);
	}

	/// <summary>
	/// Each hit costs one hp; the hit that takes it to 0 kills.
	/// </summary>
	public void Hited()
	{
		if (isDead) return;
		--_config.hp;
		_listener.OnHited(this);
		if (_config.hp == 0) _Dead();
	}

	/// <summary>
	/// The ground kills at once and ends the round.
	/// </summary>
	public void Falled()
	{
		if (!isDead)
		{
			_config.hp = 0;
			_Dead();
		}
		game.GameOver();
	}

	protected void _Dead()
	{
		isDead = true;
		_listener.OnDead(this);
	}

	/// <summary>
	/// Shots still in flight go back to their pool.
	/// </summary>
	public void Clear()
	{
		foreach (GameObject bomb in _bombs) _bombFactory.Free(bomb);
		_bombs.Clear();
		_face.Clear();
		_physX.Clear();
		_audio.Clear();
	}
}
