using UnityEngine;
using Xunit;

/// <summary>The app's services: version first-run flags and achievement thresholds.</summary>
public class AppTests : GameTest
{
    [Fact]
    public void VersionFlagsAreSetOnlyOnTheFirstRun()
    {
        var first = Add<DGB8UE_Version>(new GameObject("Version"), "_firstRunRegName", "first_run");
        first.Initialize();
        Assert.True(first.isFirstRun);
        Assert.True(first.IsFirstRun(EDGB8UE_Version.V_1));

        // This object uses the same registry name as the first, so it must find the first run
        // already recorded, and V_6 must also report that it is not a first run.
        var second = Add<DGB8UE_Version>(new GameObject("Version"), "_firstRunRegName", "first_run");
        second.Initialize();
        Assert.False(second.isFirstRun);
        Assert.False(second.IsFirstRun(EDGB8UE_Version.V_6));
    }

    [Fact]
    public void AchievementsUnlockOnlyAtTheirTarget()
    {
        var sequence = new DOGoogleAchievementSequence
        {
            name = "Score",
            achievements = new[] { new DOGoogleAchievement { id = "five", target = 5 }, new DOGoogleAchievement { id = "ten", target = 10 } }
        };
        var achievements = Add<DOGoogleAchievements>(new GameObject("Achievements"), "_achievements", new[] { sequence });
        achievements.Initialize();

        achievements.UpdateAchievements("Score", 4);
        Assert.False(Logged("ReportProgress"));
        achievements.UpdateAchievements("Score", 5);
        Assert.True(Logged("ReportProgress five 100"));
        Assert.False(Logged("ReportProgress ten"));
    }
}
