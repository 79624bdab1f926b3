/*
 * Runs one level of a ring-collecting driving scene. Awake reads the static choices on Menu (car,
 * level number, free mode), then activates that car and that level's ring set, places the car at a
 * spawn point, arms a countdown and shows a banner ad. Each frame Update counts the timer down and
 * polls the static flags on Checking: completion leads to LevelComplete, while a failure or zero
 * lives hides the car and offers a rewarded video. A finished video respawns the car through again
 * or startpostitonagain; otherwise LevelFailed shows the failure panel. Buttons change
 * Time.timeScale, panels, music and RCC_Settings steering flags, or reload scenes.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
public class Level_Loading : MonoBehaviour
{

    /// <summary>
    /// Indexed by level number minus one, so level 1 uses element 0 and level 17 uses element 16.
    /// Awake and startpostitonagain activate only the element for the current level.
    /// </summary>
    public GameObject[] LEvels_Rings;
    /// <summary>
    /// Needs at least five entries, because Awake indexes it directly with Menu.Car values 0 to 4.
    /// </summary>
    public   GameObject[] Cars;
    public bool AdOnce;

    /// <summary>
    /// Reassigned in Awake to the chosen car before the camera target and spawn pose are set.
    /// Update hides it when the level fails, and HandleShowResult shows it again after a finished
    /// video.
    /// </summary>
    public GameObject player;

    /// <summary>
    /// The three objects below each need an AudioSource, which Music1, Music2 and Music3 use to
    /// play exactly one track and stop the other two.
    /// </summary>
    public GameObject GamePlay;
    public GameObject GamePlay1;
    public GameObject GamePlay2;
    public GameObject CompleteSound;
    public GameObject Rain;

    /// <summary>
    /// Must carry an RCC_Camera. Awake points it at player, and both LevelComplete and LevelFailed
    /// disable it.
    /// </summary>
    public GameObject MainCam;
    public GameObject Setting;
    /// <summary>
    /// SettingsButton hides its Image and Drive shows it again. The object itself stays active.
    /// </summary>
    public GameObject Sterrringgggggggg;
    public GameObject ColoursPAnel;
    public Material[] SkyBoxes;

    /// <summary>
    /// Spawn transforms shared between levels. Levels 1 and 4 use element 0, levels 3 and 5 use
    /// element 1, levels 2 and 8 use element 4, and each level from 6 to 17 uses element Level_No −
    /// 4 (level 9 → 5).
    /// </summary>
    public GameObject[] Player_Positions;
    /// <summary>
    /// Element 0 is visible during play and is hidden whenever another panel opens. Element 1 is
    /// shown on completion, 2 on failure and 3 on pause.
    /// </summary>
    public GameObject[] Panels;
    public static bool levelcheck;
    public static bool complete;
    /// <summary>
    /// While true, Update runs the countdown. LevelComplete clears it, which freezes the clock. The
    /// field is static, so Awake sets it back to true on every scene load.
    /// </summary>
    public static bool LevelCompleteAnimation;
    public static bool SettingBool;
    /// <summary>
    /// Remaining time in seconds. The 300 here is overwritten by Awake's per-level block, and only
    /// stays if Level_No matches no block.
    /// </summary>
    public float timeLeft = 300.0f;
    public int i;
    public int time;
    public int co;
    /// <summary>
    /// Rings in the current level, set per level in Awake and startpostitonagain. It ranges from 5
    /// up to 20.
    /// </summary>
    public int TotalRings;

    public Text Time_Text;
    public Text Score_Text;

    /// <summary>
    /// Recomputed from timeLeft every frame that the countdown runs, and used only to build
    /// Time_Text.
    /// </summary>
    int MINUTES, SECONDS;
    public float pos;

    public static int count;
    public GameObject PausePanel;
    public GameObject GameVeiw;
    /// <summary>
    /// Static, so it keeps its value across the scene load. Awake clears it to 0, and NextLevel
    /// sets it to 1 just before loading scene 0.
    /// </summary>
    public static int nextlevelflag;
    /// <summary>
    /// Start activates indices 0 to 13, so the array needs at least 14 entries. again deactivates
    /// index Level_No − 4 for levels 4 to 18.
    /// </summary>
    public GameObject[] checkpoints;
    
    public GameObject watchvideopanel;
   
    /// <summary>
    /// Start runs after Awake in the same scene. It makes every checkpoint object visible again,
    /// because again deactivates the one it has used.
    /// </summary>
    void Start()
    {
        for (int i = 0; i < 14; i++)
        {
            checkpoints[i].SetActive(true);
        }
    }

    /// <summary>
    /// Static with an initializer, so it is true only until NextLevel clears it. After that it
    /// stays false for the rest of the run, even across scene loads.
    /// </summary>
    public static bool AddCheck = true;
    /// <summary>
    /// Order matters here. Ads and music start first and the static state is reset. Then player
    /// must be chosen before the camera target is assigned and before any level block moves the
    /// car.
    /// </summary>
    void Awake()
    {

        // Sets up the ad plugin with the banner and interstitial unit identifiers as given.
        admob.Admob.Instance().initAdmob("ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX", "ca-app-pub-XXXXXXXXXXXXXXXX/YYYYYYYYYY");
        // Removing before showing keeps one banner under the name "defaultBanner". The same
        // remove-then-show pair is used wherever the banner changes size or position.
        admob.Admob.Instance().removeBanner("defaultBanner");
        admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.TOP_CENTER, 0, "defaultBanner");
        // Preloads the interstitial so that the readiness check in LevelComplete can succeed
        // later.
        admob.Admob.Instance().loadInterstitial();


        // Music2 plays the GamePlay1 source and stops the other two.
        Music2();

        nextlevelflag = 0;
        timeLeft = 300.0f;
        AdOnce = true;
        // Time.timeScale is global rather than per scene, so a 0 left by the pause or settings
        // buttons would otherwise freeze the new scene.
        Time.timeScale = 1f;
        time = 2500;
        count = 0;
        // Restarts the countdown in Update. A previous level may have cleared this static flag.
        LevelCompleteAnimation = true;
        i = 0;

        // Menu.Car picks the car by index 0 to 4. Any other value leaves player as set in the
        // inspector.
        if (Menu.Car == 0)
        {
            player = Cars[0];
            player.SetActive(true);
        }
        if (Menu.Car == 1)
        {
            player = Cars[1];
            player.SetActive(true);
        }
        if (Menu.Car == 2)
        {
            player = Cars[2];
            player.SetActive(true);
        }
        if (Menu.Car == 3)
        {
            player = Cars[3];
            player.SetActive(true);
        }
        if (Menu.Car == 4)
        {
            player = Cars[4];
            player.SetActive(true);
        }
        // player must be non-null here. When Menu.Car is outside 0–4, this uses the player
        // assigned in the inspector.
        MainCam.GetComponent<RCC_Camera>().playerCar = player.transform;

       

        // Each level has its own independent if block, so block order does not matter. Take level
        // 7: rings[6] is activated, the timer is 180 s, TotalRings is 7 and the spawn is
        // Player_Positions[3]. In free mode the "Stunts" child of a named level root is hidden.
        // GameObject.Find only finds active objects, so that root must be active.
        if (Menu.Level_No == 1)
        {
            LEvels_Rings[0].SetActive(true);
            timeLeft = 120.0f;
            TotalRings = 5;
            player.transform.position = Player_Positions[0].transform.position;
            player.transform.rotation = Player_Positions[0].transform.rotation;
            if (Menu.Freemode == 1)
            {
                GameObject.Find("Level1new").transform.FindChild("Stunts").transform.gameObject.SetActive(false);

            }
        }
        // Level 4 shares spawn 0 with level 1, but hides the Stunts group under "Level1" rather
        // than "Level1new".
        if (Menu.Level_No == 4)
        {
            LEvels_Rings[3].SetActive(true);
            timeLeft = 120.0f;
            TotalRings = 5;
            player.transform.position = Player_Positions[0].transform.position;
            player.transform.rotation = Player_Positions[0].transform.rotation;
            if (Menu.Freemode == 1)
            {
                GameObject.Find("Level1").transform.FindChild("Stunts").transform.gameObject.SetActive(false);
            }
        }
        // Level 2 starts from spawn 4, the same point level 8 uses.
        if (Menu.Level_No == 2)
        {
            timeLeft = 120.0f;
            TotalRings = 5;
            player.transform.position = Player_Positions[4].transform.position;
            player.transform.rotation = Player_Positions[4].transform.rotation;
            LEvels_Rings[1].SetActive(true);

            if (Menu.Freemode == 1)
            {
                GameObject.Find("Level5new").transform.FindChild("Stunts").transform.gameObject.SetActive(false);


            }

        }

        if (Menu.Level_No == 3)
        {
            timeLeft = 120.0f;
            TotalRings = 5;
            player.transform.position = Player_Positions[1].transform.position;
            player.transform.rotation = Player_Positions[1].transform.rotation;
            LEvels_Rings[2].SetActive(true);

            if (Menu.Freemode == 1)
            {
                GameObject.Find("Level2new").transform.FindChild("Stunts").transform.gameObject.SetActive(false);


            }

        }
        if (Menu.Level_No == 5)
        {
            timeLeft = 120.0f;
            TotalRings = 5;
            player.transform.position = Player_Positions[1].transform.position;
            player.transform.rotation = Player_Positions[1].transform.rotation;
            LEvels_Rings[4].SetActive(true);
            if (Menu.Freemode == 1)
            {
                GameObject.Find("Level2").transform.FindChild("Stunts").transform.gameObject.SetActive(false);

            }
        }
        // Level 6 gets 240 s, against 120 s for levels 1 to 5.
        if (Menu.Level_No == 6)
        {
            timeLeft = 240.0f;
            TotalRings = 5;
            player.transform.position = Player_Positions[2].transform.position;
            player.transform.rotation = Player_Positions[2].transform.rotation;
            LEvels_Rings[5].SetActive(true);
            if (Menu.Freemode == 1)
            {
                GameObject.Find("Level3").transform.FindChild("Stunts").transform.gameObject.SetActive(false);

            }
        }

        if (Menu.Level_No == 7)
        {
            timeLeft = 180.0f;
            TotalRings = 7;
            player.transform.position = Player_Positions[3].transform.position;
            player.transform.rotation = Player_Positions[3].transform.rotation;
            LEvels_Rings[6].SetActive(true);

            if (Menu.Freemode == 1)
            {
                GameObject.Find("Level4").transform.FindChild("Stunts").transform.gameObject.SetActive(false);


            }
        }


        if (Menu.Level_No == 8)
        {
            timeLeft = 240.0f;
            TotalRings = 9;
            player.transform.position = Player_Positions[4].transform.position;
            player.transform.rotation = Player_Positions[4].transform.rotation;
            LEvels_Rings[7].SetActive(true);

            if (Menu.Freemode == 1)
            {
                GameObject.Find("Level5").transform.FindChild("Stunts").transform.gameObject.SetActive(false);

            }

        }
        if (Menu.Level_No == 9)
        {
            timeLeft = 180.0f;
            TotalRings = 12;
            player.transform.position = Player_Positions[5].transform.position;
            player.transform.rotation = Player_Positions[5].transform.rotation;
            LEvels_Rings[8].SetActive(true);
            if (Menu.Freemode == 1)
            {
                GameObject.Find("Level6").transform.FindChild("Stunts").transform.gameObject.SetActive(false);



            }
        }
        if (Menu.Level_No == 10)
        {
            TotalRings = 12;
            timeLeft = 180.0f;
            player.transform.position = Player_Positions[6].transform.position;
            player.transform.rotation = Player_Positions[6].transform.rotation;
            LEvels_Rings[9].SetActive(true);
           
            if (Menu.Freemode == 1)
            {
                GameObject.Find("Level7").transform.FindChild("Stunts").transform.gameObject.SetActive(false);


            }
        }
        if (Menu.Level_No == 11)
        {
            TotalRings = 12;
            timeLeft = 180.0f;
            player.transform.position = Player_Positions[7].transform.position;
            player.transform.rotation = Player_Positions[7].transform.rotation;
            LEvels_Rings[10].SetActive(true);
            if (Menu.Freemode == 1)
            {
                GameObject.Find("Level8").transform.FindChild("Stunts").transform.gameObject.SetActive(false);
            }

           
        }

        if (Menu.Level_No == 12)
        {
            TotalRings = 16;
            timeLeft = 180.0f;
            player.transform.position = Player_Positions[8].transform.position;
            player.transform.rotation = Player_Positions[8].transform.rotation;
            LEvels_Rings[11].SetActive(true);
            if (Menu.Freemode == 1)
            {
                GameObject.Find("Level9").transform.FindChild("Stunts").transform.gameObject.SetActive(false);

            }
        }

        if (Menu.Level_No == 13)
        {
            TotalRings = 20;
            timeLeft = 180.0f;
            player.transform.position = Player_Positions[9].transform.position;
            player.transform.rotation = Player_Positions[9].transform.rotation;
            LEvels_Rings[12].SetActive(true);
           
            if (Menu.Freemode == 1)
            {
                GameObject.Find("Level10").transform.FindChild("Stunts").transform.gameObject.SetActive(false);


            }
        }
        if (Menu.Level_No == 14)
        {
            TotalRings = 20;
            timeLeft = 240.0f;
            player.transform.position = Player_Positions[10].transform.position;
            player.transform.rotation = Player_Positions[10].transform.rotation;
            LEvels_Rings[13].SetActive(true);
            if (Menu.Freemode == 1)
            {
                GameObject.Find("Level11").transform.FindChild("Stunts").transform.gameObject.SetActive(false);

            }
        }
        if (Menu.Level_No == 15)
        {
            TotalRings = 20;
            timeLeft = 180.0f;
            player.transform.position = Player_Positions[11].transform.position;
            player.transform.rotation = Player_Positions[11].transform.rotation;
            LEvels_Rings[14].SetActive(true);
            if (Menu.Freemode == 1)
            {
                GameObject.Find("Level12").transform.FindChild("Stunts").transform.gameObject.SetActive(false);
               
            }
        }

        if (Menu.Level_No == 16)
        {
            TotalRings = 20;
            timeLeft = 120.0f;
            player.transform.position = Player_Positions[12].transform.position;
            player.transform.rotation = Player_Positions[12].transform.rotation;
            LEvels_Rings[15].SetActive(true);

            if (Menu.Freemode == 1)
            {
                GameObject.Find("Level13").transform.FindChild("Stunts").transform.gameObject.SetActive(false);


            }
        }
        if (Menu.Level_No == 17)
        {
            TotalRings = 20;
            timeLeft = 240.0f;
            player.transform.position = Player_Positions[13].transform.position;
            player.transform.rotation = Player_Positions[13].transform.rotation;
            LEvels_Rings[16].SetActive(true);
           
            if (Menu.Freemode == 1)
            {
                GameObject.Find("Level14").transform.FindChild("Stunts").transform.gameObject.SetActive(false);

            }
        }
    }
    /// <summary>
    /// Music1, Music2 and Music3 each leave exactly one of the three sources playing. Music2 is the
    /// one Awake starts.
    /// </summary>
    public void Music1()
    {
        GamePlay.GetComponent<AudioSource>().Play();
        GamePlay1.GetComponent<AudioSource>().Stop();
        GamePlay2.GetComponent<AudioSource>().Stop();
    }

    public void Music2()
    {
        GamePlay.GetComponent<AudioSource>().Stop();
        GamePlay1.GetComponent<AudioSource>().Play();
        GamePlay2.GetComponent<AudioSource>().Stop();
    }
    public void Music3()
    {
        GamePlay.GetComponent<AudioSource>().Stop();
        GamePlay1.GetComponent<AudioSource>().Stop();
        GamePlay2.GetComponent<AudioSource>().Play();
    }
    /// <summary>
    /// If the "ADSUNLOCK" preference is not 1, the top banner is swapped for a medium rectangle at
    /// the middle right. A missing key reads 0, so ads show by default. A timeScale of 0 makes
    /// Time.deltaTime 0, which halts the countdown in Update.
    /// </summary>
    public void pause()
    {
        if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
        {
            admob.Admob.Instance().removeBanner("defaultBanner");
            admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.MIDDLE_RIGHT, 0, "defaultBanner");
            AdOnce = true;
            if (AdOnce)
            {
                AdOnce = false;
            }
        }
        Time.timeScale = 0f;
        Panels[3].SetActive(true);
        Panels[0].SetActive(false);

    }
    /// <summary>
    /// Undoes pause: it restores the small top banner (whatever ADSUNLOCK is), time and the play
    /// panel.
    /// </summary>
    public void playGame()
    {
        admob.Admob.Instance().removeBanner("defaultBanner");
        admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.TOP_CENTER, 0, "defaultBanner");
        Time.timeScale = 1f;
        Panels[3].SetActive(false);
        Panels[0].SetActive(true);

    }
    /// <summary>
    /// Reloads the current scene by build index, which runs Awake again with the same Menu choices.
    /// The banner is removed first because Awake shows a new one. timeScale is reset because it
    /// survives the load.
    /// </summary>
    public void Restart()
    {
        admob.Admob.Instance().removeBanner("defaultBanner");
        Time.timeScale = 1f;
        SceneManager.LoadScene(Application.loadedLevel);
    }
    /// <summary>
    /// Scene 0 is loaded with time running and no banner left on screen.
    /// </summary>
    public void Home()
    {
        admob.Admob.Instance().removeBanner("defaultBanner");
        Time.timeScale = 1f;

        SceneManager.LoadScene(0);
    }
    /// <summary>
    /// The static flags set here survive the scene change, so scene 0 can read nextlevelflag = 1
    /// and AddCheck = false. Menu.Level_No is not changed here.
    /// </summary>
    public void NextLevel()
    {

        admob.Admob.Instance().removeBanner("defaultBanner");
        AddCheck = false;
        nextlevelflag = 1;
        Time.timeScale = 1f;
        Application.LoadLevel(0);
    }
    /// <summary>
    /// Each frame it counts down and refreshes the clock text. Then it checks the completion and
    /// failure flags, which are owned by Checking and set outside this class.
    /// </summary>
    void Update()
    {
        if (LevelCompleteAnimation)
        {
          
            // Example: timeLeft 125.7 gives MINUTES = floor(2.095) = 2 and SECONDS = floor(125.7 −
            // 120) = 5, so the text shows " 02 : 05".
            timeLeft -= Time.deltaTime;
            MINUTES = Mathf.FloorToInt(timeLeft / 60.0f);
            SECONDS = Mathf.FloorToInt(timeLeft - MINUTES * 60);
            Time_Text.text = string.Format(" {0:00} : {1:00}", MINUTES, SECONDS);
        }
        // Disabling this component right after LevelComplete stops Update, so completion is
        // handled once. The button methods can still be called on a disabled component.
        if (Checking.LevelCompleteCheck == 1)
        {
            Debug.Log("working");
            LevelComplete();

            this.enabled = false;
        }

        // Both the fail flag and lives are reset below, so the condition is false on the next
        // frame and the video panel is opened only once per failure. timeLeft is set to 300 here.
        // On a checkpoint respawn through again, the clock continues from 300; startpostitonagain
        // replaces it with the level's own time.
        if (Checking.LevelFail == 1 || Checking.lives==0)
        
        {
            // The "checkpoint" preference is read again in HandleShowResult, where it picks
            // between checkpoint and start-line respawn.
            if (PlayerPrefs.GetInt("checkpoint")>0)
            {
                player.SetActive(false);
                Checking.LevelFail = 0;
                timeLeft = 300.0f;
                Checking.lives = 2;
                watchvideopanel.SetActive(true);
            }
            else
            {
                player.SetActive(false);
                Checking.LevelFail = 0;
                timeLeft = 300.0f;
                Checking.lives = 2;
                watchvideopanel.SetActive(true);
            }
        }

        
    }





    /// <summary>
    /// Uses the "rewardedVideo" placement. If no ad is ready, it goes straight to the same outcome
    /// as dontwatch: failure panel and component disabled.
    /// </summary>
    public  void ShowRewardedAd()
    {
        if (Advertisement.IsReady("rewardedVideo"))
        {
            var options = new ShowOptions { resultCallback = HandleShowResult };
            Advertisement.Show("rewardedVideo", options);
        }
        else
        {
            watchvideopanel.SetActive(false);
            LevelFailed();
            this.enabled = false;
        }
    }

    /// <summary>
    /// Called by the advertisement library with the outcome. Only Finished gives the player another
    /// try. Skipped and Failed both end the level through LevelFailed and disable this component.
    /// </summary>
    private  void HandleShowResult(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                player.SetActive(true);
                // A "checkpoint" preference above 0 respawns at the level's checkpoint. Otherwise
                // the whole level setup is replayed from its start.
                if (PlayerPrefs.GetInt("checkpoint") > 0)
                {
                    again();

                }
                else
                {
                    startpostitonagain();
                }

                Debug.Log("The ad was successfully shown.");
                break;
            case ShowResult.Skipped:
                watchvideopanel.SetActive(false);                
                LevelFailed();
                this.enabled = false;
                Debug.Log("The ad was skipped before reaching the end.");
                break;
            case ShowResult.Failed:
                watchvideopanel.SetActive(false);
                LevelFailed();
                this.enabled = false;
                Debug.LogError("The ad failed to be shown.");
                break;
        }
    }


    /// <summary>
    /// Moves the car to the current level's checkpoint and hides that checkpoint object; Start
    /// makes it visible again on reload. Level 4 uses fixed world coordinates with a 180° yaw.
    /// Levels 5 to 18 place the car 3 units above their checkpoint: a marker at (10, 2, 5) gives
    /// (10, 5, 5). Levels 1 to 3 match no branch, so the car reappears where it was hidden.
    /// timeLeft and TotalRings are not touched here.
    /// </summary>
    public void again()
    {
        Checking.LevelFail = 0;
        if (Menu.Level_No == 4)
        {
            player.transform.position = new Vector3(-8439, -715, 2868);
            player.transform.rotation = Quaternion.Euler(0, 180, 0);
            checkpoints[0].SetActive(false);
            
        }
        else if (Menu.Level_No == 5)
        {
            Debug.Log("yes");
            player.transform.position = new Vector3(checkpoints[1].transform.position.x, checkpoints[1].transform.position.y + 3, checkpoints[1].transform.position.z);
            player.transform.rotation = Quaternion.Euler(0, 90, 0);
            checkpoints[1].SetActive(false);
        }
        else if (Menu.Level_No == 6)
        {
            Debug.Log("yes");
            player.transform.position = new Vector3(checkpoints[2].transform.position.x, checkpoints[2].transform.position.y + 3, checkpoints[2].transform.position.z);
            player.transform.rotation = Quaternion.Euler(0, 90, 0);
            checkpoints[2].SetActive(false);
        }
        else if (Menu.Level_No == 7)
        {
            Debug.Log("yes");
            player.transform.position = new Vector3(checkpoints[3].transform.position.x, checkpoints[3].transform.position.y + 3, checkpoints[3].transform.position.z);
            player.transform.rotation = Quaternion.Euler(0, 90, 0);
            checkpoints[3].SetActive(false);
        }
        else if (Menu.Level_No == 8)
        {
            Debug.Log("yes");
            player.transform.position = new Vector3(checkpoints[4].transform.position.x, checkpoints[4].transform.position.y + 3, checkpoints[4].transform.position.z);
            player.transform.rotation = Quaternion.Euler(0, 90, 0);
            checkpoints[4].SetActive(false);
        }
        else if (Menu.Level_No == 9)
        {
            Debug.Log("yes");
            player.transform.position = new Vector3(checkpoints[5].transform.position.x, checkpoints[5].transform.position.y + 3, checkpoints[5].transform.position.z);
            // Level 9 faces 45° rather than the 90° used by the other checkpoint levels.
            player.transform.rotation = Quaternion.Euler(0, 45, 0);
            checkpoints[5].SetActive(false);
        }
        else if (Menu.Level_No == 10)
        {
            Debug.Log("yes");
            player.transform.position = new Vector3(checkpoints[6].transform.position.x, checkpoints[6].transform.position.y + 3, checkpoints[6].transform.position.z);
            player.transform.rotation = Quaternion.Euler(0, 90, 0);
            checkpoints[6].SetActive(false);
        }
        else if (Menu.Level_No == 11)
        {
            Debug.Log("yes");
            player.transform.position = new Vector3(checkpoints[7].transform.position.x, checkpoints[7].transform.position.y + 3, checkpoints[7].transform.position.z);
            player.transform.rotation = Quaternion.Euler(0, 90, 0);
            checkpoints[7].SetActive(false);
        }
        else if (Menu.Level_No == 12)
        {
            Debug.Log("yes");
            player.transform.position = new Vector3(checkpoints[8].transform.position.x, checkpoints[8].transform.position.y + 3, checkpoints[8].transform.position.z);
            player.transform.rotation = Quaternion.Euler(0, 90, 0);
            checkpoints[8].SetActive(false);
        }
        else if (Menu.Level_No == 13)
        {
            Debug.Log("yes");
            player.transform.position = new Vector3(checkpoints[9].transform.position.x, checkpoints[9].transform.position.y + 3, checkpoints[9].transform.position.z);
            player.transform.rotation = Quaternion.Euler(0, 90, 0);
            checkpoints[9].SetActive(false);
        }
        else if (Menu.Level_No == 14)
        {
            Debug.Log("yes");
            player.transform.position = new Vector3(checkpoints[10].transform.position.x, checkpoints[10].transform.position.y + 3, checkpoints[10].transform.position.z);
            player.transform.rotation = Quaternion.Euler(0, 90, 0);
            checkpoints[10].SetActive(false);
        }
        else if (Menu.Level_No == 15)
        {
            Debug.Log("yes");
            player.transform.position = new Vector3(checkpoints[11].transform.position.x, checkpoints[11].transform.position.y + 3, checkpoints[11].transform.position.z);
            player.transform.rotation = Quaternion.Euler(0, 90, 0);
            checkpoints[11].SetActive(false);
        }
        else if (Menu.Level_No == 16)
        {
            Debug.Log("yes");
            player.transform.position = new Vector3(checkpoints[12].transform.position.x, checkpoints[12].transform.position.y + 3, checkpoints[12].transform.position.z);
            player.transform.rotation = Quaternion.Euler(0, 90, 0);
            checkpoints[12].SetActive(false);
        }
        else if (Menu.Level_No == 17)
        {
            Debug.Log("yes");
            player.transform.position = new Vector3(checkpoints[13].transform.position.x, checkpoints[13].transform.position.y + 3, checkpoints[13].transform.position.z);
            player.transform.rotation = Quaternion.Euler(0, 90, 0);
            checkpoints[13].SetActive(false);
        }

       
        else if (Menu.Level_No == 18)
        {
            // Level 18 reads checkpoints[14], beyond the 14 entries that Start activates, and
            // faces 0°.
            player.transform.position = new Vector3(checkpoints[14].transform.position.x, checkpoints[14].transform.position.y + 3, checkpoints[14].transform.position.z);
            player.transform.rotation = Quaternion.Euler(0, 0, 0);
            checkpoints[14].SetActive(false);
        }
    }
    /// <summary>
    /// Unless ads are unlocked, the banner grows and an interstitial is shown if one is loaded. It
    /// then records the level as finished and pays the reward. Example: level 7 writes key "Level7"
    /// = 7. Coins read as 0 when the key is missing, so the first completion stores 50, and each
    /// call adds another 50.
    /// </summary>
    public void LevelComplete()
    {
        if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
        {
            AdOnce = true;
            admob.Admob.Instance().removeBanner("defaultBanner");
            admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.MIDDLE_RIGHT, 0, "defaultBanner");
            if (AdOnce)
            {
                if (admob.Admob.Instance().isInterstitialReady())
                {
                    admob.Admob.Instance().showInterstitial();
                }
                AdOnce = false;
            }
        }
        Panels[1].SetActive(true);
        Panels[0].SetActive(false);

        timeLeft = 600.0f;
        PlayerPrefs.SetInt("Level" + Menu.Level_No, Menu.Level_No);


        // Clearing this stops the countdown in Update. Disabling the camera freezes the view
        // behind the completion panel.
        LevelCompleteAnimation = false;
        MainCam.GetComponent<RCC_Camera>().enabled = (false);
        PlayerPrefs.SetInt("Coins", (PlayerPrefs.GetInt("Coins") + 50));


    }
    /// <summary>
    /// Reached from the rewarded-video path (skip, failure, no ad ready) and from dontwatch. Every
    /// caller in this class disables the component right after. Unlike LevelComplete, it shows no
    /// interstitial and records no progress.
    /// </summary>
    public void LevelFailed()
    {
        Debug.Log("failed");
        if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
        {
            admob.Admob.Instance().removeBanner("defaultBanner");
            admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.MIDDLE_RIGHT, 0, "defaultBanner");
            AdOnce = true;
        }
        MainCam.GetComponent<RCC_Camera>().enabled = (false);

        Panels[2].SetActive(true);
        Panels[0].SetActive(false);
    }

    /// <summary>
    /// Opens the colour panel and stops time. Drive reverses all three changes.
    /// </summary>
    public void SettingsButton()
    {
        Sterrringgggggggg.GetComponent<Image>().enabled = (false);
        ColoursPAnel.SetActive(true);
        Time.timeScale = 0.0f;
    }
    public void Drive()
    {
        Sterrringgggggggg.GetComponent<Image>().enabled = (true);
        ColoursPAnel.SetActive(false);
        Time.timeScale = 1.0f;
    }


    /// <summary>
    /// Opens the control-scheme chooser. Each of the three methods below sets both RCC steering
    /// flags and closes it.
    /// </summary>
    public void Controls()
    {

        Setting.SetActive(true);



    }


    /// <summary>
    /// Turns on tilt steering and turns off steering-wheel steering.
    /// </summary>
    public void tailt()
    {

        RCC_Settings.Instance.useAccelerometerForSteering = true;
        RCC_Settings.Instance.useSteeringWheelForSteering = false;
        Setting.SetActive(false);

    }

    public void steeringControl()
    {

        RCC_Settings.Instance.useSteeringWheelForSteering = true;
        RCC_Settings.Instance.useAccelerometerForSteering = false;
        Setting.SetActive(false);

    }
    /// <summary>
    /// Clears both flags, so neither tilt nor steering-wheel steering is used.
    /// </summary>
    public void uicontrollbutton()
    {
        RCC_Settings.Instance.useSteeringWheelForSteering = false;
        RCC_Settings.Instance.useAccelerometerForSteering = false;
        Setting.SetActive(false);
    }

    /// <summary>
    /// The panel is hidden before the ad starts. What happens next is decided in HandleShowResult,
    /// or in ShowRewardedAd when no ad is ready.
    /// </summary>
    public void watchvideo()
    {
		watchvideopanel.SetActive (false);
		ShowRewardedAd ();
    }

	/// <summary>
	/// Declining the video ends the level. Disabling the component stops Update from polling
	/// Checking or running the timer behind the failure panel.
	/// </summary>
	public void dontwatch()
	{
		watchvideopanel.SetActive (false);
		LevelFailed();
		this.enabled = false;
	}
    /// <summary>
    /// Repeats Awake's per-level setup so a respawn restores the start pose, the full time limit
    /// and the ring count. Any change to a level's spawn, time, rings or stunt object must be made
    /// both here and in Awake to keep them in step. The named root must still be active in free
    /// mode for GameObject.Find to reach it.
    /// </summary>
    public void startpostitonagain()
    {
        if (Menu.Level_No == 1)
        {
            LEvels_Rings[0].SetActive(true);
            timeLeft = 120.0f;
            TotalRings = 5;
            player.transform.position = Player_Positions[0].transform.position;
            player.transform.rotation = Player_Positions[0].transform.rotation;
            if (Menu.Freemode == 1)
            {
                GameObject.Find("Level1new").transform.FindChild("Stunts").transform.gameObject.SetActive(false);

            }
        }
        if (Menu.Level_No == 4)
        {
            LEvels_Rings[3].SetActive(true);
            timeLeft = 120.0f;
            TotalRings = 5;
            player.transform.position = Player_Positions[0].transform.position;
            player.transform.rotation = Player_Positions[0].transform.rotation;
            if (Menu.Freemode == 1)
            {
                GameObject.Find("Level1").transform.FindChild("Stunts").transform.gameObject.SetActive(false);
            }
        }
        if (Menu.Level_No == 2)
        {
            timeLeft = 120.0f;
            TotalRings = 5;
            player.transform.position = Player_Positions[4].transform.position;
            player.transform.rotation = Player_Positions[4].transform.rotation;
            LEvels_Rings[1].SetActive(true);

            if (Menu.Freemode == 1)
            {
                GameObject.Find("Level5new").transform.FindChild("Stunts").transform.gameObject.SetActive(false);


            }

        }

        if (Menu.Level_No == 3)
        {
            timeLeft = 120.0f;
            TotalRings = 5;
            player.transform.position = Player_Positions[1].transform.position;
            player.transform.rotation = Player_Positions[1].transform.rotation;
            LEvels_Rings[2].SetActive(true);

            if (Menu.Freemode == 1)
            {
                GameObject.Find("Level2new").transform.FindChild("Stunts").transform.gameObject.SetActive(false);


            }

        }
        if (Menu.Level_No == 5)
        {
            timeLeft = 120.0f;
            TotalRings = 5;
            player.transform.position = Player_Positions[1].transform.position;
            player.transform.rotation = Player_Positions[1].transform.rotation;
            LEvels_Rings[4].SetActive(true);
            if (Menu.Freemode == 1)
            {
                GameObject.Find("Level2").transform.FindChild("Stunts").transform.gameObject.SetActive(false);

            }
        }
        if (Menu.Level_No == 6)
        {
            timeLeft = 240.0f;
            TotalRings = 5;
            player.transform.position = Player_Positions[2].transform.position;
            player.transform.rotation = Player_Positions[2].transform.rotation;
            LEvels_Rings[5].SetActive(true);
            if (Menu.Freemode == 1)
            {
                GameObject.Find("Level3").transform.FindChild("Stunts").transform.gameObject.SetActive(false);

            }
        }

        if (Menu.Level_No == 7)
        {
            timeLeft = 180.0f;
            TotalRings = 7;
            player.transform.position = Player_Positions[3].transform.position;
            player.transform.rotation = Player_Positions[3].transform.rotation;
            LEvels_Rings[6].SetActive(true);

            if (Menu.Freemode == 1)
            {
                GameObject.Find("Level4").transform.FindChild("Stunts").transform.gameObject.SetActive(false);


            }
        }


        // Level 8 respawns at Player_Positions[4], the same point as level 2, with 240 s and 9
        // rings.
        if (Menu.Level_No == 8)
        {
            timeLeft = 240.0f;
            TotalRings = 9;
            player.transform.position = Player_Positions[4].transform.position;
            player.transform.rotation = Player_Positions[4].transform.rotation;
            LEvels_Rings[7].SetActive(true);

            if (Menu.Freemode == 1)
            {
                GameObject.Find("Level5").transform.FindChild("Stunts").transform.gameObject.SetActive(false);

            }

        }
        if (Menu.Level_No == 9)
        {
            timeLeft = 180.0f;
            TotalRings = 12;
            player.transform.position = Player_Positions[5].transform.position;
            player.transform.rotation = Player_Positions[5].transform.rotation;
            LEvels_Rings[8].SetActive(true);
            if (Menu.Freemode == 1)
            {
                GameObject.Find("Level6").transform.FindChild("Stunts").transform.gameObject.SetActive(false);



            }
        }
        if (Menu.Level_No == 10)
        {
            TotalRings = 12;
            timeLeft = 180.0f;
            player.transform.position = Player_Positions[6].transform.position;
            player.transform.rotation = Player_Positions[6].transform.rotation;
            LEvels_Rings[9].SetActive(true);
            if (Menu.Freemode == 1)
            {
                GameObject.Find("Level7").transform.FindChild("Stunts").transform.gameObject.SetActive(false);

            }
        }
        if (Menu.Level_No == 11)
        {
            TotalRings = 12;
            timeLeft = 180.0f;
            player.transform.position = Player_Positions[7].transform.position;
            player.transform.rotation = Player_Positions[7].transform.rotation;
            LEvels_Rings[10].SetActive(true);
            if (Menu.Freemode == 1)
            {
                GameObject.Find("Level8").transform.FindChild("Stunts").transform.gameObject.SetActive(false);
            }


        }

        if (Menu.Level_No == 12)
        {
            TotalRings = 16;
            timeLeft = 180.0f;
            player.transform.position = Player_Positions[8].transform.position;
            player.transform.rotation = Player_Positions[8].transform.rotation;
            LEvels_Rings[11].SetActive(true);
            if (Menu.Freemode == 1)
            {
                GameObject.Find("Level9").transform.FindChild("Stunts").transform.gameObject.SetActive(false);

            }
        }

        if (Menu.Level_No == 13)
        {
            TotalRings = 20;
            timeLeft = 180.0f;
            player.transform.position = Player_Positions[9].transform.position;
            player.transform.rotation = Player_Positions[9].transform.rotation;
            LEvels_Rings[12].SetActive(true);
            if (Menu.Freemode == 1)
            {
                GameObject.Find("Level10").transform.FindChild("Stunts").transform.gameObject.SetActive(false);


            }
        }
        if (Menu.Level_No == 14)
        {
            TotalRings = 20;
            timeLeft = 240.0f;
            player.transform.position = Player_Positions[10].transform.position;
            player.transform.rotation = Player_Positions[10].transform.rotation;
            LEvels_Rings[13].SetActive(true);
            if (Menu.Freemode == 1)
            {
                GameObject.Find("Level11").transform.FindChild("Stunts").transform.gameObject.SetActive(false);

            }
        }
        if (Menu.Level_No == 15)
        {
            TotalRings = 20;
            timeLeft = 180.0f;
            player.transform.position = Player_Positions[11].transform.position;
            player.transform.rotation = Player_Positions[11].transform.rotation;
            LEvels_Rings[14].SetActive(true);
            if (Menu.Freemode == 1)
            {
                GameObject.Find("Level12").transform.FindChild("Stunts").transform.gameObject.SetActive(false);

            }
        }

        if (Menu.Level_No == 16)
        {
            TotalRings = 20;
            timeLeft = 120.0f;
            player.transform.position = Player_Positions[12].transform.position;
            player.transform.rotation = Player_Positions[12].transform.rotation;
            LEvels_Rings[15].SetActive(true);

            if (Menu.Freemode == 1)
            {
                GameObject.Find("Level13").transform.FindChild("Stunts").transform.gameObject.SetActive(false);


            }
        }
        // Level 17 is the last configured here; a higher level number leaves the car, timer and
        // rings unchanged.
        if (Menu.Level_No == 17)
        {
            TotalRings = 20;
            timeLeft = 240.0f;
            player.transform.position = Player_Positions[13].transform.position;
            player.transform.rotation = Player_Positions[13].transform.rotation;
            LEvels_Rings[16].SetActive(true);

            if (Menu.Freemode == 1)
            {
                GameObject.Find("Level14").transform.FindChild("Stunts").transform.gameObject.SetActive(false);

            }
        }
    }
 
}
