// The two scenes, built in code as Unity would load them from scene files: objects, serialized fields
// (set by name, as the serializer does), inactive prefab templates for the pools, blank named art, and
// the project settings the scenes rely on (gravity, the layer collision matrix, Unity Ads test mode).
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.Events;
using UnityEngine.UI;
using L = EDGB8UE_PhysXLayer;

public static class Scenes
{
    #region helpers

    /// <summary>Adds a script and sets its serialized fields, given as name, value pairs.</summary>
    static T Add<T>(GameObject go, params object[] fields) where T : Component
    {
        // Adds the component and passes it straight to Set, so a component and its fields are made
        // in one call and the typed result can be nested inside another Add.
        return Set(go.AddComponent<T>(), fields);
    }

    /// <summary>
    /// Fields come in name, value pairs. An odd count makes the last fields[i + 1] throw
    /// IndexOutOfRangeException. A name that is not a string throws InvalidCastException.
    /// </summary>
    static T Set<T>(T target, params object[] fields)
    {
        // Steps by two, so ("_duration", 1f) makes a single SetField call. Pairs are applied in
        // the order given.
        for (int i = 0; i < fields.Length; i += 2) Host.SetField(target, (string)fields[i], fields[i + 1]);
        // Returns the same object with its own type, so Set can wrap a newly built component and
        // still be assigned to a typed variable.
        return target;
    }

    /// <summary>A child object at a local position (a root object when parent is null); UI children get a RectTransform.</summary>
    static GameObject Child(GameObject parent, string name, float x = 0f, float y = 0f, L layer = L.DEFAULT, bool rect = false)
    {
        // A child of any RectTransform also gets one. Under "Canvas" or "GameUI", every descendant
        // therefore becomes a UI object without passing rect.
        rect |= parent != null && parent.transform is RectTransform;
        // Passing typeof(RectTransform) makes the object start with a RectTransform in place of a
        // plain Transform.
        var go = rect ? new GameObject(name, typeof(RectTransform)) : new GameObject(name);
        go.layer = (int)layer;
        // The parent is set before localPosition, so x and y are offsets from the parent. Setting
        // the position first would keep the world position through the reparenting and give a
        // different local offset.
        if (parent != null) go.transform.parent = parent.transform;
        go.transform.localPosition = new Vector3(x, y, 0f);
        return go;
    }

    /// <summary>
    /// Deactivates and returns the same object, so it can wrap Child inline.
    /// </summary>
    static GameObject Hidden(GameObject go) { go.SetActive(false); return go; }

    /// <summary>A prefab: an inactive template that a pool's creator clones.</summary>
    static GameObject Template(string name, L layer = L.DEFAULT, bool rect = false) { return Hidden(Child(null, name, 0f, 0f, layer, rect)); }

    /// <summary>
    /// Creates the ScriptableObject in memory and sets its fields. It is never stored as a file.
    /// </summary>
    static T Asset<T>(params object[] fields) where T : ScriptableObject { return Set(ScriptableObject.CreateInstance<T>(), fields); }

    /// <summary>
    /// The sprite carries only a name, which is what Program.Show prints.
    /// </summary>
    static Sprite Art(string name) { return new Sprite { name = name }; }
    static SpriteRenderer Art(GameObject go, string sprite) { return Add<SpriteRenderer>(go, "sprite", Art(sprite)); }
    /// <summary>
    /// The text goes into the "_text" field. It defaults to empty, so score and price labels start
    /// blank.
    /// </summary>
    static Text Label(GameObject parent, string name, string text = "") { return Add<Text>(Child(parent, name), "_text", text); }
    static Vector2 V(float x, float y) { return new Vector2(x, y); }
    /// <summary>
    /// The argument order is left, top, right, bottom, so top is larger than bottom in every call,
    /// as in B(-11f, 8f, 15f, -8f).
    /// </summary>
    static DOBounds2D B(float left, float top, float right, float bottom) { return new DOBounds2D(left, top, right, bottom); }
    static BoxCollider2D Box(GameObject go, float w, float h, bool trigger = false) { return Add<BoxCollider2D>(go, "_size", V(w, h), "isTrigger", trigger); }
    static Rigidbody2D Body(GameObject go, float gravityScale) { return Add<Rigidbody2D>(go, "gravityScale", gravityScale); }
    /// <summary>
    /// The key names the saved value, such as "best_score", "coins" or "keys".
    /// </summary>
    static DOEncryptRegistry Registry(GameObject go, string key) { return Add<DOEncryptRegistry>(go, "_registryName", key); }

    /// <summary>
    /// Every clip is created at full volume 1, with a blank AudioClip named for the sound.
    /// </summary>
    static DOAudioPlayer.AudioClipInfo Clip(string id, string clip)
    { return new DOAudioPlayer.AudioClipInfo { id = id, clip = new AudioClip { name = clip }, volume = 1f }; }

    /// <summary>A sound player (built with DOBuilder) and its clips.</summary>
    static DOAudioPlayer Audio(DOAudioPlayer player, EDOInitState init, params DOAudioPlayer.AudioClipInfo[] clips)
    { return Set(player, "initState", init, "_clipsInfo", clips); }

    /// <summary>A button whose onClick is wired in the scene.</summary>
    static Button Btn(GameObject parent, string name, UnityAction onClick)
    {
        // The button sits on its own child object, so Program.Click can find it by that object's
        // name.
        var button = Child(parent, name).AddComponent<Button>();
        // The listener is added in code, so onClick.Invoke from Program.Click runs the lambda
        // given here.
        button.onClick.AddListener(onClick);
        return button;
    }

