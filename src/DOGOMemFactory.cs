using UnityEngine;

/// <summary>
/// GameObject pool. Allocated instances are activated and get OnActivated(factory); freed ones get
/// OnDeactivated(factory) and are deactivated.
/// </summary>
public class DOGOMemFactory : DOMemFactory<GameObject>
{
	[SerializeField]
	protected DOGOCreator _creator;

	protected override IDOCreator<GameObject> creator { get { return _creator; } }

	protected override void _OnAllocated(GameObject inst)
	{
		inst.SetActive(true);
		inst.SendMessage("OnActivated", this, SendMessageOptions.DontRequireReceiver);
	}

	protected override void _OnFreed(GameObject inst)
	{
		inst.SendMessage("OnDeactivated", this, SendMessageOptions.DontRequireReceiver);
		inst.SetActive(false);
	}
}
