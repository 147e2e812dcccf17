/*
 * Plays rounds through the test host and checks scrolling, jumping, shooting, items, damage,
 * death, game over and continuing by visible objects, texts, saved preferences and log lines. In
 * the tests that count events, the class adds itself as a game listener and records only death and
 * game over in _events, so their number and order can be asserted. Two helpers stage the moments
 * that are hard to reach by tapping. ShootASaucer pins a saucer in front of the plane every frame
 * until the score moves. NextItem then pushes that saucer out of the area so that the next one
 * arrives carrying an item.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The jobs of a round, driven as a player would, and the rules they rest on.</summary>
public class RoundJobTests : GameTest, IDGB8UE_GameListener
{
    /// <summary>
    /// Filled by the listener methods below in call order; xUnit makes a new instance for each
    /// test, so every test starts with an empty list.
    /// </summary>
    readonly List<string> _events = new List<string>();

    /// <summary>
    /// Pauses are ignored; only death and game over are recorded.
    /// </summary>
    void IDGB8UE_GameListener.OnPause(DGB8UE_Game game, bool isPause) { }
    void IDGB8UE_GameListener.OnGameOver(DGB8UE_Game game) { _events.Add("game over"); }
    void IDGB8UE_GameListener.OnDeath(DGB8UE_Game game) { _events.Add("death"); }

    /// <summary>
    /// Searched anew on each read, so it reflects saucers spawned or removed since the last call;
    /// callers only take the first element.
    /// </summary>
    static DGB8UE_FlyingSaucer[] Saucers { get { return Object.FindObjectsOfType<DGB8UE_FlyingSaucer>(); } }

    /// <summary>Holds a saucer in the line of fire until the plane's own shots destroy it.</summary>
    static DGB8UE_FlyingSaucer ShootASaucer()
    {
        int score = Game.score.score;
        DGB8UE_FlyingSaucer saucer = Saucers[0];
        // Stops as soon as the score changes or after 60 frames. The position is set again every
        // frame because the saucer's own motion would carry it out of the line of fire. A saucer
        // that is never hit is still returned, with the score unchanged.
        for (int i = 0; i < 60 && Game.score.score == score; ++i)
        {
            saucer.GetComponent<Rigidbody2D>().position = Game.player.transform.position + new Vector3(2.2f, 0f, 0f);
            Host.Frame();
        }
        return saucer;
    }

    /// <summary>Sends the destroyed saucer out of the area, so the looped motion brings a new one, carrying an item.</summary>
    static DGB8UE_Item NextItem(DGB8UE_FlyingSaucer destroyed)
    {
        // Single needs exactly one active item in the scene. FindObjectsOfType skips inactive
        // objects by default, so an item already picked up or removed does not count.
        destroyed.GetComponent<Rigidbody2D>().position = new Vector2(-30f, 0f);
        Host.Frame();
        return Object.FindObjectsOfType<DGB8UE_Item>().Single();
    }

    [Fact]
    public void MenuEnvironmentScrollsAndItsDecorationsPlay()
    {
        Start();
        // The falling saucer is placed at FallZone. Within 150 frames it drops below y = 0 and
        // leaves smoke, the grass has moved left, and no Cow is shown in the menu.
        Transform grass = Object.FindObjectsOfType<DGB8UE_Grass>()[0].transform;
        float x = grass.position.x;
        var falling = Object.FindObjectsOfType<DGB8UE_FallingFlyingSaucer>().Single();
        falling.rb2d.position = GameObject.Find("FallZone").transform.position;

        Host.Frames(150);
        Assert.True(grass.position.x < x);
        Assert.True(falling.transform.position.y < 0f);
        Assert.Contains(Object.FindObjectsOfType<SpriteRenderer>(), s => s.sprite.name == "smoke");
        Assert.False(Shown("Cow"));
    }

    [Fact]
    public void TapMakesThePlaneJumpAndTilt()
    {
        Start();
        Play();
        // A tap sets the vertical velocity to exactly 3, the same value later passed to Jump. Five
        // frames on, the plane is tilted between 1 and 15 degrees, with the propeller shown and
        // its sound playing.
        Host.Tap();
        Host.Frame();
        Assert.Equal(3f, Game.player.GetComponent<Rigidbody2D>().velocity.y);
        Host.Frames(5);
        float angle = Game.player.transform.rotation.eulerAngles.z;
        Assert.InRange(angle, 1f, 15f);
        Assert.True(Shown("Propeller"));
        Assert.True(GameObject.Find("PropellerAudio").GetComponent<AudioSource>().isPlaying);
    }

    [Fact]
    public void ShotsDestroyASaucerRaiseTheScoreAndReportIt()
    {
        Start();
        Play();
        // One kill gives a score of 1, which is saved as the best score and reported together with
        // the first-saucer achievement, but not the five-saucer one. The explosion clone is gone
        // within 30 frames.
        ShootASaucer();
        Host.Frame();
        Assert.Equal("Score: 1", Text("ScoreText"));
        Assert.Equal(1, Saved("best_score"));
        Assert.True(Shown("Explosion(Clone)"));
        Assert.True(Logged("ReportProgress achievement_first_saucer 100") && Logged("ReportScore leaderboard_score 1"));
        Assert.False(Logged("achievement_5_saucers"));

        Host.Frames(30);
        Assert.False(Shown("Explosion(Clone)"));
    }

    [Fact]
    public void KillsBringItemsThatThePlanePicksUpAndTheWallRemoves()
    {
        Start();
        Play();
        // The first kill brings a coin, which the plane collects on touch. The second brings a
        // key, which the left wall deactivates without adding to the saved keys.
        DGB8UE_Item coin = NextItem(ShootASaucer());
        Assert.Equal(EDGB8UE_ItemType.COIN, coin.type);
        coin.transform.position = Game.player.transform.position;
        Host.Frame();
        Assert.Equal(1, Saved("coins"));
        Assert.False(coin.gameObject.activeSelf);

        DGB8UE_Item key = NextItem(ShootASaucer());
        Assert.Equal(EDGB8UE_ItemType.KEY, key.type);
        key.transform.position = GameObject.Find("WallLeft").transform.position;
        Host.Frame();
        Assert.False(key.gameObject.activeSelf);
        Assert.Equal(0, Saved("keys"));
    }

    [Fact]
    public void HitsCostHpThenThePlaneDiesAndFallsToTheGround()
    {
        Start();
        Play();
        // Each pass puts a saucer on the plane for one frame and then moves it far away, so every
        // collision counts once. From 3 hp the body sprite goes hp2, hp1, dead, and death is
        // raised on the third hit.
        Game.listeners.Add(this);
        var body = GameObject.Find("PlaneBody").GetComponent<SpriteRenderer>();
        foreach (string sprite in new[] { "S112_hp2", "S112_hp1", "S112_dead" })
        {
            var saucer = Saucers[0].GetComponent<Rigidbody2D>();
            saucer.position = Game.player.transform.position;
            Host.Frame();
            Assert.Equal(sprite, body.sprite.name);
            saucer.position = new Vector2(0f, 30f);
            Host.Frame();
        }
        Assert.Equal(new[] { "death" }, _events);

        // Game over follows only after the dead plane has fallen, here within 150 frames.
        Host.Frames(150);
        Assert.Equal(new[] { "death", "game over" }, _events);
        Assert.True(Shown("GameOverPanel"));
    }

    [Fact]
    public void GameOverShowsTheScoresTheContinueOfferTheMissionAndAnInterstitial()
    {
        // With one saved key and missionValue 1, a single kill completes the mission and the first
        // continue costs X1. Leaving for the menu shows an interstitial, and a second round
        // scoring 0 keeps BestScore at 1.
        Save("keys", 1);
        Start();
        DGB8UE_App.i.gifriz.missionValue = 1;
        Play();
        ShootASaucer();
        Game.player.Falled();
        Host.Frame();
        Assert.Equal("1", Text("FinalScore"));
        Assert.Equal("1", Text("BestScore"));
        Assert.Equal("X1", Text("ContinuePrice"));
        Assert.True(Logged("Giftiz: mission complete"));

        Click("GameOverMenu");
        Assert.True(Logged("Interstitials: showing UnityAds"));
        Host.Frames(3);
        Play();
        Game.player.Falled();
        Host.Frame();
        Assert.Equal("0", Text("FinalScore"));
        Assert.Equal("1", Text("BestScore"));
    }

    [Fact]
    public void ContinueWithKeysKeepsTheScoreDoublesThePriceAndARestartResetsIt()
    {
        // Three keys: the first continue costs 1 (3 to 2) and keeps the score. The price then
        // doubles to X2 (2 to 0), and with no keys left Continue is hidden. Restart sets the score
        // back to 0 and the price back to 1 key.
        Save("keys", 3);
        Start();
        Play();
        ShootASaucer();
        Game.player.Falled();
        Host.Frame();
        Click("Continue");
        Host.Frames(3);
        Assert.Equal(2, Saved("keys"));
        Assert.False(Game.player.isDead);
        Assert.Equal("Score: 1", Text("ScoreText"));

        Game.player.Falled();
        Host.Frame();
        Assert.Equal("X2", Text("ContinuePrice"));
        Click("Continue");
        Host.Frames(3);
        Assert.Equal(0, Saved("keys"));
        Game.player.Falled();
        Host.Frame();
        Assert.False(Shown("Continue"));

        Click("Restart");
        Host.Frames(3);
        Assert.Equal("Score: 0", Text("ScoreText"));
        Assert.Equal(1, Game.store.savePrice.keys);
    }

    [Fact]
    public void DeathAndGameOverAreRaisedOnceAndTheDeadPlaneNoLongerJumps()
    {
        Start();
        Play();
        Game.listeners.Add(this);
        // Four hits on 3 hp leave hp at 0, not below. After death, Jump no longer sets the
        // velocity, a second Falled raises nothing new, and the plane is on the DEACTIVE_PLAYER
        // layer.
        for (int i = 0; i < 4; ++i) Game.player.Hited();
        Assert.Equal(0, Game.player.config.hp);
        Game.player.Jump(3f);
        Assert.NotEqual(3f, Game.player.GetComponent<Rigidbody2D>().velocity.y);
        Game.player.Falled();
        Game.player.Falled();
        Assert.Equal(new[] { "death", "game over" }, _events);
        Assert.Equal((int)EDGB8UE_PhysXLayer.DEACTIVE_PLAYER, Game.player.gameObject.layer);
    }

    [Fact]
    public void ItemsComeOnlyWithEnoughUnitsAndAlternateCoinKeyCoin()
    {
        // TryGenerate makes nothing before any kill is counted, and each OnEnemyDestroyed then
        // allows exactly one item. Except(before) picks out the item made in each pass, giving the
        // order coin, key, coin.
        Start();
        Play();
        var generator = Object.FindObjectsOfType<DGB8UE_ItemsGenerator>().Single();
        DGB8UE_FlyingSaucer saucer = Saucers[0];
        var gitem = saucer.GetComponent<DGB8UE_ItemsGeneratorItem>();
        generator.TryGenerate(gitem);
        Assert.Empty(Object.FindObjectsOfType<DGB8UE_Item>());

        var types = new List<EDGB8UE_ItemType>();
        for (int i = 0; i < 3; ++i)
        {
            DGB8UE_Item[] before = Object.FindObjectsOfType<DGB8UE_Item>();
            generator.OnEnemyDestroyed(saucer);
            generator.TryGenerate(gitem);
            types.Add(Object.FindObjectsOfType<DGB8UE_Item>().Except(before).Single().type);
        }
        Assert.Equal(new[] { EDGB8UE_ItemType.COIN, EDGB8UE_ItemType.KEY, EDGB8UE_ItemType.COIN }, types);
    }
}
