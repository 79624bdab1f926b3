/*
 * Checks the menu scene through Menu's button handlers: panel navigation, the garage with buying
 * and painting, steering choices, loading a level, going home, unlock flags, rotating link
 * buttons, exit and mute. Most tests reset through Game.Start and take the scene's Menu from the
 * Start helper. Some seed PlayerPrefs or Time.timeScale and call Program.Start again so Menu's
 * start-up reads them. Timed effects are checked on both sides of their delay with short wait
 * commands.
 */
using System.Linq;
using System.Text.RegularExpressions;
using admob;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
    /// <summary>
    /// Resets the game so the menu scene is freshly loaded, then returns its Menu.
    /// </summary>
    static Menu Start()
    {
        Game.Start();
        return Game.Find<Menu>();
    }

    [Fact]
    public void StartOpensTheMainPanelShowsCoinsUnlocksLevelsAndCarsAndPlaysMusic()
    {
        Game.Start();
        // These prefs are set after Game.Start cleared them and before Program.Start reloads the
        // menu, so Menu's start-up reads them. The timeScale of 0 checks that start-up restores 1.
        PlayerPrefs.SetInt("Coins", 120);
        PlayerPrefs.SetInt("Level2", 2);
        PlayerPrefs.SetInt("Level3", 4);
        PlayerPrefs.SetInt("3", 3);
        Time.timeScale = 0;
        Program.Start();
        var menu = Game.Find<Menu>();

        Assert.True(menu.Panels[0].activeSelf);
        Assert.False(menu.Panels[2].activeSelf);
        Assert.Equal("120", menu.TotalDriftScore.text);
        // Level2 set to 2 unlocks button[1], but Level3 set to 4 leaves the third level locked, so
        // the stored value must match the level number.
        Assert.Equal(new[] { 1 }, Enumerable.Range(0, menu.button.Length).Where(i => menu.button[i].interactable));
        Assert.True(menu.sound.GetComponent<AudioSource>().isPlaying);
        Assert.Equal(1, Time.timeScale);

        // Key "3" holds 3, so car 3 counts as owned: CarsPAnels[2] shows at car 2, while
        // CarsPAnels[3] stays hidden at car 3.
        Game.Run("Menu.SelectCars", "Menu.NextCar", "Menu.NextCar");
        Assert.True(menu.CarsPAnels[2].activeSelf);
        Game.Run("Menu.NextCar");
        Assert.False(menu.CarsPAnels[3].activeSelf);
    }

    [Fact]
    public void StartAfterNextLevelOpensLevelSelectionKeepsTheCarAndStaysMuted()
    {
        Game.Start();
        // The car choice and mute are set before entering the level, so the round trip back to the
        // menu can be checked against them.
        Game.Run("Menu.SelectCars", "Menu.NextCar", "Menu.MuteSound");
        Game.Level(1);
        // NextLevel returns to the menu, which must open on level selection, keep Menu.Car at 1
        // and keep the volume at 0.
        Game.Run("Level_Loading.NextLevel", "wait 0.1");
        var menu = Game.Find<Menu>();
        Assert.True(menu.Panels[2].activeSelf);
        Assert.False(menu.Panels[0].activeSelf);
        Assert.Equal(1, Menu.Car);
        Assert.Equal(0, AudioListener.volume);
    }

    [Fact]
    public void PanelButtonsOpenAndCloseTheirPanelsAndBanners()
    {
        var menu = Start();
        Game.Run("Menu.exitButtonNo", "Menu.OnClickPlayButton");
        Assert.False(Admob.Instance().banners.ContainsKey("defaultBanner"));
        // Panels[5] stays active through play and main. CarSelected then leaves only Panels[4]
        // open, with a Banner at position 3.
        Assert.Equal(new[] { false, true, false, false, false, true }, menu.Panels.Select(p => p.activeSelf));
        Game.Run("Menu.main");
        Assert.Equal(new[] { true, false, false, false, false, true }, menu.Panels.Select(p => p.activeSelf));
        Game.Run("Menu.OnClickPlayButton", "Menu.CarSelected");
        Assert.Equal("Banner 3", Game.Banner());
        Assert.Equal(new[] { false, false, false, false, true, false }, menu.Panels.Select(p => p.activeSelf));
        Game.Run("Menu.ModeSelection");
        Assert.True(menu.ModeSelectionPanel.activeSelf);
        Assert.False(menu.PlayButtonOff.activeSelf);
        Game.Run("Menu.modepanelfalse");
        Assert.False(menu.ModeSelectionPanel.activeSelf);
        Assert.True(menu.Panels[1].activeSelf);
        Game.Run("Menu.SelectCars");
        Assert.False(menu.Panels[1].activeSelf);
        Assert.True(menu.SelectCarPanel.activeSelf);
        Game.Run("Menu.SelectLevel");
        Assert.True(menu.Panels[2].activeSelf);
        Game.Run("Menu.mainpanel");
        Assert.False(menu.Panels[2].activeSelf);
        Game.Run("Menu.OnClickSettings");
        Assert.True(menu.Settingspanel.activeSelf);
        Game.Run("Menu.SaveSettings");
        Assert.False(menu.Settingspanel.activeSelf);
        menu.NetworkError.SetActive(true);
        Game.Run("Menu.RemoveNetworkError");
        Assert.False(menu.NetworkError.activeSelf);
    }

    [Fact]
    public void GarageShowsCarZeroAfterASecondAndStepsThroughCarsByOwnership()
    {
        var menu = Start();
        // A NextCar pressed before the garage opens must not move the car, so Menu.Car stays 0.
        // Cars[0] appears only between 0.9 and 1.1 seconds after SelectCars.
        Game.Run("Menu.NextCar", "Menu.SelectCars", "wait 0.9");
        Assert.Equal(0, Menu.Car);
        Assert.False(menu.Cars[0].activeSelf);
        Game.Run("wait 0.2");
        Assert.True(menu.Cars[0].activeSelf);

        // Asserts that, of the first two models, only the given car's is shown, that the lock and
        // select buttons follow ownership, and that the car's own panel is open.
        void Shows(int car, bool owned)
        {
            Assert.Equal(car, Menu.Car);
            Assert.Equal(new[] { car == 0, car == 1 }, menu.Cars.Take(2).Select(c => c.activeSelf));
            Assert.Equal(!owned, menu.Lock.activeSelf);
            Assert.Equal(owned, menu.select.activeSelf);
            Assert.True(menu.CarsPAnels[car].activeSelf);
        }
        Game.Run("Menu.NextCar");
        // Car 1 isn't owned after a fresh start, so the lock shows and only its performance panel
        // is active.
        Shows(1, false);
        Assert.Equal(new[] { false, true, false, false, false }, menu.PerformancePAnels.Select(p => p.activeSelf));

        // Four more steps reach car 4. Five steps back then stop at car 0 instead of wrapping
        // round to car 4.
        Game.Run("Menu.NextCar", "Menu.NextCar", "Menu.NextCar", "Menu.NextCar");
        Assert.Equal(4, Menu.Car);
        Assert.True(menu.PerformancePAnels[4].activeSelf);
        Game.Run("Menu.PreviousCar", "Menu.PreviousCar", "Menu.PreviousCar", "Menu.PreviousCar", "Menu.PreviousCar");
        Shows(0, true);
        Assert.True(menu.BuyButton[0].activeSelf);
    }

    [Fact]
    public void BuyTakesTheCarsPriceAndStoresOwnershipButNotWithTooFewCoins()
    {
        var menu = Start();
        // Buying car 2 takes 150 coins: 260 drops to 110, key "2" stores 2 as ownership, and the
        // buy controls give way to select.
        PlayerPrefs.SetInt("Coins", 260);
        Game.Run("Menu.SelectCars", "Menu.NextCar", "Menu.NextCar");
        Assert.True(menu.BuyButton[2].activeSelf);
        Game.Run("Menu.Buy");
        Assert.Equal(110, PlayerPrefs.GetInt("Coins"));
        Assert.Equal("110", menu.TotalDriftScore.text);
        Assert.Equal(2, PlayerPrefs.GetInt("2"));
        Assert.True(menu.select.activeSelf);
        Assert.False(menu.BuyButton[2].activeSelf);
        Assert.False(menu.CarsPAnels[2].activeSelf);

        // Car 3 costs more than the 110 coins left, so Buy changes nothing: no coins are taken,
        // key "3" stays 0 and no select button shows.
        Game.Run("Menu.NextCar", "Menu.Buy");
        Assert.Equal(110, PlayerPrefs.GetInt("Coins"));
        Assert.Equal(0, PlayerPrefs.GetInt("3"));
        Assert.False(menu.select.activeSelf);
    }

    [Fact]
    public void PaintColoursTheSelectedCarAndDecliningTheOfferPutsTheColourBack()
    {
        var menu = Start();
        // sharedMaterial is the asset every renderer using it shares, so the colour is read there.
        // Colours[1] belongs to the selected car 1, and Colours[0] must stay untouched.
        var paint = menu.Colours[1].GetComponent<Renderer>().sharedMaterial;
        var before = paint.color;
        Game.Run("Menu.SelectCars", "Menu.NextCar", "Menu.Green");
        Assert.True(menu.PaintADPanel.activeSelf);
        Assert.Equal(new Color(0, 1, 0, 1), paint.color);
        Assert.Equal(before, menu.Colours[0].GetComponent<Renderer>().sharedMaterial.color);

        // Declining the paint offer restores the colour captured before painting.
        Game.Run("Menu.PaintAdNo");
        Assert.False(menu.PaintADPanel.activeSelf);
        Assert.Equal(before, paint.color);
    }

    [Fact]
    public void SteeringButtonsSetTheTwoFlagsInMenuAndLevelAndCloseTheLevelsSettings()
    {
        Game.Start();
        // tailt and steeringControl each set one of the two RCC_Settings steering flags and clear
        // the other.
        Game.Run("Menu.tailt");
        Assert.True(RCC_Settings.Instance.useAccelerometerForSteering);
        Assert.False(RCC_Settings.Instance.useSteeringWheelForSteering);
        Game.Run("Menu.steeringControl");
        Assert.False(RCC_Settings.Instance.useAccelerometerForSteering);
        Assert.True(RCC_Settings.Instance.useSteeringWheelForSteering);

        Game.Level(1);
        var level = Game.Find<Level_Loading>();
        Game.Run("Level_Loading.Controls");
        Assert.True(level.Setting.activeSelf);
        // uicontrollbutton in the level clears both flags and closes the Setting panel.
        Game.Run("Level_Loading.uicontrollbutton");
        Assert.False(RCC_Settings.Instance.useAccelerometerForSteering);
        Assert.False(RCC_Settings.Instance.useSteeringWheelForSteering);
        Assert.False(level.Setting.activeSelf);
    }

    [Fact]
    public void PlayingALevelFillsTheLoadingBarForTwoSecondsThenLoadsTheLevel()
    {
        var menu = Start();
        // Choosing level 3 opens the loading panel with a MediumRectangle at position 1. After one
        // of the two seconds the bar is about half full and the menu is still loaded.
        Game.Run("Menu.OnClickLevelMode", "Menu.Level 3");
        Assert.True(menu.Panels[3].activeSelf);
        Assert.False(menu.Panels[2].activeSelf);
        Assert.Equal("MediumRectangle 1", Game.Banner());
        Game.Run("wait 1");
        Assert.InRange(menu.LoadingImage.GetComponent<Image>().fillAmount, 0.45f, 0.55f);
        Assert.Equal(0, Application.loadedLevel);
        Game.Run("wait 1");
        // At two seconds the level scene loads, with Menu.Level_No holding the chosen number.
        Assert.Equal(1, Application.loadedLevel);
        Assert.Equal(3, Menu.Level_No);
    }

    [Fact]
    public void OnlyLevelsOneToFifteenOrFreeModeLoadAndRemovedAdsShowNoBanner()
    {
        var menu = Start();
        PlayerPrefs.SetInt("ADSUNLOCK", 1);
        // Level 16 in level mode never loads, even after three seconds, and with ADSUNLOCK set no
        // banner is created. Free mode accepts the same number and loads.
        Game.Run("Menu.OnClickLevelMode", "Menu.Level 16", "wait 3");
        Assert.False(Admob.Instance().banners.ContainsKey("defaultBanner"));
        Assert.Equal(0, Application.loadedLevel);
        Assert.True(menu.Panels[3].activeSelf);

        Game.Run("Menu.OnClickFreeMode", "Menu.Level 16", "wait 2.1");
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void HomeStopsTheMusicAndReloadsTheMenuAfterTwoSeconds()
    {
        var menu = Start();
        // Home stops the music and shows the loading panel at once, but the reload waits two
        // seconds: the same Menu is found at 1.9 and a new one at 2.1.
        Game.Run("Menu.SelectLevel", "Menu.Home");
        Assert.False(menu.sound.GetComponent<AudioSource>().isPlaying);
        Assert.True(menu.Panels[3].activeSelf);
        Assert.False(menu.Panels[2].activeSelf);
        Game.Run("wait 1.9");
        Assert.Same(menu, Game.Find<Menu>());
        Game.Run("wait 0.2");
        Assert.NotSame(menu, Game.Find<Menu>());
        Assert.True(Game.Find<Menu>().Panels[0].activeSelf);
    }

    [Fact]
    public void UnlocksBoughtElsewhereHideTheirButtons()
    {
        var menu = Start();
        Game.Run("Menu.SelectCars", "Menu.NextCar");
        Assert.False(menu.select.activeSelf);
        // The flags are set while the menu runs, with no button pressed. A tenth of a second later
        // Menu has hidden the unlock buttons and Panels[5], made every level button interactable
        // and treats car 1 as owned.
        PlayerPrefs.SetInt("AllLevelsUnlock", 1);
        PlayerPrefs.SetInt("ADSUNLOCK", 1);
        PlayerPrefs.SetInt("AllcarsUnlock", 1);
        Game.Run("wait 0.1");
        Assert.False(menu.UnlockLevelsButton.activeSelf);
        Assert.All(menu.button, b => Assert.True(b.interactable));
        Assert.False(menu.RemoveAddsButton.activeSelf);
        Assert.False(menu.unlockcarsbutton.activeSelf);
        Assert.False(menu.Panels[5].activeSelf);
        Assert.True(menu.select.activeSelf);
    }

    [Fact]
    public void LinkButtonsTakeTurnsAndOpenTheirAddresses()
    {
        var menu = Start();
        Game.Run("wait 1.5");
        // Select is lazy, so the waits in this lambda run only when ToArray is called below. Each
        // step records the active buttons and then waits three seconds, showing one button at a
        // time cycling 0 to 3 and back to 0.
        var shown = new[] { 0, 1, 2, 3, 0 }.Select(i =>
        {
            var now = Enumerable.Range(0, 4).Where(b => menu.GamesLinksButtons[b].activeSelf).ToArray();
            Game.Run("wait 3");
            return now;
        });
        Assert.Equal(new[] { new[] { 0 }, new[] { 1 }, new[] { 2 }, new[] { 3 }, new[] { 0 } }, shown.ToArray());

        // Each of the seven handlers prints one open URL line, counted with Multiline so that ^
        // matches at every line start.
        var printed = Game.Run("Menu.ChainedTrained", "Menu.SkatingDordelio", "Menu.QuadBike", "Menu.MountainTaxi",
            "Menu.RateUs", "Menu.MoreGames", "Menu.OnClickPrivacyPolicy");
        Assert.Equal(7, Regex.Matches(printed, "^open URL: https://", RegexOptions.Multiline).Count);
    }

    [Fact]
    public void ExitAsksWithASmartBannerAndQuitsOnYes()
    {
        var menu = Start();
        // exitButton switches to a SmartBanner at 2 and exitButtonNo puts back the Banner at 2.
        // Yes prints quit and sets Application.quitting.
        Game.Run("Menu.exitButton");
        Assert.True(menu.ExitPAnel.activeSelf);
        Assert.Equal("SmartBanner 2", Game.Banner());
        Game.Run("Menu.exitButtonNo");
        Assert.False(menu.ExitPAnel.activeSelf);
        Assert.Equal("Banner 2", Game.Banner());
        Assert.Contains("quit", Game.Run("Menu.exitButtonyes"));
        Assert.True(Application.quitting);
    }

    [Fact]
    public void MuteHoldsAcrossScenesUntilResumed()
    {
        Start();
        // AudioListener.volume is global, so mute stays at 0 through a level and back home until
        // ResumeSound sets it to 1.
        Game.Run("Menu.MuteSound");
        Game.Level(1);
        Game.Run("Level_Loading.Home", "wait 0.1");
        Assert.Equal(0, AudioListener.volume);
        Game.Run("Menu.ResumeSound");
        Assert.Equal(1, AudioListener.volume);
    }
}
