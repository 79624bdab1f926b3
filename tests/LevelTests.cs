/*
 * Enters a level from the menu and checks what Level_Loading and the objects it controls do:
 * start-up, the countdown, pause, stunt triggers, completion, failure with an optional rewarded
 * video, leaving the level, and the music and settings buttons. The Start helper resets the game,
 * enters a level in level or free mode and returns that level's Level_Loading. Each test then
 * sends wait, trigger, ad and handler commands through Game.Run, and reads panels, PlayerPrefs,
 * Time.timeScale and the banner back.
 */
using System.Linq;
using admob;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests
{
    /// <summary>
    /// Game.Level waits 2.1 seconds, enough for the menu's two-second loading bar to finish and the
    /// level scene to load.
    /// </summary>
    static Level_Loading Start(int level, string mode = "OnClickLevelMode")
    {
        Game.Start();
        Game.Level(level, mode);
        return Game.Find<Level_Loading>();
    }

    [Fact]
    public void LevelStartSetsUpAdsMusicTheChosenCarAndTheLevelsTable()
    {
        Game.Start();
        // SelectCars then NextCar moves Menu.Car from 0 to 1, so the level must spawn Cars[1] and
        // point the camera at it.
        Game.Run("Menu.SelectCars", "Menu.NextCar");
        Game.Level(7);
        var level = Game.Find<Level_Loading>();

        // Scene index 1 is the level scene and 0 is the menu.
        Assert.Equal(1, Application.loadedLevel);
        Assert.Equal("Banner 2", Game.Banner());
        Assert.True(Admob.Instance().isInterstitialReady());
        Assert.True(level.GamePlay1.GetComponent<AudioSource>().isPlaying);
        Assert.False(level.GamePlay.GetComponent<AudioSource>().isPlaying);
        Assert.Same(level.Cars[1], level.player);
        Assert.True(level.Cars[1].activeSelf);
        Assert.False(level.Cars[0].activeSelf);
        Assert.Same(level.Cars[1].transform, level.MainCam.GetComponent<RCC_Camera>().playerCar);
        // Level 7 maps to index 6 of LEvels_Rings, and no other ring set may be active.
        Assert.True(level.LEvels_Rings[6].activeSelf);
        Assert.Equal(1, level.LEvels_Rings.Count(r => r.activeSelf));
        Assert.Equal(7, level.TotalRings);
        // The clock starts at 180 and has run only a fraction of a second since the level loaded,
        // hence the range rather than an exact value.
        Assert.InRange(level.timeLeft, 179.5f, 180f);
        // Level 7 spawns at Player_Positions[3] and uses the Level4 stunts, so level numbers don't
        // map one to one onto spawn points or stunt sets.
        Assert.Equal(level.Player_Positions[3].transform.position, level.player.transform.position);
        Assert.True(GameObject.Find("Level4").transform.Find("Stunts").gameObject.activeSelf);
    }

    [Fact]
    public void FreeModeHidesThatLevelsStuntsAndStartActivatesCheckpoints()
    {
        // Free mode hides the Level5new stunts for level 2 while Level1new stays active, and
        // activates 14 checkpoints with index 14 left off.
        var level = Start(2, "OnClickFreeMode");
        Assert.False(GameObject.Find("Level5new").transform.Find("Stunts").gameObject.activeSelf);
        Assert.True(GameObject.Find("Level1new").transform.Find("Stunts").gameObject.activeSelf);
        Assert.Equal(14, level.checkpoints.Count(c => c.activeSelf));
        Assert.False(level.checkpoints[14].activeSelf);
    }

    [Fact]
    public void CountdownShowsMinutesAndSecondsAndHoldsWhilePaused()
    {
        var level = Start(1);
        Game.Run("wait 1");
        // The text has a leading space and spaces around the colon, so the pattern must match that
        // format exactly.
        Assert.Matches(@"^ 01 : 58$", level.Time_Text.text);

        // Pause sets timeScale to 0, so five waited seconds leave the display unchanged. After
        // playGame, ten seconds take it from 58 to 48.
        Game.Run("Level_Loading.pause", "wait 5");
        Assert.Matches(@"^ 01 : 58$", level.Time_Text.text);
        Game.Run("Level_Loading.playGame", "wait 10");
        Assert.Matches(@"^ 01 : 48$", level.Time_Text.text);
    }

    [Fact]
    public void PauseStopsTimeAndShowsThePausePanelAndPlayGameUndoesIt()
    {
        var level = Start(1);
        Game.Run("Level_Loading.pause");
        Assert.Equal(0, Time.timeScale);
        // Pausing swaps the banner for a MediumRectangle at position 6, and playGame puts back the
        // Banner at position 2.
        Assert.Equal("MediumRectangle 6", Game.Banner());
        Assert.True(level.Panels[3].activeSelf);
        Assert.False(level.Panels[0].activeSelf);

        Game.Run("Level_Loading.playGame");
        Assert.Equal(1, Time.timeScale);
        Assert.Equal("Banner 2", Game.Banner());
        Assert.False(level.Panels[3].activeSelf);
        Assert.True(level.Panels[0].activeSelf);

        // With ADSUNLOCK set to 1, pausing leaves the banner alone but still stops time.
        PlayerPrefs.SetInt("ADSUNLOCK", 1);
        Game.Run("Level_Loading.pause");
        Assert.Equal("Banner 2", Game.Banner());
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void StuntTriggersTakeLivesOnceLetDrumsFallShowInstructionsAndSaveTheCheckpoint()
    {
        var level = Start(3);
        var checking = Game.Find<Checking>();
        var stunts = GameObject.Find("Stunts").transform;

        // Hitting DumDum drops Checking.lives to 1 and hides that obstacle so it cannot be hit
        // twice. It also shows the glass panel, which must be gone within two seconds.
        Game.Run("trigger DumDum");
        Assert.Equal(1, Checking.lives);
        Assert.Equal("Lifes: 1", checking.Lifes.text);
        Assert.False(stunts.Find("DumDum").gameObject.activeSelf);
        Assert.True(checking.GlassPanel.activeSelf);
        Game.Run("wait 2");
        Assert.False(checking.GlassPanel.activeSelf);

        // The Drums trigger releases both stacks: the first four children of each lose
        // isKinematic, so physics can knock them over.
        Game.Run("trigger Drums");
        foreach (var stack in new[] { "Drums", "Drums1" })
            for (int i = 0; i < 4; i++)
                Assert.False(stunts.Find(stack).GetChild(i).GetComponent<Rigidbody>().isKinematic);

        // The instruction stays about four seconds: it is still shown at 3.9 and gone by 4.1.
        Game.Run("trigger Instruction", "wait 3.9");
        Assert.True(checking.Instruction.activeSelf);
        Game.Run("wait 0.2");
        Assert.False(checking.Instruction.activeSelf);

        Assert.Equal(0, PlayerPrefs.GetInt("checkpoint"));
        // The checkpoint trigger stores 1 under the checkpoint key, which the revival after a
        // watched video reads.
        Game.Run("trigger checkpoint");
        Assert.Equal(1, PlayerPrefs.GetInt("checkpoint"));

        // With one life left, a second obstacle ends the run: the car is hidden and the
        // watch-video panel is offered.
        Game.Run("trigger DumDum1");
        Assert.False(stunts.Find("DumDum1").gameObject.activeSelf);
        Assert.False(level.player.activeSelf);
        Assert.True(level.watchvideopanel.activeSelf);
    }

    [Fact]
    public void CompletingTheLevelStoresItAddsCoinsShowsAnInterstitialAndStopsUpdate()
    {
        var level = Start(3);
        // Completing level 3 stores 3 under Level3 and adds 50 coins to an empty balance. It also
        // disables the camera and Level_Loading itself, so the time text stops changing.
        var printed = Game.Run("trigger LevelComplete");
        Assert.Contains("interstitial shows", printed);
        Assert.True(level.Panels[1].activeSelf);
        Assert.False(level.Panels[0].activeSelf);
        Assert.Equal(3, PlayerPrefs.GetInt("Level3"));
        Assert.Equal(50, PlayerPrefs.GetInt("Coins"));
        Assert.False(level.MainCam.GetComponent<RCC_Camera>().enabled);
        Assert.False(level.enabled);
        string shown = level.Time_Text.text;
        Game.Run("wait 3");
        Assert.Equal(shown, level.Time_Text.text);

        // Restart reloads the level, and the 0.1-second wait lets the new scene come up. With
        // ADSUNLOCK then set, completion shows no interstitial but still pays 50 coins, for 100 in
        // all, since PlayerPrefs survive the reload.
        Game.Run("Level_Loading.Restart", "wait 0.1");
        PlayerPrefs.SetInt("ADSUNLOCK", 1);
        Assert.DoesNotContain("interstitial", Game.Run("trigger LevelComplete"));
        Assert.Equal(100, PlayerPrefs.GetInt("Coins"));
    }

    [Fact]
    public void AWatchedVideoRevivesTheCarAtTheLevelStartWithTheLevelsTime()
    {
        // Level 6 spawns at Player_Positions[2] with 240 seconds. The car is moved first so the
        // test can see the revival put it back.
        var level = Start(6);
        level.player.transform.position = new Vector3(1, 2, 3);
        Game.Run("trigger LevelFail");
        Assert.False(level.player.activeSelf);
        Assert.True(level.watchvideopanel.activeSelf);

        // ad Finished reports a completed video, so watchvideo revives the car at the level start,
        // hides the panel, re-enables Level_Loading and restores the full time.
        Game.Run("ad Finished", "Level_Loading.watchvideo");
        Assert.True(level.player.activeSelf);
        Assert.False(level.watchvideopanel.activeSelf);
        Assert.Equal(level.Player_Positions[2].transform.position, level.player.transform.position);
        Assert.InRange(level.timeLeft, 239.9f, 240f);
        Assert.True(level.enabled);
    }

    [Fact]
    public void AWatchedVideoAfterACheckpointRevivesTheCarThere()
    {
        var level = Start(6);
        // After a saved checkpoint, revival puts the car 3 units above checkpoints[2] facing 90
        // degrees, and that checkpoint is turned off.
        Game.Run("trigger checkpoint", "trigger LevelFail", "ad Finished", "Level_Loading.watchvideo");
        var checkpoint = level.checkpoints[2].transform.position;
        Assert.Equal(new Vector3(checkpoint.x, checkpoint.y + 3, checkpoint.z), level.player.transform.position);
        Assert.Equal(90, level.player.transform.eulerAngles.y, 3);
        Assert.False(level.checkpoints[2].activeSelf);
    }

    /// <summary>
    /// A skipped, failed or absent video, or declining after a finished one, must end on the
    /// failure panel. In each case the car stays hidden, Update stops and the MediumRectangle
    /// banner shows.
    /// </summary>
    [Theory]
    [InlineData("ad Skipped", "Level_Loading.watchvideo")]
    [InlineData("ad Failed", "Level_Loading.watchvideo")]
    [InlineData("ad None", "Level_Loading.watchvideo")]
    [InlineData("ad Finished", "Level_Loading.dontwatch")]
    public void NoWatchedVideoFailsTheLevelAndStopsUpdate(string ad, string choice)
    {
        var level = Start(6);
        Game.Run("trigger LevelFail", ad, choice);
        Assert.True(level.Panels[2].activeSelf);
        Assert.False(level.Panels[0].activeSelf);
        Assert.False(level.watchvideopanel.activeSelf);
        Assert.False(level.player.activeSelf);
        Assert.False(level.enabled);
        Assert.Equal("MediumRectangle 6", Game.Banner());
    }

    [Fact]
    public void RestartHomeAndNextLevelLeaveTheLevelWithTimeRunning()
    {
        var level = Start(2);
        // Restarting from pause must give a fresh Level_Loading in scene 1 and put timeScale back
        // to 1, or the new level would start frozen.
        Game.Run("Level_Loading.pause", "Level_Loading.Restart");
        Assert.NotSame(level, Game.Find<Level_Loading>());
        Assert.Equal(1, Application.loadedLevel);
        Assert.Equal(1, Time.timeScale);

        // Home removes the banner and opens the menu on its main panel. NextLevel also returns to
        // the menu, but opens it on level selection in Panels[2].
        Game.Run("Level_Loading.pause", "Level_Loading.Home", "wait 0.1");
        Assert.False(Admob.Instance().banners.ContainsKey("defaultBanner"));
        Assert.Equal(0, Application.loadedLevel);
        Assert.True(Game.Find<Menu>().Panels[0].activeSelf);

        Game.Level(2);
        Game.Run("Level_Loading.pause", "Level_Loading.NextLevel", "wait 0.1");
        Assert.Equal(0, Application.loadedLevel);
        Assert.Equal(1, Time.timeScale);
        Assert.True(Game.Find<Menu>().Panels[2].activeSelf);
        Assert.False(Game.Find<Menu>().Panels[0].activeSelf);
    }

    [Fact]
    public void EachMusicPlaysOneTrackAndSettingsStopTimeUntilDrive()
    {
        var level = Start(1);
        // Music1 to Music3 each start one of GamePlay, GamePlay1 and GamePlay2 and stop the other
        // two.
        Game.Run("Level_Loading.Music3");
        Assert.Equal(new[] { false, false, true }, new[] { level.GamePlay, level.GamePlay1, level.GamePlay2 }.Select(g => g.GetComponent<AudioSource>().isPlaying));
        Game.Run("Level_Loading.Music1");
        Assert.Equal(new[] { true, false, false }, new[] { level.GamePlay, level.GamePlay1, level.GamePlay2 }.Select(g => g.GetComponent<AudioSource>().isPlaying));

        // SettingsButton hides the steering image, opens the colours panel and freezes time. Drive
        // reverses all three.
        Game.Run("Level_Loading.SettingsButton");
        Assert.False(level.Sterrringgggggggg.GetComponent<Image>().enabled);
        Assert.True(level.ColoursPAnel.activeSelf);
        Assert.Equal(0, Time.timeScale);
        Game.Run("Level_Loading.Drive");
        Assert.True(level.Sterrringgggggggg.GetComponent<Image>().enabled);
        Assert.False(level.ColoursPAnel.activeSelf);
        Assert.Equal(1, Time.timeScale);
    }
}
