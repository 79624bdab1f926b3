/*
 * Runs the main menu. It switches the panels held in Panels, lets the player browse five cars, buy
 * them with coins kept in PlayerPrefs and repaint them, then pick a mode and a level before
 * loading the game scene behind a two-second loading screen. Ownership, coins and unlocks live in
 * PlayerPrefs: Start copies them into the Car1 to Car4 flags and the level buttons, and Update
 * re-reads the unlock keys on every frame. Whenever Car changes, the BuyButtonsChecking,
 * LockingPanelsOFCarsChecking and CarsPerformancePanels refreshes run so the UI follows the new
 * car. Car, Freemode and Level_No are static, so they keep their values when a scene is loaded.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

using UnityEngine.Advertisements;
using admob;

public class Menu : MonoBehaviour
{

    /// <summary>
    /// Indexed 0 to 5. Start and main switch 0, the play and car-selection flow uses 1, 4 and 5,
    /// level selection is 2, and both loading coroutines show 3.
    /// </summary>
    public GameObject[] Panels;
    public GameObject[] Cars;
    /// <summary>
    /// One panel per car, indexed 0 to 4. LockingPanelsOFCarsChecking shows the panel for Car and
    /// hides it again once that car is owned.
    /// </summary>
    public GameObject[] CarsPAnels;
    public GameObject[] ChildCar;
    public GameObject[] Colours;
    public GameObject[] BuyButton;
    public GameObject[] PerformancePAnels;
    public GameObject[] GamesLinksButtons;
    public GameObject sound, UnlockLevelsButton, RemoveAddsButton, unlockcarsbutton, PaintADPanel, PlayButtonOff, camerazoom,NetworkError, LoadingSound, SelectCarPanel, ExitPAnel, select, Lock, LoadingImage, Next, Previous, Settingspanel, PaintPanel, ModeSelectionPanel;

    /// <summary>
    /// Level buttons. button[i] belongs to PlayerPrefs key "Level" + (i + 1).
    /// </summary>
    public Button[] button;

    /// <summary>
    /// Set by Level(i). loadingpanel loads the game scene only when this lies in 1 to 15 or
    /// Freemode is 1.
    /// </summary>
    public static int Level_No = 0;
    /// <summary>
    /// Car indexes Cars, BuyButton, CarsPAnels, PerformancePAnels and Colours. It stays within
    /// 0..4, so each of those arrays needs at least five entries.
    /// </summary>
    public static int Car, check, CameraCheck, Freemode;

    /// <summary>
    /// For cars 1 to 4, true means the car is still locked. A flag is cleared when PlayerPrefs key
    /// "N" holds N, either in Start or right after Buy.
    /// </summary>
    bool Car1, Car2, Car3, Car4, play;
    public GameObject[]  locks;
    public Text TotalDriftScore;
    public Transform ResetPosition;

    void Start()
    {
        PlayButtonOff.SetActive(true);

        play = false;

        // Returning with nextlevelflag set opens level selection directly and keeps the current
        // Car. Any other start resets Car to car 0.
        if (Level_Loading.nextlevelflag == 1)
        {
            Panels[2].SetActive(true);
            Panels[0].SetActive(false);
        }
        else
        {
            Car = 0;
            Panels[2].SetActive(false);
            Panels[0].SetActive(true);
        }

        ColourResetCars();
        GameLinkButtonOn();

        // A missing "Coins" key reads as 0, so a new player starts with zero coins.
        TotalDriftScore.text = PlayerPrefs.GetInt("Coins").ToString();

        sound.GetComponent<AudioSource>().Play();
        // check drives the loading-bar fill in Update. Clearing it here stops any fill left over
        // from before.
        check = 0;

        if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
        {
        }

        Car1 = true;
        Car2 = true;
        Car3 = true;
        Car4 = true;

     
        // Each ownership key stores its own number. For example, car 2 counts as owned only when
        // key "2" holds 2, which is what Buy writes.
        if (PlayerPrefs.GetInt("1") == 1)
        {
            Car1 = false;
        }
        if (PlayerPrefs.GetInt("2") == 2)
        {
            Car2 = false;
        }
        if (PlayerPrefs.GetInt("3") == 3)
        {
            Car3 = false;
        }
        if (PlayerPrefs.GetInt("4") == 4)
        {
            Car4 = false;
        }

        // AudioListener.volume is global and survives scene loads, so a mute set earlier is still
        // in effect here.
        if (AudioListener.volume == 0)
        {
            MuteSound();
        }

        // The WaitForSeconds delays and Invoke timers in this class use scaled time. A timeScale
        // of 0 left over from the game scene would stall them, which is why it is set back to 1
        // here.
        Time.timeScale = 1;

        for (int i = 0; i < button.Length; i++)
        {
            // For example, button[2] becomes usable when "Level3" holds 3. Nothing here disables a
            // button, so a button's starting state comes from the scene.
            if (PlayerPrefs.GetInt("Level" +(i + 1).ToString()) == i+1)
            {
                button[i].interactable = true;

            }

        }
    }
   
    /// <summary>
    /// Selects accelerometer steering. Like steeringControl, it sets one RCC_Settings steering flag
    /// and clears the other, so at most one is on. uicontrollbutton clears both.
    /// </summary>
    public void tailt()
    {
        RCC_Settings.Instance.useAccelerometerForSteering = true;
        RCC_Settings.Instance.useSteeringWheelForSteering = false;

    }
   public void steeringControl()
    {
        RCC_Settings.Instance.useSteeringWheelForSteering = true;
        RCC_Settings.Instance.useAccelerometerForSteering = false;
    }
    public void uicontrollbutton()
    {
        RCC_Settings.Instance.useSteeringWheelForSteering = false;
        RCC_Settings.Instance.useAccelerometerForSteering = false;
    }

    /// <summary>
    /// Polls the unlock keys on every frame, so a change to them from any code shows up on the next
    /// frame with no other call needed.
    /// </summary>
    void Update()
    {
        if (PlayerPrefs.GetInt("AllLevelsUnlock") == 1)
        {
            UnlockLevelsButton.SetActive(false);
            for (int i = 0; i < button.Length; i++)
            {

                    button[i].interactable = true;

            }
        }
        
        if (PlayerPrefs.GetInt("ADSUNLOCK") == 1)
        {
            RemoveAddsButton.SetActive(false);
        }
        
        
        if (PlayerPrefs.GetInt("AllcarsUnlock") == 1)
        {
            unlockcarsbutton.SetActive(false);
            Panels[5].SetActive(false);
            select.SetActive(true);
        }
        
        if (check == 1)
        {
            // The fill grows by 0.5 per second while check is 1. Starting from 0, it reaches 1.0
            // over the two-second wait in the loading coroutines.
            LoadingImage.GetComponent<Image>().fillAmount += 0.5f * Time.deltaTime;
        }
     
    }



    /// <summary>
    /// Puts each car's paint back to the colour it had before any paint button was pressed. The
    /// materials are shared and outlive the scene, so those colours are kept in a static.
    /// </summary>
    static Color[] PaintColours;
    public void ColourResetCars()
    {
        // The snapshot is taken only on the first call ever. Because it is static, later calls,
        // even after the scene reloads, reuse it, so Colours must keep the same length and order.
        if (PaintColours == null)
        {
            PaintColours = new Color[Colours.Length];
            for (int i = 0; i < Colours.Length; i++)
                PaintColours[i] = Colours[i].GetComponent<Renderer>().sharedMaterial.color;
        }
        for (int i = 0; i < Colours.Length; i++)
            Colours[i].GetComponent<Renderer>().sharedMaterial.color = PaintColours[i];
    }
    public void RemoveNetworkError()
    {
        NetworkError.SetActive(false);
    }

    
    /// <summary>
    /// Declining the paint offer undoes the previewed colour by restoring every car's colour from
    /// the snapshot.
    /// </summary>
    public void PaintAdNo()
    {
        ColourResetCars();
        PaintADPanel.SetActive(false);

    }

    /// <summary>
    /// Prices are 100, 150, 200 and 300 coins for cars 1 to 4. Car 0 has no branch, and too few
    /// coins does nothing. A purchase deducts the price, stores the ownership key, updates the coin
    /// text and refreshes the buy buttons and lock panels.
    /// </summary>
    public void Buy()
    {
        if (Car == 1)
        {
            if (PlayerPrefs.GetInt("Coins") >= 100)
            {
                BuyButton[1].SetActive(false);

                // Coins is read again after the check. For example, 120 coins spent on car 1
                // leaves 20.
                PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") - 100);
                TotalDriftScore.text = PlayerPrefs.GetInt("Coins").ToString();
                select.SetActive(true);
                // This writes the marker that Start, NextCar and PreviousCar test: key "1" holding
                // 1.
                PlayerPrefs.SetInt("1", 1);
                Car1 = false;

                BuyButtonsChecking();
                LockingPanelsOFCarsChecking();
            }
        }
        if (Car == 2 && PlayerPrefs.GetInt("Coins") >= 150)
        {
            if(PlayerPrefs.GetInt("Coins") >= 150)
            {
                BuyButton[2].SetActive(false);

                PlayerPrefs.SetInt("Coins",PlayerPrefs.GetInt("Coins") - 150);
                TotalDriftScore.text = PlayerPrefs.GetInt("Coins").ToString();
                select.SetActive(true);
                PlayerPrefs.SetInt("2", 2);
                Car2 = false;
                BuyButtonsChecking();
                LockingPanelsOFCarsChecking();
            }
        }
        if (Car == 3 && PlayerPrefs.GetInt("Coins") >= 200)
        {
            if(PlayerPrefs.GetInt("Coins") >= 200)
            {
                BuyButton[3].SetActive(false);

                PlayerPrefs.SetInt("Coins",PlayerPrefs.GetInt("Coins") - 200);
                TotalDriftScore.text = PlayerPrefs.GetInt("Coins").ToString();
                select.SetActive(true);
                PlayerPrefs.SetInt("3", 3);
                Car3 = false;
                BuyButtonsChecking();
                LockingPanelsOFCarsChecking();
            }
        }
        if (Car == 4 && PlayerPrefs.GetInt("Coins") >= 300)
        {
            if(PlayerPrefs.GetInt("Coins") >= 300)
            {
                BuyButton[4].SetActive(false);

                PlayerPrefs.SetInt("Coins",PlayerPrefs.GetInt("Coins") - 300);
                TotalDriftScore.text = PlayerPrefs.GetInt("Coins").ToString();
                select.SetActive(true);
                PlayerPrefs.SetInt("4", 4);
                Car4 = false;
                BuyButtonsChecking();
                LockingPanelsOFCarsChecking();
            }
        }



    }


    /// <summary>
    /// Each colour button recolours Colours[Car]'s sharedMaterial, so every renderer using that
    /// material changes. The colour stays until ColourResetCars runs. The button also shows
    /// PaintADPanel.
    /// </summary>
    public void Red()
    {
        PaintADPanel.SetActive(true);
        Colours[Car].GetComponent<Renderer>().sharedMaterial.color = new Color(1, 0, 0, 0);
    }
    public void Yellow()
    {
        PaintADPanel.SetActive(true);
        Colours[Car].GetComponent<Renderer>().sharedMaterial.color = new Color(1, 1, 0, 0);
    }
    public void White()
    {
        PaintADPanel.SetActive(true);
        Colours[Car].GetComponent<Renderer>().sharedMaterial.color = new Color(1, 1, 1, 0);
    }
    public void Pink()
    {
        PaintADPanel.SetActive(true);
        Colours[Car].GetComponent<Renderer>().sharedMaterial.color = new Color(1, 0, 1, 1);
    }
    public void Green()
    {
        PaintADPanel.SetActive(true);
        Colours[Car].GetComponent<Renderer>().sharedMaterial.color = new Color(0, 1, 0, 1);
    }
    public void Blue()
    {
        PaintADPanel.SetActive(true);
        Colours[Car].GetComponent<Renderer>().sharedMaterial.color = new Color(0, 0, 1, 1);
    }

    public void Level(int i)
    {
        Level_No = i;
        // The loading coroutine needs Level_No, so it must be set before the coroutine starts.
        StartCoroutine(loadingpanel());

    }
    public void ModeSelection()
    {
        ModeSelectionPanel.SetActive(true);
        PlayButtonOff.SetActive(false);

    }

    /// <summary>
    /// The banner named "defaultBanner" is removed before a new one is shown under the same name in
    /// the new size and position. The same pattern appears in exitButton, exitButtonNo and
    /// loadingpanel.
    /// </summary>
    public void CarSelected()
    {
        Admob.Instance().removeBanner("defaultBanner");

        Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.TOP_RIGHT, 0, "defaultBanner");
        Panels[5].SetActive(false);
        Panels[1].SetActive(false);
        Panels[4].SetActive(true);
    }


    /// <summary>
    /// Car stops at 4, the last car. The refresh calls run after the increment so they reflect the
    /// new car.
    /// </summary>
    public void NextCar()
    {
        
        if (Car < 4)
        {
            // The current car is hidden before Car moves, so only the newly selected car's model
            // is shown afterwards.
            Cars[Car].SetActive(false);

            Car++;

            BuyButtonsChecking();
            LockingPanelsOFCarsChecking();
            CarsPerformancePanels();

                // For car 0, key "0" is never written and defaults to 0, which equals Car, so car
                // 0 always shows as owned.
                if (PlayerPrefs.GetInt(Car.ToString()) == Car)
                {
                    Lock.SetActive(false);
                    Cars[Car].SetActive(true);
                    select.SetActive(true);
                }
                else
                {
                    Cars[Car].SetActive(true);
                    Lock.SetActive(true);
                    select.SetActive(false);
                }
        }
        else
            return;
    }
    public void OnClickSettings()
    {
        Settingspanel.SetActive(true);
    }

    /// <summary>
    /// The blocks for cars 1 to 4 use the same prices as Buy: 100, 150, 200 and 300. Whenever a
    /// block's condition fails, the buy buttons keep whatever state they already had.
    /// </summary>
    public void BuyButtonsChecking()
    {
        if (Car == 0)
        {
            BuyButton[0].SetActive(true);
            BuyButton[1].SetActive(false);
            BuyButton[2].SetActive(false);
            BuyButton[3].SetActive(false);
            BuyButton[4].SetActive(false);
        }

        if ((Car == 1 && PlayerPrefs.GetInt("Coins") >= 100) || !Car1)
        {
            BuyButton[1].SetActive(true);
            BuyButton[2].SetActive(false);
            BuyButton[3].SetActive(false);
            BuyButton[4].SetActive(false);

            // Once the car is owned, the button just shown is hidden again, so an owned car shows
            // no buy button.
            if (!Car1)
            {
                BuyButton[1].SetActive(false);
                BuyButton[2].SetActive(false);
                BuyButton[3].SetActive(false);
                BuyButton[4].SetActive(false);
            }
        }



        if (Car == 2 && PlayerPrefs.GetInt("Coins") >= 150)
        {

            BuyButton[1].SetActive(false);
            BuyButton[2].SetActive(true);
            BuyButton[3].SetActive(false);
            BuyButton[4].SetActive(false);

            if (!Car2)
            {
                BuyButton[1].SetActive(false);
                BuyButton[2].SetActive(false);
                BuyButton[3].SetActive(false);
                BuyButton[4].SetActive(false);
            }
        }



        if (Car == 3 && PlayerPrefs.GetInt("Coins") >= 200)
        {

            BuyButton[1].SetActive(false);
            BuyButton[2].SetActive(false);
            BuyButton[3].SetActive(true);
            BuyButton[4].SetActive(false);

            if (!Car3)
            {
                BuyButton[1].SetActive(false);
                BuyButton[2].SetActive(false);
                BuyButton[3].SetActive(false);
                BuyButton[4].SetActive(false);
            }
        }



        if (Car == 4 && PlayerPrefs.GetInt("Coins") >= 300)
        {

            BuyButton[1].SetActive(false);
            BuyButton[2].SetActive(false);
            BuyButton[3].SetActive(false);
            BuyButton[4].SetActive(true);

            if (!Car4)
            {
                BuyButton[1].SetActive(false);
                BuyButton[2].SetActive(false);
                BuyButton[3].SetActive(false);
                BuyButton[4].SetActive(false);
            }
        }
    }


    /// <summary>
    /// Exactly one performance panel is active, the one matching Car. Any other value leaves the
    /// panels unchanged.
    /// </summary>
    public void CarsPerformancePanels()
    {
        // Each branch writes all five entries, so PerformancePAnels needs at least five of them.
        if (Car == 0)
        {
            PerformancePAnels[0].SetActive(true);
            PerformancePAnels[1].SetActive(false);
            PerformancePAnels[2].SetActive(false);
            PerformancePAnels[3].SetActive(false);
            PerformancePAnels[4].SetActive(false);
        }
        if (Car == 1)
        {
            PerformancePAnels[0].SetActive(false);
            PerformancePAnels[1].SetActive(true);
            PerformancePAnels[2].SetActive(false);
            PerformancePAnels[3].SetActive(false);
            PerformancePAnels[4].SetActive(false);
        }
        if (Car == 2)
        {
            PerformancePAnels[0].SetActive(false);
            PerformancePAnels[1].SetActive(false);
            PerformancePAnels[2].SetActive(true);
            PerformancePAnels[3].SetActive(false);
            PerformancePAnels[4].SetActive(false);
        }
        if (Car == 3)
        {
            PerformancePAnels[0].SetActive(false);
            PerformancePAnels[1].SetActive(false);
            PerformancePAnels[2].SetActive(false);
            PerformancePAnels[3].SetActive(true);
            PerformancePAnels[4].SetActive(false);
        }
        if (Car == 4)
        {
            PerformancePAnels[0].SetActive(false);
            PerformancePAnels[1].SetActive(false);
            PerformancePAnels[2].SetActive(false);
            PerformancePAnels[3].SetActive(false);
            PerformancePAnels[4].SetActive(true);
        }
    }


    /// <summary>
    /// For cars 1 to 4, the car's lock panel is shown and then hidden again if the car is owned.
    /// Car 0 always shows CarsPAnels[0].
    /// </summary>
    public void LockingPanelsOFCarsChecking()
    {
        if (Car == 0)
        {
            CarsPAnels[0].SetActive(true);
            CarsPAnels[1].SetActive(false);
            CarsPAnels[2].SetActive(false);
            CarsPAnels[3].SetActive(false);
            CarsPAnels[4].SetActive(false);
        }

        if (Car == 1)
        {
            CarsPAnels[1].SetActive(true);
            CarsPAnels[2].SetActive(false);
            CarsPAnels[3].SetActive(false);
            CarsPAnels[4].SetActive(false);

            if (!Car1)
            {
                print("Car1111111111111111111111111111111");
                CarsPAnels[1].SetActive(false);
                CarsPAnels[2].SetActive(false);
                CarsPAnels[3].SetActive(false);
                CarsPAnels[4].SetActive(false);
            }
        }

        if (Car == 2)
        {
            CarsPAnels[1].SetActive(false);
            CarsPAnels[2].SetActive(true);
            CarsPAnels[3].SetActive(false);
            CarsPAnels[4].SetActive(false);

            if (!Car2)
            {
                CarsPAnels[1].SetActive(false);
                CarsPAnels[2].SetActive(false);
                CarsPAnels[3].SetActive(false);
                CarsPAnels[4].SetActive(false);
            }
        }

        if (Car == 3)
        {
            CarsPAnels[1].SetActive(false);
            CarsPAnels[2].SetActive(false);
            CarsPAnels[3].SetActive(true);
            CarsPAnels[4].SetActive(false);

            if (!Car3)
            {
                CarsPAnels[1].SetActive(false);
                CarsPAnels[2].SetActive(false);
                CarsPAnels[3].SetActive(false);
                CarsPAnels[4].SetActive(false);
            }
        }

        if (Car == 4)
        {
            CarsPAnels[1].SetActive(false);
            CarsPAnels[2].SetActive(false);
            CarsPAnels[3].SetActive(false);
            CarsPAnels[4].SetActive(true);

            if (!Car4)
            {
                CarsPAnels[1].SetActive(false);
                CarsPAnels[2].SetActive(false);
                CarsPAnels[3].SetActive(false);
                CarsPAnels[4].SetActive(false);
            }
        }
    }

    public void PreviousCar()
    {

        // Car stops at 0. Values above 4 are ignored.
        if (Car > 0 && Car <= 4)
        {
            Cars[Car].SetActive(false);

            Car--;

            // Each refresh reads only Car and the ownership flags and writes its own array, so
            // their order here does not matter.
            BuyButtonsChecking();
            CarsPerformancePanels();
            LockingPanelsOFCarsChecking();

                // This is the same ownership test as in NextCar. Key "N" must equal N, and car 0
                // always passes.
                if (PlayerPrefs.GetInt(Car.ToString()) == Car)
                {
                    Lock.SetActive(false);
                    Cars[Car].SetActive(true);
                    select.SetActive(true);
                }
                else
                {
                    Cars[Car].SetActive(true);
                    Lock.SetActive(true);
                    select.SetActive(false);
                }
        }
        else
            return;
    }

    public void OnClickFreeMode()
    {
        // With Freemode set to 1, loadingpanel loads the game scene whatever Level_No holds.
        Freemode = 1;
        SelectLevel();
    }

    public void OnClickLevelMode()
    {
        Freemode = 0;
        SelectLevel();
    }

    /// <summary>
    /// Removes the banner and moves from the main panel to panels 1 and 5.
    /// </summary>
    public void OnClickPlayButton()
    {
        Admob.Instance().removeBanner("defaultBanner");
        Panels[0].SetActive(false);
        Panels[1].SetActive(true);
        Panels[5].SetActive(true);
    }

    public void CarViews()
    {

    }

    public void SaveSettings()
    {
        Settingspanel.SetActive(false);
    }

    public void SelectLevel()
    {
        Panels[2].SetActive(true);
    }

    /// <summary>
    /// Car goes back to 0, and car 0's model is shown one second later by the Garage coroutine.
    /// </summary>
    public void SelectCars()
    {
        Car = 0;
        Panels[1].SetActive(false);
        SelectCarPanel.SetActive(true);
        StartCoroutine(Garage());
    }

    /// <summary>
    /// The four GamesLinksButtons take turns, three seconds each: button 0 at 0 s, 1 at 3 s, 2 at 6
    /// s and 3 at 9 s. AllButtonsOff then restarts the cycle at 12 s. Invoke finds each method by
    /// its name string, so renaming any of them breaks the cycle.
    /// </summary>
    public void GameLinkButton0OFF()
    {
        GamesLinksButtons[0].SetActive(false);
        GamesLinksButtons[1].SetActive(true);
        Invoke("GameLinkButton1OFF", 3f);

    }
    public void GameLinkButton1OFF()
    {
        GamesLinksButtons[1].SetActive(false);
        GamesLinksButtons[2].SetActive(true);
        Invoke("GameLinkButton2OFF", 3f);

    }

    public void GameLinkButton2OFF()
    {
        GamesLinksButtons[2].SetActive(false);
        GamesLinksButtons[3].SetActive(true);
        Invoke("AllButtonsOff", 3f);

    }

    public void AllButtonsOff()
    {
        GamesLinksButtons[2].SetActive(false);
        GamesLinksButtons[3].SetActive(false);
        GamesLinksButtons[1].SetActive(false);
        GameLinkButtonOn();

    }
    /// <summary>
    /// Starts the cycle. Start calls this once, and AllButtonsOff calls it again at the end of
    /// every round.
    /// </summary>
    public void GameLinkButtonOn()
    {
        GamesLinksButtons[0].SetActive(true);
        Invoke("GameLinkButton0OFF", 3f);

    }

  


    /// <summary>
    /// These link methods open store pages through Application.OpenURL, which hands the link to the
    /// device's browser or store app.
    /// </summary>
    public void ChainedTrained()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.pelderix.chained.trains.racing&hl=en");
    }

    public void SkatingDordelio()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.pelderix.skateboard.games.new3d.real.skating.free&hl=en");
    }
    public void QuadBike()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.pelderix.monster.quad.bike.race&hl=en");
    }

    public void MountainTaxi()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.pelderix.offroad.taxi.driving&hl=en");
    }
    public void RateUs()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.pelderix.car.stunts.tracks.game");

    }

    public void OnClickPrivacyPolicy()
    {
        Application.OpenURL("https://privacy-policy.example/page");
    }
    public void MoreGames()
    {
        Application.OpenURL("https://play.google.com/store/apps/dev?id=YOUR_DEVELOPER_ID&hl=en");

    }

    /// <summary>
    /// Shows the exit confirmation and switches the banner to a SmartBanner at the top centre.
    /// exitButtonNo switches it back to a standard Banner.
    /// </summary>
    public void exitButton()
    {
        ExitPAnel.SetActive(true);

        Admob.Instance().removeBanner("defaultBanner");

        Admob.Instance().showBannerRelative(AdSize.SmartBanner, AdPosition.TOP_CENTER, 0, "defaultBanner");

    }

    public void exitButtonNo()
    {
        ExitPAnel.SetActive(false);

        Admob.Instance().removeBanner("defaultBanner");
        Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.TOP_CENTER, 0, "defaultBanner");
    }

    public void exitButtonyes()
    {
        Application.Quit();
    }

    /// <summary>
    /// AudioListener.volume is global, so muting affects every scene until ResumeSound sets it back
    /// to 1.
    /// </summary>
    public void MuteSound()
    {
        AudioListener.volume = 0f;
    }

    public void ResumeSound()
    {
        AudioListener.volume = 1;
    }

    /// <summary>
    /// Reloads scene 0 behind the loading panel, which resets the menu scene.
    /// </summary>
    public void Home()
    {

        Panels[2].SetActive(false);

        StartCoroutine(loadingpanelHome());
    }

    public void mainpanel()
    {
        Panels[2].SetActive(false);
    }

    public void modepanelfalse()
    {
        ModeSelectionPanel.SetActive(false);
        Panels[1].SetActive(true);
    }

    public void main()
    {
        Panels[1].SetActive(false);
        Panels[0].SetActive(true);
    }


    /// <summary>
    /// The banner is skipped once ADSUNLOCK is 1. Setting check to 1 starts the loading-bar fill,
    /// and after two seconds the game scene loads.
    /// </summary>
    IEnumerator loadingpanel()
    {

        if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
        {
            Admob.Instance().removeBanner("defaultBanner");
            Admob.Instance().showBannerRelative(AdSize.MediumRectangle, AdPosition.TOP_LEFT, 0, "defaultBanner");
        }
        check = 1;
        Panels[2].SetActive(false);
        Panels[3].SetActive(true);
         yield return new WaitForSeconds(2);
        check = 0;

        // Level numbers 1 to 15 qualify, as does free mode. For example, Level_No 16 with Freemode
        // 0 loads nothing and leaves panel 3 showing.
        if (Level_No == 1 || Level_No == 2 || Level_No == 3 || Level_No == 4 || Level_No == 5 || Level_No == 6 || Level_No == 7 || Level_No == 8 || Level_No == 9 || Level_No == 10 || Level_No == 11 || Level_No == 12 || Level_No == 13 || Level_No == 14 || Level_No == 15 || Freemode == 1)
        {
            SceneManager.LoadScene(1);
        }
    }


    IEnumerator loadingpanelHome()
    {
        sound.GetComponent<AudioSource>().Stop();
        check = 1;
        Panels[2].SetActive(false);
        Panels[3].SetActive(true);

        yield return new WaitForSeconds(2);
        // Without the LoadSceneAsync variant, LoadScene takes effect at the end of the frame, so
        // the two resets below still run on this object.
        SceneManager.LoadScene(0);
        check = 0;
        LoadingImage.GetComponent<Image>().fillAmount = 0;
    }

    IEnumerator Garage()
    {
        // Waits one second before showing car 0.
        yield return new WaitForSeconds(1);
        Cars[0].SetActive(true);
    }
}
