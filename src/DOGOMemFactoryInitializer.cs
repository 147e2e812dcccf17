/*
 * Initializes each listed DOGOMemFactory at Awake or Start, as initState selects, and skips any
 * factory already marked isInit, so a factory shared with another initializer is set up once.
 */
using UnityEngine;

public class DOGOMemFactoryInitializer : MonoBehaviour
{
	public EDOInitState initState;

	[SerializeField]
	[Header("Factories")]
	private DOGOMemFactory[] _factories;

	protected virtual void Awake()
	{
		// AWAKE
		if      (initState == EDOInitState.AWAKE) { Initialize(); }
	}

	protected virtual void Start()
	{
		// START
		if      (initState == EDOInitState.START) { Initialize(); }
	}

	public void Initialize()
	{
		for(int i=0; i<_factories.Length; ++i)
		{ if (!_factories[i].isInit) { _factories[i].Initialize(false); }}
	}
}
