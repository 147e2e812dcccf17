using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts as a new process would: an empty world and PlayerPrefs, a fixed seed, and the
/// app's static state cleared.
/// </summary>
public abstract class GameTest
{
    protected GameTest()
    {
        Host.Reset(7);
        typeof(DGB8UE_App).GetProperty("isInit").GetSetMethod(true).Invoke(null, new object[] { false });
        typeof(DGB8UE_App).GetField("_instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
    }

    /// <summary>Adds a script and sets its serialized fields, given as name, value pairs.</summary>
    protected static T Add<T>(GameObject go, params object[] fields) where T : Component
    {
        var c = go.AddComponent<T>();
        for (int i = 0; i < fields.Length; i += 2) Host.SetField(c, (string)fields[i], fields[i + 1]);
        return c;
    }

    /// <summary>A pool whose instances are clones of the inactive template.</summary>
    protected static DOGOMemFactory Pool(GameObject template)
    {
        template.SetActive(false);
        var go = new GameObject(template.name + "Pool");
        var creator = Add<DOGOCreator>(go, "prefab", template);
        var pool = Add<DOGOMemFactory>(go, "_creator", creator);
        pool.Initialize(false);
        return pool;
    }

    protected static bool Logged(string text) { return Host.log.Any(l => l.Contains(text)); }
}
