/*
 * Drives the game through Host.Open and Host.Run as a console player would, then reads the outcome
 * from active objects, their Text and PlayerPrefs. Every test begins with Host.Open, directly or
 * through RaceStage01, which empties PlayerPrefs and reopens Main, so saved values never carry
 * between tests. A test that needs a state sets keys after Open and before the press that reads
 * them.
 */
using EVP;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>One short test a job of the game, through the host as the player would use it.</summary>
public class JobTests
{
    /// <summary>
    /// False both for a hidden object and for one the scene lacks, since Find sees only active
    /// objects.
    /// </summary>
    internal static bool Shown(string name) { return GameObject.Find(name) != null; }

    /// <summary>
    /// Throws when the object is not shown or carries no Text, which fails the test.
    /// </summary>
    internal static string TextOf(string name) { return GameObject.Find(name).GetComponent<Text>().text; }

    internal static string Scene { get { return SceneManager.GetActiveScene().name; } }

    /// <summary>Opens a scene as a load from the game does, and runs its first frame.</summary>
    internal static void Go(string scene)
    {
        // LoadScene only marks the load for a frame's end; of the two frames run, the first ends
        // in the load and the second runs the new scene's Start and Update.
        SceneManager.LoadScene(scene);
        Host.Run("wait 0.04");
    }

    /// <summary>Opens the results of a run of that stage and time, as Iniciar leaves them.</summary>
    internal static void Results(string stage, float run)
    {
        // Set before the load so the keys are there when the results scene's first frame runs.
        PlayerPrefs.SetString("SceneAtual", stage);
        PlayerPrefs.SetFloat("TempoAtualScene", run);
        Go("ResultsScenes");
    }

    /// <summary>From Main with the L200 through SelectScene and Loading into the first stage.</summary>
    internal static void RaceStage01()
    {
        Host.Open();
        // With nothing saved the L200 is chosen, so the confirm reaches SelectScene; once Scene_01
        // is open, wait 0.1 adds five frames.
        Host.Run("press btnOk");
        Host.Run("press btnScene01");
        Host.Run("wait 0.1");
    }

    [Fact]
    public void CarSelectShowsTheChosenCarAndStepsToTheOther()
    {
        Host.Open();
        Assert.True(Shown("L200") && Shown("PL200") && !Shown("F150") && !Shown("BF150"));
        Assert.Equal("0", TextOf("Coins"));

        Host.Run("press btnDireita");
        Assert.True(Shown("F150") && Shown("PF150") && Shown("BF150") && !Shown("L200"));

        Host.Run("press btnEsquerda");
        Assert.True(Shown("L200") && !Shown("F150"));
        Assert.Equal(0f, PlayerPrefs.GetFloat("Car"));
    }

    [Fact]
    public void BuyTakes1600CoinsAndLiftsTheLock()
    {
        Host.Open();
        // 1700 − 1600 leaves the 100 checked below.
        PlayerPrefs.SetFloat("coins", 1700);
        Host.Run("press btnDireita");
        Host.Run("press BF150");

        Assert.Equal("100", TextOf("Coins"));
        Assert.Equal("true", PlayerPrefs.GetString("BF150"));
        Assert.True(Shown("F150") && !Shown("BF150"));
    }

    [Fact]
    public void BuyWithoutEnoughCoinsShowsTheNoticeUntilClosed()
    {
        Host.Open();
        // One coin short: nothing is taken, and the notice stays until BInsCoins is pressed.
        PlayerPrefs.SetFloat("coins", 1599);
        Host.Run("press btnDireita");
        Host.Run("press BF150");
        Assert.True(Shown("InsCoins") && Shown("BInsCoins") && Shown("BF150"));
        Assert.Equal("1599", TextOf("Coins"));

        Host.Run("press BInsCoins");
        Assert.True(!Shown("InsCoins") && !Shown("BInsCoins"));
    }

    [Fact]
    public void ConfirmOpensSelectSceneOnlyWithAnOwnedCar()
    {
        Host.Open();
        Host.Run("press btnDireita");
        // The F150 is not bought, so the confirm keeps Main and shows the notice instead.
        Host.Run("press btnOk");
        Assert.Equal("Main", Scene);
        Assert.True(Shown("BCar") && Shown("BLCar"));

        Host.Run("press BLCar");
        Assert.True(!Shown("BCar") && !Shown("BLCar"));

        PlayerPrefs.SetString("BF150", "true");
        Host.Run("press btnOk");
        Assert.Equal("SelectScene", Scene);
    }

    [Fact]
    public void QuitEndsTheProgram()
    {
        Host.Open();
        Host.Run("press btnSair");
        // From now on every Frame returns at once, and Run answers with the quit notice instead of
        // a screen.
        Assert.True(Engine.quit);
    }

    [Fact]
    public void StageSelectShowsCoinsBestTimesMedalsAndLocks()
    {
        Host.Open();
        PlayerPrefs.SetFloat("coins", 250);
        PlayerPrefs.SetFloat("TempoScene_001", 63.5f);
        PlayerPrefs.SetString("lblStage02", "true");
        // A best of 63.5 shows as is and an unset one as 0.00; lblStage02 hides stage 2's lock and
        // enables its button.
        Host.Run("press btnOk");

        Assert.Equal("250", TextOf("txtTotalCoins"));
        Assert.Equal("63.5", TextOf("t01"));
        Assert.Equal("0.00", TextOf("t02"));
        Assert.True(!Shown("b02") && GameObject.Find("btnScene02").GetComponent<Scene_02>().enabled);
        Assert.True(Shown("b03") && !GameObject.Find("btnScene03").GetComponent<Scene_03>().enabled);
    }

