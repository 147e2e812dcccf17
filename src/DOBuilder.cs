/*
 * Extension helpers that attach a component implementing IDOBuilder to a GameObject, on a child or
 * on the object itself, and then call its Build. The overloads that take an instance reuse it when
 * it is non-null and otherwise create one, so a caller can pass a field that may be empty and
 * store the result.
 */
using UnityEngine;

public static class DOBuilder
{
	public static T Build<T>(this GameObject parent, string name) where T : Component, IDOBuilder
	{
		GameObject __instGO = null;
		// 同じ名前のものがすでに作成されていたらそれを取る
		if (parent.transform.FindChild(name) != null) { __instGO = parent.transform.FindChild(name).gameObject; }
		else { __instGO = new GameObject(name); }

		// The node is parented and reset to the parent's origin and orientation even when an
		// existing child was found, so a reused child is snapped back too.
		__instGO.transform.parent   = parent  .transform;
		__instGO.transform.localPosition = Vector3.zero;
		__instGO.transform.localRotation = Quaternion.identity;

		T __comp = __instGO.GetAdd<T>();
		__comp.Build();

		return __comp;
	}

	public static T Build<T>(this GameObject parent, T inst, string name) where T : Component, IDOBuilder
	{
		if(inst != null)
		{
			inst.transform.parent   = parent.transform;
			inst.transform.localPosition = Vector3.zero;
			inst.transform.localRotation = Quaternion.identity;
			inst.Build();
		}
		else
		{
			inst = Build<T>(parent, name);
		}
		return inst;
	}
	
	public static T BuildAtObject<T>(this GameObject go) where T : Component, IDOBuilder
	{
		T __comp = go.GetAdd<T>();
		__comp.Build();
		return __comp;
	}

	public static T BuildAtObject<T>(this GameObject go, T inst) where T : Component, IDOBuilder
	{
		if (inst != null) {
			inst.Build();
		}
		else
		{
			inst = BuildAtObject<T>(go);
		}
		return inst;
	}
}
