using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The DO library pieces the jobs rest on: pools, looped motion, saved registries, ads.</summary>
public class LibraryTests : GameTest, IDGB8UE_ItemsGeneratorItemListener, IDOGOMemFactoryListener
{
    /// <summary>
    /// xUnit makes a new test object for each test, so every test starts with an empty list that
    /// the listener methods below fill in call order.
    /// </summary>
    readonly List<string> _events = new List<string>();

    void IDGB8UE_ItemsGeneratorItemListener.OnActivated(DGB8UE_ItemsGeneratorItem item) { _events.Add("activated " + item.id); }
    void IDGB8UE_ItemsGeneratorItemListener.OnDeactivated(DGB8UE_ItemsGeneratorItem item) { _events.Add("deactivated " + item.id); }
    /// <summary>
    /// Records every allocation the pool reports, and the sequence checked below shows that reused
    /// instances are included.
    /// </summary>
    void IDOMemFactoryListener<GameObject>.OnInstanceAllocated(DOMemFactory<GameObject> factory, GameObject inst) { _events.Add("allocated"); }

    [Fact]
    public void PoolReusesFreedInstancesSendsMessagesAndIgnoresADoubleFree()
    {
        var pool = Pool(Add<DGB8UE_ItemsGeneratorItem>(new GameObject("Saucer")).gameObject);
        pool.listeners.Add(this);

        GameObject first = pool.Allocate();
        var item = first.GetComponent<DGB8UE_ItemsGeneratorItem>();
        item.listeners.Add(this);
        Assert.True(first.activeSelf);
        pool.Free(first);
        // A second Free of the same instance adds no second "deactivated" event, which is how the
        // test checks that a double free is ignored.
        pool.Free(first);
        Assert.False(first.activeSelf);
        // The freed instance is handed out again before any new one is made.
        Assert.Same(first, pool.Allocate());
        GameObject second = pool.Allocate();

        Assert.NotSame(first, second);
        // The first Allocate gives "allocated", with no "activated" because the item listener is
        // not yet added. Free then gives "deactivated", and the reuse gives "activated" followed
        // by "allocated". The new second instance gives only "allocated", since its item has no
        // listener from this test.
        Assert.Equal(new[] { "allocated", "deactivated " + item.id, "activated " + item.id, "allocated", "allocated" }, _events);
    }

    [Fact]
    public void LoopedMotionReplacesAnItemThatLeavesTheMainAreaAndStopsOnClear()
    {
        var template = new GameObject("Cloud");
        template.AddComponent<Rigidbody2D>().isKinematic = true;
        template.AddComponent<DOLineLoopedMotionChecker>();
        var pool = Pool(template);
        var go = new GameObject("Clouds");
        var ga = Add<DOLineLoopedMotionGenerateArea>(go, "_minSpeed", new Vector2(-10f, 0f), "_maxSpeed", new Vector2(-10f, 0f),
            "_bounds", new DOBounds2D(0f, 0f, 0f, 0f));
        var main = Add<DOLineLoopedMotionMainArea>(go, "_bounds", new DOBounds2D(-1f, 1f, 1f, -1f));
        var llm = Add<DOLineLoopedMotion>(go, "_startArea", ga, "_mainArea", main, "_generateAreas", new[] { ga },
            "_factories", new[] { pool }, "_startNumber", 1);
        pool.listeners.Add(this);
        llm.Initialize();

        // Three allocations in twelve frames, with a single checker still found, show that items
        // leaving the main area are replaced one for one rather than added.
        Host.Frames(12);
        Assert.Equal(3, _events.Count);
        Assert.Single(Object.FindObjectsOfType<DOLineLoopedMotionChecker>());

        // After Clear, no further allocation happens and no checker is found.
        llm.Clear();
        Host.Frames(12);
        Assert.Equal(3, _events.Count);
        Assert.Empty(Object.FindObjectsOfType<DOLineLoopedMotionChecker>());
    }

    [Fact]
    public void LoopedMotionWithoutAStartAreaStartsItsItemsInTheGenerateAreas()
    {
        var template = new GameObject("Cloud");
        template.AddComponent<Rigidbody2D>().isKinematic = true;
        template.AddComponent<DOLineLoopedMotionChecker>();
        var go = new GameObject("Clouds");
        // With _useStartArea false and no start area given, both start items must come from the
        // generate area, whose fields are left at their defaults.
        var llm = Add<DOLineLoopedMotion>(go, "_useStartArea", false, "_mainArea", Add<DOLineLoopedMotionMainArea>(go),
            "_generateAreas", new[] { Add<DOLineLoopedMotionGenerateArea>(go) }, "_factories", new[] { Pool(template) }, "_startNumber", 2);
        llm.Initialize();
        // Initialize alone places both items, without any frame being run.
        Assert.Equal(2, Object.FindObjectsOfType<DOLineLoopedMotionChecker>().Length);
        llm.Clear();
        Assert.Empty(Object.FindObjectsOfType<DOLineLoopedMotionChecker>());
    }