    [Fact]
    public void StageButtonOpensTheStageThroughLoading()
    {
        Host.Open();
        Host.Run("press btnOk");
        Host.Run("press btnScene01");

        Assert.Equal("Scene_01", PlayerPrefs.GetString("LoadScene"));
        Assert.Equal("Scene_01", Scene);
    }

    [Fact]
    public void RaceTimesTheRunAndOpensResultsHalfASecondAfterTheFinish()
    {
        RaceStage01();
        Assert.True(Shown("L200") && !Shown("F150"));
        Host.Run("cross Largada");
        Host.Run("wait 10");
        Host.Run("cross Chegada");
        // 0.4 s is 20 frames, still in the stage; 0.2 s more reaches 30 frames, by which time the
        // results are open.
        Host.Run("wait 0.4");
        Assert.Equal("Scene_01", Scene);

        Host.Run("wait 0.2");
        Assert.Equal("ResultsScenes", Scene);
        // The saved run matches the 10 s between the crossings, to one decimal.
        Assert.Equal(10f, PlayerPrefs.GetFloat("TempoAtualScene"), 1);
    }

    [Fact]
    public void DashboardShowsTheShownCarsTelemetryAndTime()
    {
        RaceStage01();
        // A gear of -1 shows as R; nothing has been crossed, and Tempo reads 0 s.
        Host.Run("drive 3000 90 -1");
        Host.Run("wait 2");

        Assert.Equal("3000", TextOf("RPMLabel"));
        Assert.Equal("90", TextOf("KMHLabel"));
        Assert.Equal("R", TextOf("GearLabel"));
        Assert.Equal("0 s", TextOf("Tempo"));
        Assert.Equal(-65f, GameObject.Find("NGUIKMHNeedle").transform.eulerAngles.z, 3);
        // Worked: (3000 − 1000/1.5) / 7000 = 0.333, and Lerp(20, 160, 0.333) ≈ 66.7, so the needle
        // is expected near −66.7.
        Assert.Equal(-Mathf.Lerp(20f, 160f, (3000f - 1000f / 1.5f) / 7000f), GameObject.Find("NGUIRPMNeedle").transform.eulerAngles.z, 1);

        Host.Run("drive 3000 90 3");
        Host.Run("wait 0.02");
        Assert.Equal("3", TextOf("GearLabel"));
    }

    [Fact]
    public void PauseHidesTheControlsAndResumeBringsThemBack()
    {
        RaceStage01();
        // The press hides the controls and shows painelPause, whose own script resumes on the next
        // press.
        Host.Run("press btnPause");
        Assert.True(Shown("painelPause") && !Shown("btnPause") && !Shown("esq") && !Shown("ace"));
        Assert.Equal("Scene_01", TextOf("txtScene"));
        Assert.False(GameObject.Find("va").GetComponent<VehicleAudio>().enabled);

        Host.Run("press painelPause");
        Assert.True(!Shown("painelPause") && Shown("btnPause") && Shown("esq") && Shown("ace"));
        Assert.True(GameObject.Find("va").GetComponent<VehicleAudio>().enabled);
    }

    [Fact]
    public void ResultsShowTheRunAndPayAFirstRun()
    {
        Host.Open();
        // With nothing saved this is a first run of 60 s: it becomes the record, pays 200 and
        // unlocks stage 2.
        Results("Scene_01", 60f);

        Assert.Equal("60", TextOf("txtTempo"));
        Assert.Equal("60", TextOf("txtRecord"));
        Assert.Equal("200", TextOf("txtCoins"));
        Assert.Equal("200", TextOf("txtTotalCoins"));
        Assert.True(Shown("btnNext") && !Shown("btnNextB"));
        Assert.Equal("true", PlayerPrefs.GetString("lblStage02"));
    }

    [Fact]
    public void NextOpensTheFollowingStage()
    {
        Host.Open();
        Results("Scene_01", 60f);
        Host.Run("press btnNext");
        Assert.Equal("Scene_02", Scene);

        // Go can open the results from any scene; after the last stage btnNext shows, but its
        // press stays in the results.
        Results("Scene_05", 60f);
        Assert.True(Shown("btnNext") && !Shown("btnNextB"));
        Host.Run("press btnNext");
        Assert.Equal("ResultsScenes", Scene);
    }

    [Fact]
    public void RestartOpensTheStageAgainFromAStageAndFromResults()
    {
        RaceStage01();
        Host.Run("press btnPause");
        Host.Run("press btnReset");
        Assert.Equal("Scene_01", Scene);
        Assert.True(!Shown("painelPause") && Shown("btnPause"));

        // From the results a different script, btnReset, reopens the stage saved under SceneAtual.
        Results("Scene_03", 0f);
        Host.Run("press btnReset");
        Assert.Equal("Scene_03", Scene);
    }

    [Fact]
    public void HomeOpensMain()
    {
        Host.Open();
        Host.Run("press btnOk");
        Host.Run("press btnHome");
        Assert.Equal("Main", Scene);
    }

    [Fact]
    public void PlainLoaderOpensStage02()
    {
        Host.Open();
        // Added by hand after Main was built, so Build wired none of its fields; one frame is
        // enough for it to open Scene_02.
        new GameObject("Loading").AddComponent(typeof(Loading));
        Host.Run("wait 0.02");
        Assert.Equal("Scene_02", Scene);
    }
}