    /// <summary>A pool with its creator (made with DOBuilder) cloning the template.</summary>
    static T Pool<T>(GameObject parent, string name, GameObject template, int number) where T : DOGOMemFactory
    {
        // The creator is built as a "Creator" child of the pool's object. Its prefab is the
        // inactive template.
        var go = Child(parent, name);
        var creator = Set(go.Build<DOGOCreator>("Creator"), "prefab", template);
        // The pool gets its creator and the number of clones, _initNumber, that it is configured
        // with.
        return Add<T>(go, "_creator", creator, "_initNumber", number);
    }

    static A Area<A>(GameObject llm, string name, DOBounds2D bounds, Vector2 minSpeed, Vector2 maxSpeed) where A : DOLineLoopedMotionGenerateArea
    {
        // Generic so that subclasses such as the grass and mountain generators take the same
        // bounds and speed range as a plain generate area.
        return Add<A>(Child(llm, name), "_bounds", bounds, "_minSpeed", minSpeed, "_maxSpeed", maxSpeed);
    }

    /// <summary>A line-looped motion on go: items from the pool start in start, respawn in gen, leave the main bounds.</summary>
    static T Llm<T>(GameObject go, bool debug, DOGOMemFactory pool, int number, DOBounds2D main,
        DOLineLoopedMotionGenerateArea start, DOLineLoopedMotionGenerateArea gen) where T : DOLineLoopedMotion
    {
        // Each motion gets its own "MainArea" child holding the main bounds.
        var mainArea = Add<DOLineLoopedMotionMainArea>(Child(go, "MainArea"), "_bounds", main);
        // Each motion has exactly one generate area and one factory. It takes start positions from
        // the start area (_useStartArea is true) and is not initialized by its own state
        // (_initState is NONE).
        return Add<T>(go, "debug", debug, "_startArea", start, "_mainArea", mainArea, "_generateAreas", new[] { gen },
            "_factories", new DOGOMemFactory[] { pool }, "_initState", EDOInitState.NONE, "_startNumber", number, "_useStartArea", true);
    }

    /// <summary>
    /// Physics2D.IgnoreLayerCollision works on a symmetric matrix, so the order of a and b does not
    /// matter.
    /// </summary>
    static void Ignore(L a, L b) { Physics2D.IgnoreLayerCollision((int)a, (int)b, true); }

    #endregion

    #region splash

    /// <summary>
    /// Registered as "splash" and loaded first by Program.
    /// </summary>
    public static void BuildSplash()
    {
        // Project setting: Unity Ads in test mode (the stand-in's ads are ready only then).
        Advertisement.testMode = true;

        // The root that carries the app-wide scripts.
        var app = Child(null, "App");
        app.AddComponent<DOScreenNeverSleep>();
        app.AddComponent<DOExitScript>();

        // Hidden from the start, and given the DGSplashScreen with a one-second _duration below.
        var splashGO = Hidden(Child(null, "Splash"));
        Art(Child(splashGO, "Logo"), "splash_logo");
        var splash = Add<DGSplashScreen>(splashGO, "_duration", 1f);

        // Minimum, maximum and current versions are all V_1. _initAtAwake is false, so the version
        // script waits to be started.
        var version = Add<DGB8UE_Version>(Child(app, "Version"), "_minVersion", EDGB8UE_Version.V_1,
            "_maxVersion", EDGB8UE_Version.V_1, "_curVersion", EDGB8UE_Version.V_1, "_firstRunRegName", "first_run", "_initAtAwake", false);
        // missionValue 5 is the count the mission name also uses.
        var giftiz = Add<DOGiftiz>(Child(app, "Giftiz"), "debug", true, "initState", EDOInitState.NONE,
            "missionName", "destroy_5_saucers", "missionValue", 5);

        var adsGO = Child(app, "Interstitials");
        var unityAds = Add<DOUnityAdmob>(Child(adsGO, "UnityAds"), "debug", true);
        var adBuddiz = Add<DOAdBuddiz>(Child(adsGO, "AdBuddiz"), "debug", true, "testmode", true, "initState", EDOInitState.NONE,
            "logLevel", AdBuddizBinding.ABLogLevel.Info, "androidKey", "android-publisher-key", "iosKey", "ios-publisher-key");
        // _count 2 equals the two entries in _admobslist. Both ad components are children of this
        // manager's object.
        var ads = Add<DOMultiAdmobManager>(adsGO, "debug", true, "_initState", EDOInitState.NONE, "_initCount", 0,
            "_admobslist", new List<DOAdmob> { unityAds, adBuddiz }, "_count", 2);
        // The app-level wrapper reaches the ads only through this manager.
        var admob = Add<DGB8UE_Admob>(Child(app, "Admob"), "_interstitialManager", ads);

        var gpGO = Child(app, "GooglePlay");
        // Service, achievements, leaderboards and the manager share one object. Only the service
        // authenticates on init; the others have initAtAwake false.
        var service = Add<DOGooglePlayService>(gpGO, "debugLogEnabled", true, "authenticateAtInit", true);
        // One sequence, "Score", whose four targets rise 1, 5, 10, 25, one per achievement id.
        var achievements = Add<DOGoogleAchievements>(gpGO, "initAtAwake", false, "_achievements", new[] {
            new DOGoogleAchievementSequence { name = "Score", achievements = new[] {
                new DOGoogleAchievement { id = "achievement_first_saucer", target = 1 },
                new DOGoogleAchievement { id = "achievement_5_saucers", target = 5 },
                new DOGoogleAchievement { id = "achievement_10_saucers", target = 10 },
                new DOGoogleAchievement { id = "achievement_25_saucers", target = 25 } } } });
        var leaderboards = Add<DOGoogleLeaderboards>(gpGO, "initAtAwake", false,
            "_leaderboards", new[] { new DOGoogleLeaderboard { name = "Score", id = "leaderboard_score" } });
        var googlePlay = Add<DOGooglePlay>(gpGO, "debug", true, "initAtAwake", false, "_service", service, "_achievs", achievements,
            "_leaders", leaderboards, "_googlePlayLink", "https://play.google.com/store/apps/details?id=com.example.saucers");

        // Added last, after every part it references exists, so none of its fields is set to null.
        Add<DGB8UE_App>(app, "_splash", splash, "_version", version, "_giftiz", giftiz, "_admob", admob, "_googlePlay", googlePlay);

        // Editor-only helpers: each removes itself (or its object) or hides at start.
        var editorObject = Child(null, "EditorObject");
        Art(editorObject, "editor_grid");
        // Its object stays in the scene but is hidden at start because visibleOnAwake is false.
        Add<DOEditorObject>(editorObject, "visibleOnAwake", false);
        var editorOnly = Child(null, "EditorOnly");
        Art(editorOnly, "editor_marker");
        // This object is marked to be destroyed at awake outside the editor.
        editorOnly.AddComponent<DODestroyAtAwakeNotEditor>();
        var versions = Child(null, "VersionControl");
        Art(versions, "version_gizmo");
        versions.AddComponent<DOVersionControl>();
        // One version item, "V_1", under the version control. Its name matches the only version
        // used above.
        Child(versions, "V_1").AddComponent<DOVersionItem>();
        Child(null, "RegistryFactory").AddComponent<DOEncryptRegistryFactory>();
    }