    [Fact]
    public void RegistryValueSurvivesANewObjectAndIsNotStoredAsPlainText()
    {
        var saved = Add<DOEncryptRegistry>(new GameObject("Best"), "_registryName", "best");
        saved.Initialize();
        Assert.Equal(0, saved.GetInt());
        // The second object below reads only what this Save stored in PlayerPrefs.
        saved.Set(1234);
        saved.Save();

        var loaded = Add<DOEncryptRegistry>(new GameObject("Best"), "_registryName", "best");
        loaded.Initialize();
        Assert.Equal(1234, loaded.GetInt());
        // The value is kept as a PlayerPrefs string under the registry name, and the digits 1234
        // must not appear in that string.
        Assert.DoesNotContain("1234", PlayerPrefs.GetString("best"));
    }

    [Fact]
    public void RegistryArrayKeepsItsValuesAndReadsZeroAndMaxValueAsZero()
    {
        var saved = Add<DOEncryptRegistryArray>(new GameObject("Planes"), "_registryName", "planes");
        saved.Initialize();
        // Element 0 is never set and reads 0. 0xD800 reads back unchanged, while ushort.MaxValue
        // reads back as 0 after the round trip, as the final assertion requires.
        saved.ResizeArrayTo(4);
        saved.SetArrayElement(1, 0xD800);
        saved.SetArrayElement(2, ushort.MaxValue);
        saved.SetArrayElement(3, 7);
        saved.Save();

        var loaded = Add<DOEncryptRegistryArray>(new GameObject("Planes"), "_registryName", "planes");
        loaded.Initialize();
        Assert.Equal(new ushort[] { 0, 0xD800, 0, 7 }, Enumerable.Range(0, 4).Select(i => loaded.GetArrayElement(i)));
    }

    [Fact]
    public void AdManagerShowsANeverShownAdFirstThenTheLeastShown()
    {
        var go = new GameObject("Ads");
        var first = Add<DOAdmob>(new GameObject("First"));
        var second = Add<DOAdmob>(new GameObject("Second"));
        var manager = Add<DOMultiAdmobManager>(go, "_admobslist", new[] { first, second }, "_count", 2);
        manager.Initialize();
        // The first ad is shown once outside the manager, which leaves the second ad as the
        // never-shown one.
        first.ShowAd();

        // The first TryShowAds shows nothing and the second shows the never-shown second ad, as
        // the two assertions record, so with _count 2 a show comes on the second call.
        manager.TryShowAds();
        Assert.Equal(new[] { 1, 0 }, new[] { first.shownNumber, second.shownNumber });
        manager.TryShowAds();
        Assert.Equal(new[] { 1, 1 }, new[] { first.shownNumber, second.shownNumber });
        // ShowAd shows at once: from 1,1 the counts go to 2,1, then 2,2, then 3,2, so a tie goes
        // to the ad earlier in the list.
        manager.ShowAd();
        manager.ShowAd();
        manager.ShowAd();
        Assert.Equal(new[] { 3, 2 }, new[] { first.shownNumber, second.shownNumber });
    }

    [Fact]
    public void BuilderLocationableAndAdmobManager()
    {
        var root = new GameObject("Root");
        root.transform.position = new Vector3(5f, 0f, 0f);
        // Build makes a child named Creator at the root's position, and a second Build with that
        // name returns the same component.
        var creator = root.Build<DOGOCreator>("Creator");
        Assert.Equal(new Vector3(5f, 0f, 0f), creator.transform.position);
        Assert.Same(creator, root.Build<DOGOCreator>("Creator"));

        var location = Add<DOLocationable>(creator.gameObject, "_location", EDOLocation.LOCAL);
        // In LOCAL mode the point is relative to the parent at (5,0,0), so (1,2,0) lands at world
        // (6,2,0).
        location.SetPosition(new Vector3(1f, 2f, 0f));
        Assert.Equal(new Vector3(6f, 2f, 0f), creator.transform.position);
        // In WORLD mode the same object reports its world position, and a world point converts to
        // itself.
        location.location = EDOLocation.WORLD;
        Assert.Equal(new Vector3(6f, 2f, 0f), location.GetPosition());
        Assert.Equal(new Vector3(6f, 2f, 0f), location.ToWorldPoint(new Vector3(6f, 2f, 0f)));

        var ads = Add<DOAdmobManager>(new GameObject("Ads"), "debug", true, "_count", 3);
        ads.Initialize();
        // Seven calls with _count 3 log two shows, which matches a show on the third and sixth
        // calls.
        for (int i = 0; i < 7; ++i) ads.TryToShowInterstitial();
        Assert.Equal(2, Host.log.Count(l => l == "DOAdmob: show interstitial!c"));
    }
}
