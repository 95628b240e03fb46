/*
 * Checks the rules beneath the jobs through the same helpers: pay, medal box, record and unlock on
 * the results, medals on the stage select, paused time kept off the clock, and presses that must
 * change nothing.
 */
using UnityEngine;
using Xunit;
using static JobTests;

/// <summary>The rules that the jobs rest on: the pay and medal bands, and what a press may not do.</summary>
public class RuleTests
{
    /// <summary>
    /// With 1000 coins saved, the total must read 1000 plus the pay. For example, best 60 and run
    /// 61 pays 100, keeps 60 as the record and still unlocks. A best of 0 means no run yet.
    /// </summary>
    [Theory]
    [InlineData(0f, 65f, "150", "boxFinish4", true)]   // a first run under the slowest band
    [InlineData(0f, 66f, "130", "boxFinish7", false)]  // a first run too slow to unlock
    [InlineData(70f, 63f, "170", "boxFinish5", true)]  // a new best
    [InlineData(60f, 61f, "100", "boxFinish3", true)]  // slower than the best
    [InlineData(60f, 70f, "30", "boxFinish0", false)]  // slower, and too slow to unlock
    public void ResultsPayByTheStagesBands(float best, float run, string coins, string box, bool unlocks)
    {
        Host.Open();
        PlayerPrefs.SetFloat("coins", 1000);
        PlayerPrefs.SetFloat("TempoScene_001", best);
        Results("Scene_01", run);

        Assert.Equal(coins, TextOf("txtCoins"));
        Assert.Equal((1000 + int.Parse(coins)).ToString(), TextOf("txtTotalCoins"));
        Assert.True(Shown(box));
        Assert.Equal((best == 0 || run < best ? run : best).ToString(), TextOf("txtRecord"));
        Assert.Equal(unlocks, Shown("btnNext"));
        Assert.Equal(!unlocks, Shown("btnNextB"));
    }

    /// <summary>
    /// One medal per best time: 66 earns none, 64 earns e011, 62 earns e012 and 61.99 earns e013,
    /// so 62 itself still falls in e012's band.
    /// </summary>
    [Theory]
    [InlineData(66f, null)]
    [InlineData(64f, "e011")]
    [InlineData(62f, "e012")]
    [InlineData(61.99f, "e013")]
    public void StageSelectMedalsFollowTheBands(float best, string medal)
    {
        Host.Open();
        PlayerPrefs.SetFloat("TempoScene_001", best);
        Host.Run("press btnOk");

        foreach (var e in new[] { "e011", "e012", "e013" })
        {
            Assert.Equal(e == medal, Shown(e));
        }
    }

    [Fact]
    public void TimeSpentPausedIsNotCounted()
    {
        RaceStage01();
        Host.Run("cross Largada");
        // Five seconds before the pause, five during it with Tempo frozen, and five after: the run
        // must come to about 10 s, not 15.
        Host.Run("wait 5");
        Host.Run("press btnPause");
        var shown = TextOf("Tempo");
        Host.Run("wait 5");
        Assert.Equal(shown, TextOf("Tempo"));

        Host.Run("press painelPause");
        Host.Run("wait 5");
        Host.Run("cross Chegada");
        Host.Run("wait 1");
        Assert.Equal(10f, PlayerPrefs.GetFloat("TempoAtualScene"), 0.1f);
    }

    [Fact]
    public void ALockedStagesButtonDoesNothing()
    {
        Host.Open();
        Host.Run("press btnOk");
        Host.Run("press btnScene02");
        Assert.Equal("SelectScene", Scene);
        // Nothing is saved under LoadScene, and an unset string key reads empty.
        Assert.Equal("", PlayerPrefs.GetString("LoadScene"));
    }

    [Fact]
    public void APressOnAHiddenObjectDoesNothing()
    {
        Host.Open();
        // A first run of 70 s is too slow to unlock, so btnNext starts hidden and the press is
        // refused without running a frame.
        Results("Scene_01", 70f);

        Assert.Equal("btnNext is not on the screen", Host.Run("press btnNext"));
        Assert.Equal("ResultsScenes", Scene);
    }
}