    #endregion

    #region main

    /// <summary>
    /// Registered as "main". The order matters: the collision matrix is set first, components are
    /// created before anything that references them, and the scene's own fields are set last.
    /// </summary>
    public static void BuildMain()
    {
        // Project settings: gravity and the layer collision matrix.
        Physics2D.gravity = V(0f, -5f);
        // The loop covers all 32 Unity layers. EMPTY and SLING ignore every layer, themselves
        // included.
        for (int l = 0; l < 32; ++l)
        {
            Ignore(L.EMPTY, (L)l);
            Ignore(L.SLING, (L)l);
            // DEACTIVE_PLAYER keeps only its collision with GROUND.
            if (l != (int)L.GROUND) Ignore(L.DEACTIVE_PLAYER, (L)l);
        }
        // Bombs are on BULLET, so they pass through the player, items and each other but still hit
        // enemies, the ground and both walls.
        Ignore(L.BULLET, L.PLAYER); Ignore(L.BULLET, L.ITEM); Ignore(L.BULLET, L.BULLET);
        Ignore(L.ITEM, L.ENEMY); Ignore(L.ITEM, L.ITEM); Ignore(L.ITEM, L.GROUND); Ignore(L.ITEM, L.PLAYER_WALL);
        // ENEMY ignores DEFAULT and PLAYER_WALL, so saucers pass through both walls. ITEM ignores
        // PLAYER_WALL but not DEFAULT, so items are stopped only by the left wall.
        Ignore(L.ENEMY, L.ENEMY); Ignore(L.ENEMY, L.DEFAULT); Ignore(L.ENEMY, L.PLAYER_WALL);

        var sceneGO = Child(null, "MainScene");
        // Its fields are set at the end of this method, once the game, menu and store manager
        // exist.
        var mainScene = sceneGO.AddComponent<DGB8UE_MainScene>();

        // Effects: the explosion pool; the "Destroy" state ends with _OnDestroyEnd.
        var explosion = Template("Explosion");
        Art(explosion, "explosion");
        var explosionAnimator = explosion.AddComponent<Animator>();
        // The "Destroy" clip is 0.5 s long and fires _OnDestroyEnd at 0.5 s, its last moment.
        explosionAnimator.AddClip("Destroy", 0.5f, new AnimationEvent { time = 0.5f, functionName = "_OnDestroyEnd" });
        // The audio player starts at AWAKE with a single "Destroy" clip, the same id as the
        // animator state.
        var explosionAudio = Audio(explosion.BuildAtObject<DOAudioPlayer>(), EDOInitState.AWAKE, Clip("Destroy", "explosion"));
        Add<DGB8UE_DestroyEffect>(explosion, "_animator", explosionAnimator, "_audio", explosionAudio);
        var effectsGO = Child(null, "EffectManager");
        // The explosions pool holds 3 clones, and the effect manager holds the pool.
        var effects = Add<DGB8UE_EffectManager>(effectsGO, "_explosion", Pool<DOGOMemFactory>(effectsGO, "Explosions", explosion, 3));

        // Enemies: flying saucers with a coin/key area on each.
        var saucer = Template("FlyingSaucer", L.ENEMY);
        // gravityScale 0, so Physics2D.gravity does not pull saucers down. They move only as the
        // looped motion drives them.
        Body(saucer, 0f);
        var saucerBox = Box(saucer, 1.4f, 0.9f);
        var saucerFaceGO = Child(saucer, "SaucerFace");
        // The face object carries the animator, the body sprite, and a light sprite placed 0.3
        // above the body.
        var saucerFace = Add<DGB8UE_FlyingSaucerFace>(saucerFaceGO, "_animator", saucerFaceGO.AddComponent<Animator>(),
            "_body", Art(Child(saucerFaceGO, "SaucerBody"), "saucer"), "_light", Art(Child(saucerFaceGO, "SaucerLight", 0f, 0.3f), "saucer_light"));
        // The physics script is given the saucer's one box collider.
        var saucerPhysX = Add<DGB8UE_FlyingSaucerPhysX>(saucer, "_colliders", new Collider2D[] { saucerBox });
        var flyingSaucer = Add<DGB8UE_FlyingSaucer>(saucer, "_type", EDGB8UE_EnemyType.FLYING_SAUCER, "_face", saucerFace, "_physX", saucerPhysX);
        Add<DGB8UE_FlyingSaucerTrigger>(saucer, "_flyingSaucer", flyingSaucer);
        saucer.AddComponent<DOLineLoopedMotionChecker>();
        // The item area is a 0.2 by 0.2 square centred on the saucer.
        Add<DGB8UE_ItemsGeneratorItem>(saucer, "_genArea", Add<DONCArea2D>(Child(saucer, "ItemArea"), "_bounds", B(-0.1f, 0.1f, 0.1f, -0.1f)));

        // Items: coin and key.
        GameObject coin = Item<DGB8UE_ICoin>("Coin"), key = Item<DGB8UE_IKey>("Key");

        // Environment.
        var envGO = Child(null, "Environment");
        // Its fields are set further down, once every chain and generator exists.
        var environment = envGO.AddComponent<DGB8UE_Environment>();

        var saucersGO = Child(envGO, "Saucers");
        // This single pool of 3 saucers also feeds the items generator and the score.
        var enemyFactory = Pool<DGB8UE_EnemyFactory>(saucersGO, "EnemyFactory", saucer, 3);
        // Saucers start in x 5 to 12, respawn in x 11 to 13, and leave past the bounds at x -11 to
        // 15. The negative x speeds of -2.5 to -1.5 move them right to left.
        var saucers = Llm<DOLineLoopedMotion>(saucersGO, true, enemyFactory, 3, B(-11f, 8f, 15f, -8f),
            Area<DOLineLoopedMotionGenerateArea>(saucersGO, "StartArea", B(5f, 2f, 12f, -2.5f), V(-2.5f, 0f), V(-1.5f, 0f)),
            Area<DOLineLoopedMotionGenerateArea>(saucersGO, "GenerateArea", B(11f, 2f, 13f, -2.5f), V(-2.5f, 0f), V(-1.5f, 0f)));

        var generatorGO = Child(null, "ItemsGenerator");
        var coinsPool = Pool<DOGOMemFactory>(generatorGO, "CoinsPool", coin, 2);
        var keysPool = Pool<DOGOMemFactory>(generatorGO, "KeysPool", key, 2);
        // One unit per generate, and one unit for each flying saucer.
        var info = Add<DGB8UE_ItemsGeneratorInfo>(generatorGO, "_unitsPerGenerate", 1, "_enemyUnits", new[] {
            new DGB8UE_ItemsGeneratorInfo.GenerateUnits { type = EDGB8UE_EnemyType.FLYING_SAUCER, units = 1 } });
        var itemsGenerator = Add<DGB8UE_ItemsGenerator>(generatorGO, "debug", true, "_info", info,
            "_enemyFactories", new DOGOMemFactory[] { enemyFactory },
            "_coinsGenerator", Add<DGB8UE_ICoinsGenerator>(generatorGO, "_coinsFactory", coinsPool),
            "_keysGenerator", Add<DGB8UE_IKeysGenerator>(generatorGO, "_keysFactory", keysPool));

        // Background chains and clouds.
        var grass = Template("Grass");
        Art(grass, "grass");
        // The "Next" child is 8 to the right, which marks where the following grass piece in the
        // chain goes.
        Add<DGB8UE_Grass>(grass, "_next", Child(grass, "Next", 8f).transform);
        var grassGO = Child(envGO, "GrassChain");
        // The bounds are a single point at (-10, -4.3). The minimum and maximum speeds are both
        // -1, so every grass piece moves at the same speed.
        var grassGenerator = Area<DGB8UE_GrassGenerator>(grassGO, "Generator", B(-10f, -4.3f, -10f, -4.3f), V(-1f, 0f), V(-1f, 0f));
        // The same generator serves as both start and generate area, with 5 pooled pieces and 5 at
        // start.
        var grassChain = Llm<DGB8UE_BackgroundManager>(grassGO, true, Pool<DOGOMemFactory>(grassGO, "Pool", grass, 5), 5,
            B(-18f, 10f, 26f, -10f), grassGenerator, grassGenerator);

        var mountain = Template("Mountain");
        Art(mountain, "mountain");
        // Mountain pieces are spaced 10 apart. At speed -0.5 they scroll half as fast as the
        // grass.
        Add<DGB8UE_Mountain>(mountain, "_next", Child(mountain, "Next", 10f).transform);
        var mountainGO = Child(envGO, "MountainChain");
        var mountainGenerator = Area<DGB8UE_MountainGenerator>(mountainGO, "Generator", B(-12f, -3f, -12f, -3f), V(-0.5f, 0f), V(-0.5f, 0f));
        var mountainChain = Llm<DGB8UE_BackgroundManager>(mountainGO, true, Pool<DOGOMemFactory>(mountainGO, "Pool", mountain, 4), 4,
            B(-22f, 10f, 30f, -10f), mountainGenerator, mountainGenerator);

        var cloud = Template("Cloud");
        // The cloud's face is its own sprite renderer, with alpha kept between 0.5 and 1.
        Add<DGB8UE_Cloud>(cloud, "_face", Art(cloud, "cloud"), "_minAlpha", 0.5f, "_maxAlpha", 1f);
        cloud.AddComponent<DGB8UE_BackgroundChecker>();
        var cloudsGO = Child(envGO, "Clouds");
        var clouds = Llm<DGB8UE_BackgroundManager>(cloudsGO, true, Pool<DOGOMemFactory>(cloudsGO, "Pool", cloud, 3), 3, B(-13f, 10f, 14f, -10f),
            Area<DOLineLoopedMotionGenerateArea>(cloudsGO, "StartArea", B(-8f, 4f, 10f, 1.5f), V(-0.6f, 0f), V(-0.3f, 0f)),
            Area<DOLineLoopedMotionGenerateArea>(cloudsGO, "GenerateArea", B(11f, 4f, 12f, 1.5f), V(-0.6f, 0f), V(-0.3f, 0f)));

        // Menu decorations: falling saucers (they fall over the menu's DEFAULT-layer trigger) with smoke tracks, and flying cows.
        var puff = Template("Puff");
        Art(puff, "smoke");
        var falling = Template("FallingSaucer", L.ENEMY);
        Body(falling, 0f);
        Box(falling, 1.4f, 0.6f);
        Art(Child(falling, "FallingSaucerBody"), "saucer");
        var fallTrigger = Child(falling, "FallTrigger");
        Box(fallTrigger, 1f, 1f, true);
        // Smoke puffs are placed from a "Track" child 0.7 to the right, every 0.2 s, each lasting
        // 1 s.
        var track = Add<DGB8UE_PlayerTrackManager>(Child(falling, "Track", 0.7f), "_interval", 0.2f, "_lifetime", 1f);
        // The falling saucer is created before its trigger, which points back to it.
        var fallingSaucer = Add<DGB8UE_FallingFlyingSaucer>(falling, "_velocity", V(0f, -2f), "_trackManager", track);
        // The trigger is attached after both exist to close the two-way link. Its 1x1 trigger box
        // is on DEFAULT, the same layer as the menu's FallZone.
        Set(fallingSaucer, "_trigger", Add<DGB8UE_FallingFlyingSaucerTrigger>(fallTrigger, "_flyingSaucer", fallingSaucer));
        var fallingGO = Child(envGO, "FallingSaucers");
        var puffs = Pool<DOGOMemFactory>(fallingGO, "Puffs", puff, 6);
        // The pool holds 2 falling saucers but only 1 runs at start.
        var fallingSaucers = Llm<DGB8UE_FallingFlyingSaucerManager>(fallingGO, true, Pool<DOGOMemFactory>(fallingGO, "Pool", falling, 2), 1,
            B(-12f, 8f, 14f, -7f),
            Area<DOLineLoopedMotionGenerateArea>(fallingGO, "StartArea", B(3f, 3.5f, 8f, 2f), V(-2f, 0f), V(-1.5f, 0f)),
            Area<DOLineLoopedMotionGenerateArea>(fallingGO, "GenerateArea", B(10f, 3.5f, 12f, 2f), V(-2f, 0f), V(-1.5f, 0f)));
        // The puffs pool of 6 supplies the smoke tracks, and PoolsInitializer also sets it up.
        Set(fallingSaucers, "_tracksFactory", puffs);

        var cow = Template("FlyingCow");
        Body(cow, 0f);
        cow.AddComponent<DOLineLoopedMotionChecker>();
        Art(Child(cow, "CowShip", 0f, 1f), "cow_ship");
        var cowBody = Child(cow, "Cow");
        Art(cowBody, "cow");
        var cowAnimator = cow.AddComponent<Animator>();
        // The clip is 3 s long: OnCowOnTheShip fires at 2 s and OnAnimationEnded fires at 3 s, its
        // end.
        cowAnimator.AddClip("FlyingCowAnimation", 3f, new AnimationEvent { time = 2f, functionName = "OnCowOnTheShip" },
            new AnimationEvent { time = 3f, functionName = "OnAnimationEnded" });
        Add<DGB8UE_FlyingCow>(cow, "_cow", cowBody, "_animator", cowAnimator);
        var cowsGO = Child(envGO, "FlyingCows");
        // One cow in a pool of 1, moving left at 0.7 to 1.
        var cows = Llm<DOLineLoopedMotion>(cowsGO, true, Pool<DOGOMemFactory>(cowsGO, "Pool", cow, 1), 1, B(-12f, 8f, 13f, -8f),
            Area<DOLineLoopedMotionGenerateArea>(cowsGO, "StartArea", B(-6f, 2f, 8f, 0f), V(-1f, 0f), V(-0.7f, 0f)),
            Area<DOLineLoopedMotionGenerateArea>(cowsGO, "GenerateArea", B(10f, 2f, 11f, 0f), V(-1f, 0f), V(-0.7f, 0f)));

        // initState is NONE. Scenery chains go in _items, saucers in _enemies, and menu
        // decorations in _menuItems.
        Set(environment, "initState", EDOInitState.NONE, "_items", new DOLineLoopedMotion[] { grassChain, mountainChain, clouds },
            "_enemies", new DOLineLoopedMotion[] { saucers }, "_menuItems", new DOLineLoopedMotion[] { fallingSaucers, cows },
            "_playerItems", itemsGenerator);
        // Starts at AWAKE and covers the coins, keys and puffs pools. The other pools are reached
        // through their owners.
        Add<DOGOMemFactoryInitializer>(Child(null, "PoolsInitializer"), "initState", EDOInitState.AWAKE,
            "_factories", new DOGOMemFactory[] { coinsPool, keysPool, puffs });

        // Ground and walls: the ground ends the round, the right wall stops shots, the left one removes items.
        var ground = Child(null, "Ground", 0f, -5f, L.GROUND);
        Art(ground, "ground");
        Box(ground, 40f, 1f);
        // The walls are 1000 high at x -8.5 and 9.5. The left one sits on DEFAULT and the right
        // one on PLAYER_WALL, which sets what each wall stops through the matrix above.
        Box(Child(null, "WallLeft", -8.5f, 0f, L.DEFAULT), 1f, 1000f);
        Box(Child(null, "WallRight", 9.5f, 0f, L.PLAYER_WALL), 1f, 1000f);

        // Planes and the store manager.
        var planes = Asset<DGB8UE_PlanesConfigContainer>("planes", new[] {
            Plane(EDGB8UE_PlaneType.S112, "S-112", 3, 0), Plane(EDGB8UE_PlaneType.R17, "R-17", 4, 2), Plane(EDGB8UE_PlaneType.Z01, "Z-01", 5, 5) });
        var storeManagerGO = Child(null, "StoreManager");
        var planeStoreGO = Child(storeManagerGO, "PlaneStore");
        // The bought planes are kept under the "planes" registry key.
        var planeStore = Add<DGB8UE_PlaneStore>(planeStoreGO, "_registry", Add<DOEncryptRegistryArray>(planeStoreGO, "_registryName", "planes"));
        var storeManager = Add<DGB8UE_StoreManager>(storeManagerGO, "_planeStore", planeStore, "_planes", planes);

        // The game, inactive until Play.
        var gameGO = Child(null, "Game");
        // Its fields are set at the end, and then it is deactivated.
        var game = gameGO.AddComponent<DGB8UE_Game>();

        var playerGO = Child(gameGO, "Player", -3f, 0.5f, L.PLAYER);
        // gravityScale 1 makes the player the only body built here that falls under gravity, (0,
        // -5) times 1. Every other body uses scale 0.
        var playerBody = Body(playerGO, 1f);
        var playerBox = Box(playerGO, 1f, 0.6f);
        var playerFaceGO = Child(playerGO, "PlaneFace");
        // "S112_hp3" follows Plane's naming, with type S112 at i = 3, the S-112's full hp.
        var playerFace = Add<DGB8UE_PlayerFace>(playerFaceGO, "_body", Art(Child(playerFaceGO, "PlaneBody"), "S112_hp3"),
            "_propeller", Art(Child(playerFaceGO, "Propeller", 0.55f), "propeller"));
        var playerPhysX = Add<DGB8UE_PlayerPhysX>(playerGO, "_rb2d", playerBody, "_colliders", new Collider2D[] { playerBox });
        var audioGO = Child(playerGO, "PlaneAudio");
        var playerAudio = Add<DGB8UE_PlayerAudio>(audioGO,
            "_propeller", Audio(audioGO.Build<DOAudioPlayer>("PropellerAudio"), EDOInitState.NONE, Clip("Idle", "propeller_idle")),
            "_weapon", Audio(audioGO.Build<DOAudioPlayer>("WeaponAudio"), EDOInitState.NONE, Clip("Shot", "shot")));
        var bomb = Template("Bomb", L.BULLET);
        Body(bomb, 0f);
        Box(bomb, 0.3f, 0.2f);
        Art(bomb, "bomb");
        bomb.AddComponent<DGB8UE_PlayerBombPhysX>();
        // Bombs come from a pool of 5 and leave the "Gun" child 0.7 ahead at speed 8 to the right,
        // at most once every 0.4 s.
        var player = Add<DGB8UE_Player>(playerGO, "_face", playerFace, "_physX", playerPhysX,
            "_audio", playerAudio, "_bombFactory", Pool<DOGOMemFactory>(gameGO, "Bombs", bomb, 5), "_gun", Child(playerGO, "Gun", 0.7f).transform,
            "_shotInterval", 0.4f, "_bombSpeed", V(8f, 0f));
        Add<DGB8UE_PlayerTrigger>(playerGO, "_player", player);
        Add<DGB8UE_PlayerAngleEffect>(playerGO, "_rb2d", playerBody);
        var controls = Child(playerGO, "Controls");
        // The standalone and mobile controllers start on hidden children. The manager starts at
        // AWAKE with jump power 3.
        Add<DGB8UE_PlayerControllerManager>(controls, "_player", player, "initState", EDOInitState.AWAKE, "_jumpPower", 3f,
            "_standalone", Hidden(Child(controls, "Standalone")).AddComponent<DGB8UE_PlayerStandaloneController>(),
            "_mobile", Hidden(Child(controls, "Mobile")).AddComponent<DGB8UE_PlayerMobileController>());

        var scoreGO = Child(gameGO, "Score");
        // The best score is saved under "best_score". The score is computed from the same enemy
        // pool the saucers use.
        var score = Add<DGB8UE_Score>(scoreGO, "_bestScoreRegistry", Registry(scoreGO, "best_score"),
            "_enemyFactories", new DOGOMemFactory[] { enemyFactory });

        var itemsGO = Child(gameGO, "ItemsManager");
        var coinsWallet = Child(itemsGO, "CoinsWallet");
        var keysWallet = Child(itemsGO, "KeysWallet");
        // Coins and keys each get their own wallet object and saved registry. The manager also
        // holds the coin and key pools.
        var items = Add<DGB8UE_ItemsManager>(itemsGO, "_itemsFactories", new DOGOMemFactory[] { coinsPool, keysPool },
            "_coinsManager", Add<DGB8UE_ICoinsManager>(coinsWallet, "_registryValue", Registry(coinsWallet, "coins")),
            "_keysManager", Add<DGB8UE_IKeysManager>(keysWallet, "_registryValue", Registry(keysWallet, "keys")));

        // Saving the player costs 0 coins and 1 key. savePriceCoef is 1 coin and 1 key.
        var store = Add<DGB8UE_Store>(Child(gameGO, "Store"), "_config", Asset<DGB8UE_StoreConfig>(
            "savePrice", new DGB8UE_StorePrice { coins = 0, keys = 1 }, "savePriceCoef", new DGB8UE_StorePrice { coins = 1, keys = 1 }));

        // The game's UI: killed-saucers text and pause button; pause and game-over panels.
        var uiGO = Child(gameGO, "GameUI", rect: true);
        var hud = Child(uiGO, "HUD");
        var pause = Btn(hud, "Pause", () => game.Pause());
        // Pressing P is bound to the pause button.
        Set(hud.Build<DOFunctionByKey>("PauseKey"), "_key", KeyCode.P, "_button", pause);
        var killedGO = Child(hud, "Killed");
        var killed = Add<DGB8UE_GameUIKilledFS>(killedGO, "_score", score, "_shadowTextui", Label(killedGO, "ScoreShadow"), "_textui", Label(killedGO, "ScoreText"));
        // The HUD's script shows or hides the pause button object and holds the killed-saucers
        // display.
        var uiMain = Add<DGB8UE_GameUIMain>(hud, "_pauseButton", pause.gameObject, "_score", killed);

        var panelsGO = Child(uiGO, "Panels");
        var pausePanelGO = Hidden(Child(panelsGO, "PausePanel"));
        Label(pausePanelGO, "PauseTitle", "Pause");
        var resume = Btn(pausePanelGO, "Resume", () => game.Resume());
        Btn(pausePanelGO, "PauseMenu", () => mainScene.Menu());
        // Pressing R is bound to the resume button.
        Set(pausePanelGO.Build<DOFunctionByKey>("ResumeKey"), "_key", KeyCode.R, "_button", resume);
        var pausePanel = pausePanelGO.AddComponent<DGB8UE_GameUIPausePanel>();

        var overGO = Hidden(Child(panelsGO, "GameOverPanel"));
        Label(overGO, "GameOverTitle", "Game over");
        var header = Child(overGO, "Header", 0f, 60f);
        Add<DGB8UE_GameUIGameOverScore>(header, "_score", score, "_scoreUI", Label(header, "FinalScore"), "_bestScoreUI", Label(header, "BestScore"));
        // Declared before the button so the lambda captures the variable. It is read at click
        // time, after the assignment below, so it is no longer null then.
        DGB8UE_GameUIGameOverPanel overPanel = null;
        // BuySave runs before RestartGame, so the save is bought before the restart.
        var continueButton = Btn(overGO, "Continue", () => { overPanel.BuySave(); mainScene.RestartGame(); });
        // "HeaderUp" and "HeaderDown" are target transforms at y 60 and y 0. The header itself
        // starts at 60.
        overPanel = Add<DGB8UE_GameUIGameOverPanel>(overGO, "_storeManager", storeManager, "_continue", continueButton.gameObject,
            "_keysUI", Label(continueButton.gameObject, "ContinuePrice"), "_header", header,
            "_headerUp", Child(overGO, "HeaderUp", 0f, 60f).transform, "_headerDown", Child(overGO, "HeaderDown", 0f, 0f).transform);
        Btn(overGO, "Restart", () => mainScene.RestartGame());
        Btn(overGO, "GameOverMenu", () => mainScene.Menu());
        var uiMenu = Add<DGB8UE_GameUIMenu>(panelsGO, "_pausePanel", pausePanel, "_gameOverPanel", overPanel);
        var ui = Add<DGB8UE_GameUI>(uiGO, "_menu", uiMenu, "_main", uiMain);

        Set(game, "_effectManager", effects, "_environment", environment, "_itemsManager", items, "_store", store,
            "_score", score, "_player", player, "_ui", ui);
        // Deactivated only after every field is set, so the game is built complete and stays off
        // until it is started.
        gameGO.SetActive(false);

        // The menu, shown by the main scene once it is initialized.
        var canvas = Child(null, "Canvas", rect: true);
        // The menu starts hidden.
        var menuGO = Hidden(Child(canvas, "Menu"));
        // A 0.5 by 3 trigger on DEFAULT at y 2.75, where the falling saucers' triggers meet it.
        Box(Child(menuGO, "FallZone", 0f, 2.75f), 0.5f, 3f, true);

        var optionsGO = Child(menuGO, "Options");
        // As with overPanel, the two sound buttons capture this variable and read it only when
        // clicked.
        DOAudioListenerObjectSwitcher sound = null;
        // The "on" button switches sound off and the "off" button switches it on.
        var soundOn = Btn(optionsGO, "SoundOn", () => sound.SwitchOff());
        var soundOff = Btn(optionsGO, "SoundOff", () => sound.SwitchOn());
        sound = Add<DOAudioListenerObjectSwitcher>(optionsGO, "_registryName", "sound", "initState", EDOInitState.NONE,
            "_switchOn", soundOn.gameObject, "_switchOff", soundOff.gameObject);
        var options = Add<DGB8UE_MenuOptions>(optionsGO, "_audio", sound);

        var coinsGO = Child(menuGO, "Coins");
        Add<DGB8UE_MenuCoins>(coinsGO, "_itemsManager", items, "_coinsShadowUI", Label(coinsGO, "CoinsShadow"), "_coinsUI", Label(coinsGO, "CoinsText"));
        var keysGO = Child(menuGO, "Keys");
        Add<DGB8UE_MenuKeys>(keysGO, "_itemsManager", items, "_keysShadowUI", Label(keysGO, "KeysShadow"), "_keysUI", Label(keysGO, "KeysText"));

        var planesGO = Child(menuGO, "Planes");
        // The list item template is UI and gets its own Image and Button.
        var planeItem = Template("PlaneItem", rect: true);
        Add<DGB8UE_MenuPlanesListItem>(planeItem, "_image", planeItem.AddComponent<Image>(), "_button", planeItem.AddComponent<Button>());
        // The locator holds a pool of 3 items with a start position of -200 and a step of 200 on
        // x.
        var locator = Add<DGB8UE_MenuPlanesListLocator>(Child(planesGO, "PlanesLocator", 0f, -100f),
            "_itemFactory", Pool<DOGOMemFactory>(planesGO, "PlaneItems", planeItem, 3), "_startPos", V(-200f, 0f), "_deltaPos", V(200f, 0f));
        var currentGO = Child(planesGO, "CurrentPlane");
        DGB8UE_MenuPlanesList planesList = null;
        var preview = Add<Image>(Child(currentGO, "PlanePreview"));
        preview.gameObject.AddComponent<DGB8UE_PlaneMovementImitation>();
        // The current plane starts as S112 and is saved under "current_plane". The "Equipped"
        // label text is fixed.
        var current = Add<DGB8UE_MenuPlanesListCurrentItem>(currentGO, "_currentUI", EDGB8UE_PlaneType.S112,
            "_currentRegistry", Registry(currentGO, "current_plane"), "_nameTxt", Label(currentGO, "PlaneName"),
            "_coinsTxt", Label(currentGO, "PlanePrice"), "_isCurrent", Label(currentGO, "Equipped", "Equipped"), "_bodyImg", preview,
            "_getGO", Btn(currentGO, "Get", () => planesList.GetPlane()).gameObject,
            "_buyGO", Btn(currentGO, "Buy", () => planesList.BuyPlane()).gameObject);
        // The Get and Buy lambdas above read planesList here once it has been assigned.
        planesList = Add<DGB8UE_MenuPlanesList>(planesGO, "_locator", locator, "_planesContainer", planes, "_current", current,
            "_storeManager", storeManager);

        var play = Btn(menuGO, "Play", () => mainScene.Game());
        var leaderboard = Btn(menuGO, "Leaderboard", () => mainScene.ShowScoreLeaderboard());
        Btn(menuGO, "Achievements", () => mainScene.ShowAchievements());
        // DGB8UE_App.i is read when the button is clicked, not while the scene is built.
        Btn(menuGO, "Rate", () => DGB8UE_App.i.googlePlay.OpenGooglePlay());
        // Return is bound to Play and L to Leaderboard.
        Add<DOKeyController>(menuGO, "_key2buttonInspector", new[] {
            new DOKeyController.KeyButton { key = KeyCode.Return, button = play },
            new DOKeyController.KeyButton { key = KeyCode.L, button = leaderboard } });
        var menu = Add<DGB8UE_Menu>(menuGO, "_environment", environment, "_planesList", planesList, "_optionsPanel", options,
            "_envSpeed", new Vector3(0.25f, 0.25f, 0.25f));

        // Set last, when every object it points to exists. initState START makes it the scene's
        // entry point.
        Set(mainScene, "initState", EDOInitState.START, "_game", game, "_menu", menu, "_storeManager", storeManager);
    }

