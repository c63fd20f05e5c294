/*
 * Draws the menu-side screens of the game manager and acts on their buttons: the weekly reward
 * screen, the social and guest login screen, timed loading and celebration screens, the sound
 * choice and the main menu. Each drawing method both draws its screen and reads its buttons in the
 * same call, so a press acts at once, mostly by setting flags, PlayerPrefs keys and a new
 * GameStates state that the next call draws. Shared fields such as Total_Coins, DataPrefix,
 * isTryToConnectServer and PlateOffset link the screens. DataPrefix ("Q" or "T") picks which
 * saved-match keys are read and written, and scene changes go through LoadLevel, which saves state
 * before loading.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using FyberPlugin;

public partial class GameManager : MonoBehaviour
{
    /// <summary>
    /// Draws the weekly score screen and routes its OK and Back buttons; the OK path needs 5000
    /// coins to enter the weekly tournament, otherwise it raises the insufficient-balance plate
    /// drawn at the end of this method.
    /// </summary>
    void RewardManager()
    {
        // TimeChecker counts calls and on the 301st call is reset to 0 before RefreshRewardManager
        // runs, so the refresh happens once every 301 calls rather than on every draw.
        TimeChecker++;
        if (TimeChecker > 300)
        {
            TimeChecker = 0;
            RefreshRewardManager();
        }

        myRewardStyle.fontSize = 23;
        gui.DrawTexture(0, 0, 960, 640, IMAGE_TYPE.TEX_HALLOFFAME);



        gui.Label(-92.38f, -172f, 400f, 400f, "Score", 34, myOrangeColor, TextAnchor.MiddleCenter);
        // The shown score adds the stored weekly total to the runs of the current weekly match,
        // both read from PlayerPrefs on each draw; for example 120 stored and 35 current shows
        // 155.
        gui.Label(-105f, -134f, 500f, 400f, (PlayerPrefs.GetInt("Weekly_Tournament_TotalRuns") + PlayerPrefs.GetInt("WCurrentMatchRunsSET")).ToString(), 34, myOrangeColor, TextAnchor.MiddleCenter);


        gui.BeginGroup(0f, -3.45f, 637.1f, 562f, string.Empty);
        gui.EndGroup();

        // The OK button is left out when this screen was reached from the pause menu, so from
        // there only Back can leave it.
        if (GameStates.previousState != GAME_STATE.PAUSE_MENU)
        {
            if (gui.Button(785f, 566f, 163f, 68f, IMAGE_TYPE.BTN_OK_NORMAL, IMAGE_TYPE.BTN_OK_ACTIVE, false, null, string.Empty))
            {
                if (IGameLoading._loadingManager != null)
                {
                    IGameLoading._loadingManager.SetLoader(false);
                }
                if (Total_Coins >= 5000)
                {
                    GameStates.SetCurrent_State_TO(GAME_STATE.WEEKLY_TOURNAMENT);
                }
                else
                {
                    // The plate is only raised while PlateOffset is 0 or below, so a press while
                    // the plate is already out does not restart it.
                    if (PlateOffset <= 0f)
                    {
                        isInsufficientBal = true;
                    }
                    isInsufficientBal1 = false;
                }

            }
        }
        if (gui.Button(17.5f, 563.5f, 163f, 68f, IMAGE_TYPE.BTN_BACK_NORMAL, IMAGE_TYPE.BTN_BACK_ACTIVE, false, null, string.Empty))
        {
            // Coming from the terms screen, Back goes to the main menu instead of returning to the
            // terms; from any other screen it returns to the stored previous state.
            if (GameStates.previousState == GAME_STATE.TERMS)
            {
                GameStates.SetCurrent_State_TO(GAME_STATE.MAIN_MENU);
            }
            else
            {
                GameStates.SetCurrent_State_TO(GameStates.previousState);
            }
            if (IGameLoading._loadingManager != null)
            {
                IGameLoading._loadingManager.SetLoader(false);
            }
        }





        gui.Label(a, b, 600f, 600f, about, size);

        if (isInsufficientBal)
        {
            // The group's top is 640 minus PlateOffset, so with an offset of 0 the plate sits just
            // below the 640-high layout, and an offset of 124 brings its full height into view.
            gui.BeginGroup(261.5f, 640f - PlateOffset, 530f, 124f, string.Empty);
            gui.DrawTexture(0, 0, 512, 64, IMAGE_TYPE.TEX_QUICKMATCH_POPUP);
            // Only the weekly entry's OK above raises this plate, so it tells the 5000-coin need.
            gui.Label(15f, -46f, 500f, 160f,
                "You Need To Have Mininum 5000 Coins To Play Weekly Tournament", 22, Color.white,
                TextAnchor.MiddleCenter);
            gui.EndGroup();
            moveBanner();
            isInsufficientBal_New = true;
        }
    }
    void AutoLoadFB()
    {



    }

    private void AutoCustomLogin()
    {


    }
    /// <summary>
    /// Login choice screen: one button starts a social login with a 35 second timeout, another sets
    /// up a fresh guest profile and goes straight to the main menu.
    /// </summary>
    void MainMenuFBLogin()
    {
        gui.isBackKeyPressed = false;
        gui.DrawTexture(0, 0, 960, 640, IMAGE_TYPE.TEX_COMMON_BG);
        gui.DrawTexture(0, 0, 960, 640, IMAGE_TYPE.TEX_FACEBOOK_BG);
        // Every button below is disabled while a connection attempt is running or a pop-up is
        // showing; WaitForLogin clears isTryToConnectServer, which is what turns the buttons back
        // on if the login never finishes.
        GUI.enabled = (!isTryToConnectServer && !isPop);


        if (gui.Button(299f, 228f, 364f, 51f, IMAGE_TYPE.BTN_FBLOGIN_NORMAL, IMAGE_TYPE.BTN_FBLOGIN_ACTIVE, false, null, string.Empty))
        {
            // These keys mark the profile as a social login and clear the stored previous login
            // ID, so later checks treat the account as a first-time user on this device.
            SharedInstance.isLoginAsFacebookUser = true;
            PlayerPrefs.SetString("PrevLoginFbID", string.Empty);
            PlayerPrefs.SetString("firstTimeUser", "yes");
            PlayerPrefs.SetString("ServerLoginCredit", "no");
            PlayerPrefs.SetString("CheckFirstTimeForUser", "no");
            PlayerPrefs.SetInt("isLoginAsGuest", 0);
            isLoginAsFacebookUser = true;
            PlayerPrefs.SetInt("isLoginAsFacebookUser", 1);
            // Set before the coroutine starts so the buttons above are disabled from the next draw
            // until WaitForLogin or SetToMainmenu clears it.
            isTryToConnectServer = true;
            StartCoroutine(WaitForLogin());
            if (IGameLoading._loadingManager != null)
            {
                IGameLoading._loadingManager.SetLoader(true);
            }



            if (IGameLoading._loadingManager != null)
            {
                IGameLoading._loadingManager.SetLoader(true);
            }
            PushWeekly_TournamentMessage();
        }
        if (gui.Button(299f, 368f, 364f, 51f, IMAGE_TYPE.BTN_GUEST_NORMAL, IMAGE_TYPE.BTN_GUEST_ACTIVE, false, null, string.Empty))
        {
            // The resets run inside try so that a failure in any of them is only logged; the
            // finally block still writes the guest profile and moves to the main menu.
            try
            {
                ResetNormalMatchPrefs();
                ResetWeeklyMatchPrefs();
                PushWeekly_TournamentMessage();
            }
            catch
            {
                Debug.Log("Exception Occur");
            }
            finally
            {
                PlayerPrefs.SetInt("isLoginAsGuest", 1);
                PlayerPrefs.SetInt("isLoginAsFacebookUser", 0);
                isAllowWeeklyTornament = false;
                PlayerPrefs.SetString("firstTimeUser", "yes");
                PlayerPrefs.SetString("CheckFirstTimeForUser", "no");
                PlayerPrefs.SetString("NewFacebookUser", "yes");
                if (PlayerPrefs.GetString("ServerLoginCredit") == "yes")
                {
                    PlayerPrefs.SetString("ServerLoginCredit", "no");
                    PlayerPrefs.SetString("CheckFirstTimeForUser", "no");
                }

                PlayerPrefs.SetInt("WisShowGameSaveDataPopup", 0);
                PlayerPrefs.SetInt("IPLisShowGameSaveDataPopup", 0);

                IngameFlag = false;
                Total_PowerUp = 0;
                // A guest starts with 4000 coins, which is written to Initial_coin as well so the
                // stored and in-memory balances match; this is under the 5000 needed for the
                // weekly tournament.
                Total_Coins = 4000;
                Total_Runs = 0;
                Total_level = 1;
                Weekly_Total_PowerUp = 0;
                PlayerPrefs.SetInt("Initial_coin", 4000);
                PlayerPrefs.SetInt("Total_PowerUp", 0);
                PlayerPrefs.SetInt("Total_Runs", 0);
                PlayerPrefs.SetInt("WTotal_PowerUp", 0);
                isLoginAsFacebookUser = false;
                isPop = false;
                GameStates.SetCurrent_State_TO(GAME_STATE.MAIN_MENU);
            }
        }
        if (gui.Button(299f, 298f, 362f, 50f, IMAGE_TYPE.BTN_SERVER_LOGIN_NORMAL, IMAGE_TYPE.BTN_SERVER_LOGIN_ACTIVE, false, null,
                       string.Empty))
        {
        }
    }

    /// <summary>
    /// Repeats the social-login setup after a 10 second delay, with the same WaitForLogin timeout
    /// as the button path.
    /// </summary>
    private System.Collections.IEnumerator ReloginWithFb()
    {
        // The 10 second wait runs before any key is written, so nothing changes if the coroutine
        // is stopped during that delay.
        yield return new WaitForSeconds(10);
        SharedInstance.isLoginAsFacebookUser = true;
        PlayerPrefs.SetString("PrevLoginFbID", string.Empty);
        PlayerPrefs.SetString("firstTimeUser", "yes");
        PlayerPrefs.SetString("ServerLoginCredit", "no");
        PlayerPrefs.SetString("CheckFirstTimeForUser", "no");
        PlayerPrefs.SetInt("isLoginAsGuest", 0);
        isLoginAsFacebookUser = true;
        PlayerPrefs.SetInt("isLoginAsFacebookUser", 1);

        isTryToConnectServer = true;
        StartCoroutine(WaitForLogin());
        if (IGameLoading._loadingManager != null)
        {
            IGameLoading._loadingManager.SetLoader(true);
        }
    }


    /// <summary>
    /// Finishes a successful login: clears the connecting flag, registers WelcomeScreen on
    /// OnWelcome, switches to the main menu and marks the server login credit and the first-time
    /// check as done.
    /// </summary>
    public void SetToMainmenu()
    {
        isTryToConnectServer = false;
        GUIManager.OnWelcome += new GUIManager.Welcome(WelcomeScreen);
        GameStates.SetCurrent_State_TO(GAME_STATE.MAIN_MENU);
        SetGameLevel();
        GetRewardCoinsInfo();
        PlayerPrefs.SetString("ServerLoginCredit", "yes");
        isTryToConnectServer = false;
        PlayerPrefs.SetString("CheckFirstTimeForUser", "yes");



    }
    /// <summary>
    /// Timeout for a login attempt: after 35 seconds it hides the loader and clears
    /// isTryToConnectServer whether or not the login finished, which re-enables the login screen's
    /// buttons.
    /// </summary>
    private System.Collections.IEnumerator WaitForLogin()
    {
        yield return new WaitForSeconds(35);

        if (IGameLoading._loadingManager != null)
        {
            IGameLoading._loadingManager.SetLoader(false);
        }
        isTryToConnectServer = false;
    }
    private void Tribute_Screen()
    {
        isTryToConnectServer = false;


    }
    /// <summary>
    /// Creates the splash sound object only on the first call, guarded by isactivated, and
    /// schedules it to be destroyed after 5 seconds.
    /// </summary>
    void Logo_Screen()
    {
        GameObject SplashSound = null;
        if (!isactivated)
        {
            SplashSound = Instantiate(Resources.Load("Prefabs/SplashSound") as GameObject);
            isactivated = true;
        }
        Destroy(SplashSound, 5f);
    }

    void Loading()
    {
        gui.DrawTexture(0f, 0f, 960f, 640f, IMAGE_TYPE.TEX_BG_LOADING);
        // Moves on once 5 seconds have passed since StartTime, for example StartTime 2.0 and
        // Time.time 7.0, and resets StartTime to now so the next timed screen measures from this
        // change.
        if (Time.time - StartTime >= 5)
        {
            StartTime = Time.time;
            GameStates.SetCurrent_State_TO(GAME_STATE.SOUND_ONOFF);
        }

    }
    void CelebrationScreen()
    {
        gui.DrawTexture(0, 0, 960, 640, IMAGE_TYPE.TEX_CELEBRATION_SCREEN);


        // Requests the change to the main menu after 5 seconds; this call is made on every draw of
        // the screen.
        setGameStateAfter(GAME_STATE.MAIN_MENU, 5f);
    }

    public void ChangeGoTomainMenu()
    {
        GameStates.SetCurrent_State_TO(GAME_STATE.MAIN_MENU);
        if (PlayerPrefs.GetString("CheckFirstTimeForUser") != "yes")
        {
            PlayerPrefs.SetString("CheckFirstTimeForUser", "yes");
        }
    }
    /// <summary>
    /// Both buttons lead to the splash screen; neither press changes a sound setting here.
    /// </summary>
    void SoundOnOff()
    {
        if (gui.Button(450f, 70f, 50f, 30f, IMAGE_TYPE.BTN_PLAY_NORMAL, IMAGE_TYPE.BTN_PLAY_ACTIVE, transform, null,
                       string.Empty))
        {
            GameStates.SetCurrent_State_TO(GAME_STATE.SPLASH_SCREEN);
        }
        if (gui.Button(570f, 70f, 50f, 30f, "On"))
        {
            GameStates.SetCurrent_State_TO(GAME_STATE.SPLASH_SCREEN);
        }
    }


    public void SaveInGameData()
    {
        // Total_Runs is reloaded from PlayerPrefs before being written back, so this call stores
        // the saved run total unchanged rather than the in-memory one.
        Total_Runs = PlayerPrefs.GetInt("Total_Runs");
        PlayerPrefs.SetInt("Initial_coin", Total_Coins);
        PlayerPrefs.SetInt("Total_PowerUp", Total_PowerUp);
        PlayerPrefs.SetInt("Total_Runs", Total_Runs);
        PlayerPrefs.SetInt("WTotal_PowerUp", Weekly_Total_PowerUp);
        PlayerPrefs.SetInt("IPLTotal_PowerUp", IPL_Total_PowerUp);

        // Weekly and IPL matches save through W_SaveData and set the save-data pop-up flag under
        // the current DataPrefix; every other mode uses SaveData.
        if (isPlayingWeekly_Tournament || isPlayingIPL)
        {
            //set the save data pop-up flag
            PlayerPrefs.SetInt(DataPrefix + "isShowGameSaveDataPopup", 1);
            W_SaveData();
        }
        else
        {
            SaveData();
        }
    }

    /// <summary>
    /// Stops the menu music, writes DataPrefix to PlayerPrefs for the next scene to read, runs the
    /// quit and kill handlers so their saving happens before the scene changes, then loads
    /// LevelName.
    /// </summary>
    private void LoadLevel(string LevelName)
    {
        // Any exception from stopping the sound is swallowed so that the scene load below still
        // happens.
        try
        {
            if (Camera.main != null)
            {
                MySound.StopSound(SOUND_CLIP.MAIN_MENU, Camera.main.transform);
            }
        }
        catch
        {
        }
        isLoading = true;

        PlayerPrefs.SetString("DataPrefix", DataPrefix);
        OnApplicationQuit();
        OnApplicationKill();
        Application.LoadLevel(LevelName);
    }

    private IEnumerator WaitForLoadingScreen(string LevelName)
    {
        yield return new WaitForSeconds(1f);
        Application.LoadLevel(LevelName);
    }
    /// <summary>
    /// Sets up a batting-only fun match with team 0 against team 1 on ground 2 and the first overs
    /// option, stores these under the current DataPrefix and loads the FunGame scene.
    /// </summary>
    private void setFunModeParameters()
    {
        isFunMode = true;
        isBackview = true;
        showstartfunmodeinfo = true;
        playerTeamIndex = 0;
        opponentTeamIndex = 1;

        isBattingOnly = true;
        OverIndex = 0;
        //save the team indices in player prefs
        PlayerPrefs.SetInt(DataPrefix + "playerTeamIndex", playerTeamIndex);
        PlayerPrefs.SetInt(DataPrefix + "opponentTeamIndex", opponentTeamIndex);

        GroundIndex = 2;
        PlayerTeam = GetTeamInfo(playerTeamIndex);
        OpponentTeam = GetTeamInfo(opponentTeamIndex);
        PlayerPrefs.SetInt(DataPrefix + "isBattingOnly", 1);
        PlayerPrefs.SetInt(DataPrefix + "isBowlingOnly", 0);
        PlayerPrefs.SetInt(DataPrefix + "isBattingBowling", 0);
        PlayerPrefs.SetInt(DataPrefix + "isPlayerBatting", 1);
        PlayerPrefs.SetInt(DataPrefix + "GroundIndex", GroundIndex);
        // With OverIndex 0 the stored over count is overs[0], and OverLimit takes OversLimit[0]
        // from the parallel array.
        PlayerPrefs.SetInt(DataPrefix + "TotalOversToPlay", overs[OverIndex]);
        OverLimit = OversLimit[OverIndex];

        PlayerPrefs.SetInt("DifficultyIndex", DifficultyIndex);

        GameStates.SetCurrent_State_TO(GAME_STATE.INGAME);
        LoadLevel("FunGame");
    }

    /// <summary>
    /// Main menu draw: on each call it reapplies the game level, keeps the menu music going and
    /// hides the loader, then draws counts and buttons; most buttons act only when neither the
    /// store exit pop-up nor another pop-up is open.
    /// </summary>
    private void MainMenu()
    {
        SetGameLevel();
        // The ground object is looked up by name only while the field is null, so a found object
        // is cached and not searched for again.
        if (GroundObject == null)
        {
            GroundObject = GameObject.Find("BRIT OVAL");
            if (GroundObject != null)
            {
                GroundObject.SetActive(true);
            }
        }
        if (IGameLoading._loadingManager != null)
        {
            IGameLoading._loadingManager.SetLoader(false);
        }
        if (Camera.main != null)
        {
            MySound.playSound(SOUND_CLIP.MAIN_MENU, Camera.main.transform, true);
        }
        isLoading = false;
        if (firstShowText)
        {
            showingText = true;
            firstShowText = false;
            setIPLInfoText();
        }
        // While the IPL 2017 mode is loading, only a loading label is drawn and the method
        // returns, so no menu button can be pressed.
        if (isPlayingIPL2017)
        {
            gui.DrawTexture(0, 0, 960, 640, IMAGE_TYPE.TEX_MENU_BG);
            gui.Label(380, 650 - 290, 200, 50, "Loading...", 30, Color.white);
            return;
        }

        gui.DrawTexture(0, 0, 960, 640, IMAGE_TYPE.TEX_MENU_BG);

        //*****************POWERUP COUNT SHOWING IN MENU*************************////        
        gui.DrawTexture(118, 106, 274, 37, IMAGE_TYPE.TEX_STRIP_MAINMENU_POWERUP_MAIN);
        gui.Label(175, 118, 200, 50, "" + SharedInstance.Total_PowerUp, 20, Color.white);

        gui.Label(285, 118, 200, 50, "" + SharedInstance.Total_Coins, 20, Color.white);
        //*****************POWERUP COUNT SHOWING IN MENU END*************************////




        if (gui.Button(12, 371, 71, 71, IMAGE_TYPE.BTN_ABOUT_US_NORMAL, IMAGE_TYPE.BTN_ABOUT_US_ACTIVE, false, null, string.Empty))
        {

            if (!GUIManager.SharedInstance.store_popup_exit && currentPopUp == POP_TYPE.NONE)
            {
                GameStates.SetCurrent_State_TO(GAME_STATE.ABOUT_US);
            }
        }


        // Normal Fb Share
		GUI.enabled = true;
        
        if(!isGPGSActive)
        {
            if (gui.Button(12f, 483f, 71f, 71f, IMAGE_TYPE.BTN_FB_NORMAL, IMAGE_TYPE.BTN_FB_ACTIVE, false, null, string.Empty))
            {
                // The 500 coin bonus for opening the page is granted once, tracked by the
                // isLikePage key, and written to Initial_coin at once so it survives a restart.
                if (!isFBShare && !isAllowFbShare)
                {
                    FlurryIntegration.SharedInstance.LogEventsFlurry("" + ANALYTICS_EVENTS.FACEBOOK_PAGE_LIKE);
                    try
                    {
                        Application.OpenURL("https://www.facebook.com/ExampleCricketPage/?ref=bookmarks");
                        if (PlayerPrefs.GetInt("isLikePage") == 0)
                        {
                            Total_Coins = Total_Coins + 500;
                            PlayerPrefs.SetInt("Initial_coin", Total_Coins);
                            PlayerPrefs.SetInt("isLikePage", 1);
                        }
                    }
                    catch (Exception e)
                    {
                        Debug.Log("Exception in FB OpenURL" + e);
                    }
                }
            }
        }

        int SettingsPosition = 0;
        int StorePosition = 0;
        bool isGooglePlusShow = false;

        {
            // These fixed positions stack the settings and store buttons at 258 and 370 between
            // help at 148 and the Google Play button at 483.
            SettingsPosition = 258;
            StorePosition = 370;

            isGooglePlusShow = true;
        }

        if (gui.Button(876f, 148f, 71f, 71f, IMAGE_TYPE.BTN_HELP_NORMAL, IMAGE_TYPE.BTN_HELP_ACTIVE, false, null, string.Empty))
        {
            if (!GUIManager.SharedInstance.store_popup_exit && currentPopUp == POP_TYPE.NONE)
            {
                // The counter goes 1, 2 and on the third press wraps to 0, so it always stays
                // between 0 and 2.
                learnButtonPresses += 1;
                AdmobAdapter.Instance.ShowInterstitialAtLearn();
                GameStates.SetCurrent_State_TO(GAME_STATE.HELP);
                helpCount = 0;
                if (learnButtonPresses >= 3)
                {
                    learnButtonPresses = 0;
                }
            }
        }
        if (gui.Button(876f, SettingsPosition, 71f, 71f, IMAGE_TYPE.BTN_SETTINGS_NORMAL, IMAGE_TYPE.BTN_SETTINGS_ACTIVE, false, null, string.Empty))
        {
            if (!GUIManager.SharedInstance.store_popup_exit && currentPopUp == POP_TYPE.NONE)
            {
                settingsButtonPresses += 1;
                if (settingsButtonPresses >= 3)
                {
                    settingsButtonPresses = 0;
                }
                AdmobAdapter.Instance.ShowInterstitialAtSettings();
                GameStates.SetCurrent_State_TO(GAME_STATE.SETTINGS);
            }
        }
        if (gui.Button(876f, StorePosition, 71f, 71f, IMAGE_TYPE.BTN_STORE_NORMAL, IMAGE_TYPE.BTN_STORE_ACTIVE, false, null, string.Empty))
        {
            if (!GUIManager.SharedInstance.store_popup_exit && currentPopUp == POP_TYPE.NONE)
            {
                AdmobAdapter.Instance.ShowInterstitialAtStore();
                // The reachability checker is found once and cached; only a verified connection
                // opens the store.
                if (internetcheck == null)
                {
                    internetcheck = FindObjectOfType<InternetReachabilityVerifier>();
                }
                if (internetcheck.status == InternetReachabilityVerifier.Status.NetVerified)
                {
                    GameStates.SetCurrent_State_TO(GAME_STATE.STORE);
                }
                else if (internetcheck.status == InternetReachabilityVerifier.Status.NetNotAvailable ||
                    internetcheck.status == InternetReachabilityVerifier.Status.PendingVerification)
                {
                    // Internet is not available or pending verification - show the connectivity pop-up
                    isGPGSActive = true;
                    _currentPopUp = POP_TYPE.INTERNETCONNECTIVITYISSUE;
                }
                else
                {
                    // Any other status is treated like no connection: isGPGSActive is set, which
                    // hides the match buttons and the page button below, and the connectivity
                    // pop-up is raised.
                    isGPGSActive = true;
                    _currentPopUp = POP_TYPE.INTERNETCONNECTIVITYISSUE;
                }
            }
        }
        if (isGooglePlusShow)
        {
            if (gui.Button(876f, 483f, 71f, 71f, IMAGE_TYPE.BTN_GOOGLEPLAY_NORMAL, IMAGE_TYPE.BTN_GOOGLEPLAY_ACTIVE, false, null, string.Empty))
            {
                // LoginGooglePlay is only called when both guards pass, because && stops at the
                // first false operand.
                if (!GUIManager.SharedInstance.store_popup_exit && currentPopUp == POP_TYPE.NONE && LoginGooglePlay())
                {
                    currentPopUp = POP_TYPE.GPS;
                }
            }
        }

		GUI.enabled = true;
        
        if(!isGPGSActive)
        {

            if (gui.Button(118f, 149f, 481f, 97f, IMAGE_TYPE.BTN_QUICK_MATCH_NORMAL, IMAGE_TYPE.BTN_QUICK_MATCH_ACTIVE, false, null, string.Empty))
            {
                if (!GUIManager.SharedInstance.store_popup_exit && currentPopUp == POP_TYPE.NONE)
                {
                    // Quick match keys use the "Q" prefix; if a saved quick match exists and its
                    // pop-up flag is set, the player is asked about it instead of starting a new
                    // match.
                    DataPrefix = "Q"; //Quick match

                    //##Save Game data pop-up        
                    if (PlayerPrefs.GetInt(DataPrefix + "isShowGameSaveDataPopup") == 1 && PlayerPrefs.GetInt(DataPrefix + "FistSaveData") == 1)
                    {
                        PlayerPrefs.SetInt("QuickMatchSelected", 1);
                        GameStates.SetCurrent_State_TO(GAME_STATE.GAMEDATASAVE_POPUP);
                        isPlayingQuickChallenges = false;
                    }
                    else
                    {
                        isInsufficientBal2 = false;
                        IngameFlag = false;
                        isVunglePlayedForFreeCoins = false;
                        isFunMode = false;
                        isPlayingWeekly_Tournament = false;
                        isgatchGame = false;
                        isPlayingQuickChallenges = false;
                        PlayerPrefs.SetInt("isPlayingWeekly_Tournament", isPlayingWeekly_Tournament ? 1 : 0);
                        isPlayingIPL = false;
                        ResetBets();
                        // A quick match needs at least 50 coins; with 49 the insufficient-balance
                        // pop-up opens and no team selection happens.
                        if (Total_Coins >= 50)
                        {
                            GameStates.SetCurrent_State_TO(GAME_STATE.SELECT_TEAM);
                        }
                        else
                        {
                            isInsufficientBal1 = false;
                            isInsufficientBal2 = false;
                            GameStates.SetCurrent_State_TO(GAME_STATE.INSUFFICIENT_POPUP);
                        }


                    }
                }

            }

            if (gui.Button(118f, 251f, 481f, 97f, IMAGE_TYPE.BTN_FUN_N_EARN_NORMAL, IMAGE_TYPE.BTN_FUN_N_EARN_ACTIVE, false, null, string.Empty))
            {
                if (!GUIManager.SharedInstance.store_popup_exit && currentPopUp == POP_TYPE.NONE)
                {
                    AdmobAdapter.Instance.ShowInterstitialAtHitAndScoreSubMenu();
                    GameStates.SetCurrent_State_TO(GAME_STATE.HIT_N_SCORE_SUB_MENU);
                }
            }

            if (gui.Button(118f, 459f, 481f, 97f, IMAGE_TYPE.BTN_IPL_NORMAL, IMAGE_TYPE.BTN_IPL_ACTIVE, false, null, string.Empty))
            {
		               // Records a time stamp, shows an interstitial and moves to the IPL 2017
		               // loading state in the same press.
		               StartCoroutine(TimeSynchronizer.Instance.RecordTimeStamp());
                            AdmobAdapter.Instance.ShowInterstitialAtQuickChallenge();
                            GameStates.SetCurrent_State_TO(GAME_STATE.IPL2017_LOADING);
		}

            if (gui.Button(118f, 355f, 481f, 97f, IMAGE_TYPE.BTN_TOURNAMENT_NORMAL, IMAGE_TYPE.BTN_TOURNAMENT_ACTIVE, false, null, string.Empty))
            {
                if (!GUIManager.SharedInstance.store_popup_exit && currentPopUp == POP_TYPE.NONE)
                {
                    tournamentButtonPresses += 1;
                    if (tournamentButtonPresses >= 3)
                    {
                        tournamentButtonPresses = 0;
                    }
                    // Tournament keys use the "T" prefix, with the same saved-match check as the
                    // quick match.
                    DataPrefix = "T"; //Tournament match

                    //##Save Game data pop-up
                    if (PlayerPrefs.GetInt(DataPrefix + "isShowGameSaveDataPopup") == 1 && PlayerPrefs.GetInt(DataPrefix + "FistSaveData") == 1)
                    {
                        PlayerPrefs.SetInt("TournamentSelected", 1);
                        GameStates.SetCurrent_State_TO(GAME_STATE.GAMEDATASAVE_POPUP);
                    }
                    else
                    {
                        isInsufficientBal2 = false;
                        IngameFlag = false;
                        ResetBets();
                        isFunMode = false;
                        isPlayingWeekly_Tournament = false;
                        isPlayingQuickChallenges = false;
                        PlayerPrefs.SetInt("isPlayingWeekly_Tournament", isPlayingWeekly_Tournament ? 1 : 0);
                        isPlayingIPL = false;
                        isVunglePlayedForFreeCoins = false;

                        // Entering needs 500 coins and the tournament is always batting and
                        // bowling; the three mode keys are set so that exactly one of them is 1.
                        if (Total_Coins >= 500)
                        {
                            isPlayingTournament = true;
                            //The tournament will only be Batting-Bowling mode
                            PlayerPrefs.SetInt(DataPrefix + "isBattingOnly", 0);
                            PlayerPrefs.SetInt(DataPrefix + "isBowlingOnly", 0);
                            PlayerPrefs.SetInt(DataPrefix + "isBattingBowling", 1);
                            // A value of 0 here means no tournament is in progress yet, so team
                            // selection opens; any other value resumes it.
                            if (PlayerPrefs.GetInt("ShowTournamentTeamSelectScreen") == 0)   //not present
                            {
                                Tournament_PopUp_Flag = false;
                                GameStates.SetCurrent_State_TO(GAME_STATE.SELECT_TEAM_TOUR);
                            }
                            else
                            {
                                if (Store.SharedInstance.isUnLock(STORE.JUMP_TO_SEMIFINAL))
                                {
                                    setJumpToSemiFinal_From_Menu();
                                }
                                setTournamentParameters();
                                Tournament_PopUp_Flag = true;
                                // Rounds 0 to 2 show the group points table, and round 3 or later
                                // goes straight to the team match screen; for example index 3
                                // opens TOUR_TEAMS_MATCH.
                                if (SharedInstance.playerTournamentRoundIndex < 3)
                                {
                                    GameStates.SetCurrent_State_TO(GAME_STATE.GROUP_POINTS_TABLE);
                                }
                                else
                                {
                                    GameStates.SetCurrent_State_TO(GAME_STATE.TOUR_TEAMS_MATCH);
                                }
                            }
                        }
                        else
                        {
                            isInsufficientBal1 = true;
                            isInsufficientBal = false;
                            isInsufficientBal2 = false;
                            GameStates.SetCurrent_State_TO(GAME_STATE.INSUFFICIENT_POPUP);
                        }
                    }
                    // The analytics event is logged for every guarded tournament press, including
                    // those that end in the save pop-up or the insufficient-balance pop-up.
                    FlurryIntegration.SharedInstance.LogEventsFlurry("" + ANALYTICS_EVENTS.TOURNAMENT);
                }
            }
        }
        // Everything drawn after this point, the message plates below, is drawn with GUI input
        // disabled.
        GUI.enabled = false;
        if (isInsufficientBal2)
        {
            gui.BeginGroup(138f, (640 - PlateOffset), 530f, 124f, string.Empty);
            gui.DrawTexture(0, 0, 512, 64, IMAGE_TYPE.TEX_QUICKMATCH_POPUP);
            gui.EndGroup();
            moveBannerForWeekly();
        }

        if (isNotAllowToPlay_IPL)
        {
            gui.BeginGroup(261.5f, (640 - PlateOffset), 530f, 124f, string.Empty);
            gui.DrawTexture(0, 0, 512, 64, IMAGE_TYPE.TEX_QUICKMATCH_POPUP);
            gui.Label(15f, -46f, 500f, 160f, "You already finished with today's Cricket Unlimited 2017 Match", 22, Color.white, TextAnchor.MiddleCenter);
            gui.EndGroup();
            moveBannerIPL();
        }

    }

    /// <summary>
    /// Switches to IPL match selection and creates the IPL UI camera and team selection prefabs at
    /// their own prefab positions, then sets the canvas's world camera to the new camera so the
    /// selection canvas renders through it.
    /// </summary>
    public void setIPL2017mode()
    {
        GameStates.SetCurrent_State_TO(GAME_STATE.IPL2017_MATCH_SELECTION);

        GameObject cameraObject = Resources.Load<GameObject>("Prefabs/IPL2017/IPL2017UICamera");
        cameraObject = Instantiate(cameraObject, cameraObject.transform.position, Quaternion.identity) as GameObject;
        Camera cam = cameraObject.GetComponent<Camera>();

        GameObject teamSelectionObject = Resources.Load<GameObject>("Prefabs/IPL2017/IPL2017TeamSelection (2)");
        teamSelectionObject = Instantiate(teamSelectionObject, teamSelectionObject.transform.position, Quaternion.identity) as GameObject;
        Canvas canvas = teamSelectionObject.GetComponent<Canvas>();
        canvas.worldCamera = cam;
    }
}
