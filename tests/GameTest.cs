using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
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

    /// <summary>Starts the program as the example does and runs until the main menu shows.</summary>
    protected static void Start()
    {
        Host.RegisterScene("splash", Scenes.BuildSplash);
        Host.RegisterScene("main", Scenes.BuildMain);
        Host.LoadScene("splash");
        Host.Frames(60);
    }

    protected static DGB8UE_MainScene MainScene { get { return Object.FindObjectsOfType<DGB8UE_MainScene>()[0]; } }
    protected static DGB8UE_Game Game { get { return MainScene.game; } }

    /// <summary>Clicks the active button of that name and runs a frame.</summary>
    protected static void Click(string name)
    {
        Object.FindObjectsOfType<Button>().First(b => b.name == name).onClick.Invoke();
        Host.Frame();
    }

    protected static void Play()
    {
        Click("Play");
        Host.Frames(3);
    }

    protected static bool Shown(string name) { return GameObject.Find(name) != null; }
    protected static string Text(string name) { return Object.FindObjectsOfType<Text>().First(t => t.name == name).text; }

    /// <summary>A value as the game saves it in a registry of that key.</summary>
    protected static int Saved(string key)
    {
        var registry = Add<DOEncryptRegistry>(new GameObject("Registry"), "_registryName", key);
        registry.Initialize();
        return registry.GetInt();
    }

    protected static void Save(string key, int value)
    {
        var registry = Add<DOEncryptRegistry>(new GameObject("Registry"), "_registryName", key);
        registry.Set(value);
        registry.Save();
    }
}