    /// <summary>An item prefab: a trigger on the ITEM layer with its face.</summary>
    static GameObject Item<I>(string name) where I : DGB8UE_Item
    {
        // Items are inactive templates on the ITEM layer.
        var go = Template(name, L.ITEM);
        // The trigger box is 1.2 square, so items are picked up by overlap rather than by
        // collision.
        Box(go, 1.2f, 1.2f, true);
        var faceGO = Child(go, name + "Face");
        // The sprite name is the lowercased item name, so "Coin" gives "coin".
        var face = Add<DGB8UE_ItemFace>(faceGO, "_body", Art(faceGO, name.ToLowerInvariant()));
        var item = Add<I>(go, "_physX", go.AddComponent<DGB8UE_ItemPhysX>(), "_face", face);
        Add<DGB8UE_ItemTrigger>(go, "_item", item);
        return go;
    }

    /// <summary>A plane: one sprite per hp, a dead sprite, its price in coins.</summary>
    static DGB8UE_PlaneConfig Plane(EDGB8UE_PlaneType type, string title, int hp, int coins)
    {
        // hpSprites has hp entries numbered from 1. For R17 with hp 4 they are R17_hp1 to R17_hp4,
        // plus R17_dead. Keys always cost 0.
        return Asset<DGB8UE_PlaneConfig>("type", type, "hp", hp, "planeName", title,
            "hpSprites", Enumerable.Range(1, hp).Select(i => Art(type + "_hp" + i)).ToArray(), "deadSprite", Art(type + "_dead"),
            "storePrice", new DGB8UE_StorePrice { coins = coins, keys = 0 });
    }

    #endregion
}
