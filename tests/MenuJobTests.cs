/*
 * Drives the splash and main-menu scenes through the test host and judges the start-up and menu
 * jobs by what a player would see: which named objects are shown, their texts, saved preferences
 * and lines in the host log. Each test except the two that register scenes themselves begins with
 * the Start helper. Most tests then act through Click, a list item's onClick or a simulated key
 * press, and advance frames with Host.Frames so that updates and scene loads take effect before
 * asserting. Preferences written with Save before Start are read by the menu as it builds.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The jobs of the start-up and the menu, driven as a player would.</summary>
public class MenuJobTests : GameTest
{
    /// <summary>
    /// Registers both scenes by hand instead of calling Start, so the splash is the first scene
    /// loaded and the first-run state is still fresh: isFirstRun holds and the first_run and VFR_6
    /// keys have just been written.
    /// </summary>
    [Fact]
    public void StartUpInitializesTheServicesShowsTheSplashThenTheMainScene()
    {
        Host.RegisterScene("splash", Scenes.BuildSplash);
        Host.RegisterScene("main", Scenes.BuildMain);
        Host.LoadScene("splash");
        Assert.True(Shown("Splash"));
        Assert.True(Logged("App is initialized!") && Logged("PlayGamesPlatform: Activate") && Logged("Social: Authenticate"));
        Assert.True(DGB8UE_App.i.version.isFirstRun);
        Assert.True(PlayerPrefs.HasKey("first_run") && PlayerPrefs.HasKey("VFR_6"));

        // Sixty frames are enough here for the splash to hand over to the main scene. The main
        // scene's static app must be the same instance, and Unity's bool conversion on it must be
        // true, so the instance survived the scene change.
        Host.Frames(60);
        Assert.False(Shown("Splash"));
        Assert.True(Logged("Main scene is initilized!"));
        Assert.Same(DGB8UE_App.i, MainScene.app);
        Assert.True(DGB8UE_App.i);
    }

    [Fact]
    public void MainMenuShowsThePlanesListAndItsButtons()
    {
        Start();
        Assert.True(Shown("Play") && Shown("Leaderboard") && Shown("Achievements") && Shown("Rate"));
        // The starting plane is the S-112, already equipped; the list holds three plane items, and
        // the game object stays inactive until a round is started.
        Assert.Equal("S-112", Text("PlaneName"));
        Assert.True(Shown("Equipped"));
        Assert.Equal(3, Object.FindObjectsOfType<DGB8UE_MenuPlanesListItem>().Length);
        Assert.False(Game.gameObject.activeSelf);
    }

    [Fact]
    public void SoundSwitchMutesAndIsKeptForTheNextVisit()
    {
        Start();
        Click("SoundOn");
        Assert.Equal(0f, AudioListener.volume);
        Assert.True(Shown("SoundOff") && !Shown("SoundOn"));

        // Reloading and forcing the volume back to 1 proves that the mute comes from the saved
        // setting applied when the scene starts, not from the volume left over from before.
        Host.LoadScene("main");
        AudioListener.volume = 1f;
        Host.Frames(3);
        Assert.Equal(0f, AudioListener.volume);
        Assert.True(Shown("SoundOff"));
    }

    [Fact]
    public void WalletTextsShowTheSavedCoinsAndKeys()
    {
        // Values saved before Start appear in the wallet as "x N".
        Save("coins", 7);
        Save("keys", 2);
        Start();
        Assert.Equal("x 7", Text("CoinsText"));
        Assert.Equal("x 2", Text("KeysText"));
    }

    [Fact]
    public void PlaneIsPreviewedBoughtWhenAffordableAndEquipped()
    {
        // With 3 coins, selecting Z01 only previews it: neither Buy nor Get is offered.
        Save("coins", 3);
        Start();
        Object.FindObjectsOfType<DGB8UE_MenuPlanesListItem>().First(i => i.type == EDGB8UE_PlaneType.Z01).button.onClick.Invoke();
        Assert.Equal("Z-01", Text("PlaneName"));
        Assert.False(Shown("Buy") || Shown("Get"));

        // Buying R17 with 3 coins leaves 1, so its price is 2 coins; Get then equips it and sets
        // the game player's plane config at once.
        Object.FindObjectsOfType<DGB8UE_MenuPlanesListItem>().First(i => i.type == EDGB8UE_PlaneType.R17).button.onClick.Invoke();
        Click("Buy");
        Assert.Equal(1, Saved("coins"));
        Click("Get");
        Assert.True(Shown("Equipped"));
        Assert.Equal(EDGB8UE_PlaneType.R17, Game.player.config.planeConfig.type);

        // After a reload the menu still shows R-17 as equipped, and its round starts with 4 hp,
        // one more than the 3 hp of the default plane.
        Host.LoadScene("main");
        Host.Frames(3);
        Assert.Equal("R-17", Text("PlaneName"));
        Assert.True(Shown("Equipped"));
        Play();
        Assert.Equal(4, Game.player.config.hp);
    }

    [Fact]
    public void PlayStartsARoundWithSaucersAndAFreshScore()
    {
        // A fresh round shows the game, hides the menu, shows a zero score, spawns three saucers
        // and gives the default plane 3 hp.
        Start();
        Play();
        Assert.True(Game.gameObject.activeInHierarchy);
        Assert.False(Shown("Menu"));
        Assert.Equal("Score: 0", Text("ScoreText"));
        Assert.Equal(3, Object.FindObjectsOfType<DGB8UE_FlyingSaucer>().Length);
        Assert.Equal(3, Game.player.config.hp);
    }

    [Fact]
    public void PauseResumeRestartAndMenu()
    {
        Start();
        Play();
        // With timeScale at 0 the player stays in the same position across ten frames; Resume sets
        // timeScale back to 1.
        Click("Pause");
        Assert.Equal(0f, Time.timeScale);
        Assert.True(Shown("PausePanel"));
        Vector3 position = Game.player.transform.position;
        Host.Frames(10);
        Assert.Equal(position, Game.player.transform.position);

        Click("Resume");
        Assert.Equal(1f, Time.timeScale);
        Assert.False(Shown("PausePanel"));

        // Leaving through the pause menu must also put timeScale back to 1, or the menu and the
        // next round would stay frozen.
        Click("Pause");
        Click("PauseMenu");
        Host.Frames(3);
        Assert.Equal(1f, Time.timeScale);
        Assert.True(Shown("Menu"));
        Assert.False(Game.gameObject.activeSelf);

        // Falled is called directly to end the round at once; after one frame Restart is clicked,
        // and three frames later the panel is gone and the plane alive.
        Play();
        Game.player.Falled();
        Host.Frame();
        Click("Restart");
        Host.Frames(3);
        Assert.False(Shown("GameOverPanel"));
        Assert.False(Game.player.isDead);
    }

    [Fact]
    public void LeaderboardAchievementsAndRateButtons()
    {
        Start();
        // Each button is checked only through the log lines the host records for the platform's
        // leaderboard, achievements and store-page calls.
        Click("Leaderboard");
        Click("Achievements");
        Click("Rate");
        Assert.True(Logged("PlayGamesPlatform: ShowLeaderboardUI leaderboard_score"));
        Assert.True(Logged("Social: ShowAchievementsUI"));
        Assert.True(Logged("Application.OpenURL: https://play.google.com/"));
    }

    [Fact]
    public void InterstitialsAlternateBetweenTheAdSourcesNeverShownFirst()
    {
        Start();
        // Eight attempts log only four showings, alternating between the two ad sources and
        // starting with the first, and the second source's own show call is logged once for each
        // of its two turns.
        for (int i = 0; i < 8; ++i) DGB8UE_App.i.admob.TryToShowInterstitial();
        Assert.Equal(new[] { "Interstitials: showing UnityAds", "Interstitials: showing AdBuddiz", "Interstitials: showing UnityAds", "Interstitials: showing AdBuddiz" },
            Host.log.Where(l => l.StartsWith("Interstitials: showing")));
        Assert.Equal(2, Host.log.Count(l => l == "AdBuddiz: ShowAd"));
    }

    [Fact]
    public void KeysClickButtonsEscapeQuitsAndTheScreenNeverSleeps()
    {
        Start();
        Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
        // A physics step every other frame, as at a high frame rate: the press comes in a frame without one.
        Time.fixedDeltaTime = 0.04f;
        Host.PressKey(KeyCode.Return);
        Host.Frames(4);
        Assert.True(Game.gameObject.activeInHierarchy);
        // An extra listener counts Pause clicks: pressing P with a count of 3 must click Pause
        // exactly once. R then resumes, and Escape makes the host quit.
        int pauses = 0;
        Object.FindObjectsOfType<Button>().First(b => b.name == "Pause").onClick.AddListener(() => pauses++);
        Host.PressKey(KeyCode.P, 3);
        Host.Frames(3);
        Assert.True(Game.isPause);
        Assert.Equal(1, pauses);
        Host.PressKey(KeyCode.R);
        Host.Frame();
        Assert.False(Game.isPause);

        Host.PressKey(KeyCode.Escape);
        Host.Frame();
        Assert.True(Host.quit);
    }

    [Fact]
    public void EditorOnlyHelpersRemoveThemselvesAtStart()
    {
        // Only the splash is registered; one frame after it loads, the editor-only objects and
        // every DOEncryptRegistryFactory component are gone, while the RegistryFactory object
        // remains.
        Host.RegisterScene("splash", Scenes.BuildSplash);
        Host.LoadScene("splash");
        Host.Frame();
        Assert.False(Shown("EditorOnly") || Shown("VersionControl") || Shown("EditorObject"));
        Assert.Empty(Object.FindObjectsOfType<DOEncryptRegistryFactory>());
        Assert.True(Shown("RegistryFactory"));
    }
}
