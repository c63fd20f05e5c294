/*
 * Draws GameManager's modal pop-up layer, saves match data when the app exits, and clears
 * saved-match keys in PlayerPrefs. PopUpManager renders whichever POP_TYPE is held in
 * _currentPopUp over a full-screen backdrop. Its buttons or the back key close the pop-up by
 * setting currentPopUp to NONE, clearing isPop and isTryToConnectServer, and hiding the loader.
 * OnApplicationQuit and OnApplicationKill write level, group and match state to PlayerPrefs. The
 * Reset*MatchPrefs methods zero the per-mode keys, which are grouped under prefixes such as Q, T,
 * H, W and IPL. The other methods work out quick-challenge coin rewards, choose the bat multiplier
 * and turn on challenge stars.
 */
using System.Runtime.CompilerServices;
using FyberLitJson;
using FyberPlugin;
using JetFuel.GooglePlayGameServices;
using UnityEngine;

public partial class GameManager: MonoBehaviour
{
    /// <summary>
    /// Immediate-mode GUI routine, so it redraws the pop-up and checks its buttons on every call.
    /// The message switch runs first and the button handling after it; both read the same
    /// _currentPopUp, and a press only takes effect on the next draw.
    /// </summary>
    public void PopUpManager()
    {
        // With no pop-up pending, nothing is drawn and the loader is left as it is.
        if (_currentPopUp == POP_TYPE.NONE) return;

        // Hides the loading spinner while a pop-up is up, so the two do not overlap.
        if (IGameLoading._loadingManager != null)
        {
            IGameLoading._loadingManager.SetLoader(false);
        }
        // Lower GUI.depth values draw on top, so -90 lifts the pop-up above GUI drawn at higher
        // depths. GUI.enabled is forced on so the buttons still respond after earlier GUI code
        // disabled input.
        GUI.depth = -90;
        GUI.enabled = true;
        // Covers the whole 960x640 layout with the backdrop before the message and buttons are
        // drawn on it.
        gui.DrawTexture(0, 0, 960, 640, IMAGE_TYPE.TEX_QUIT_GAME_BG);

        switch (_currentPopUp)
        {
            // Every case but GPS draws one centred white label, using 24-point text for the error
            // messages and 32-point text for the prompts. Most cases also set isPop so other code
            // can tell a pop-up is showing.
            case POP_TYPE.NONETWORK:
                isPop = true;
                gui.Label(285, 140, 390, 280, "Network Error occur", 24, Color.white, TextAnchor.MiddleCenter);
                break;
            case POP_TYPE.NOTACESSTOFB:
                isPop = true;
                gui.Label(285, 140, 390, 280, "No Access to Facebook Server", 24, Color.white, TextAnchor.MiddleCenter);
                break;
            case POP_TYPE.SERVERERROR:
                isPop = true;
                gui.Label(285, 140, 390, 280, "Server not Responding", 24, Color.white, TextAnchor.MiddleCenter);
                break;
            case POP_TYPE.WRONGSYSTEMDATE:
                isPop = true;
                gui.Label(285, 140, 390, 280, "Please Check Sytem Time ", 24, Color.white, TextAnchor.MiddleCenter);
                break;
            case POP_TYPE.ALREADY_EXIST_USER:
                isPop = true;
                gui.Label(285, 140, 390, 280, "User  with Same id already Exist", 24, Color.white, TextAnchor.MiddleCenter);
                break;
            case POP_TYPE.PASSWORDMISMATCH:
                isPop = true;
                gui.Label(285, 140, 390, 280, "Password  didn't Match", 24, Color.white, TextAnchor.MiddleCenter);
                break;
            case POP_TYPE.NONE:
                isPop = false;
                break;
            case POP_TYPE.USERNAMENULL:
                isPop = true;
                gui.Label(285, 140, 390, 280, "UserName/ID can not be blank", 24, Color.white, TextAnchor.MiddleCenter);
                break;
            case POP_TYPE.PASSWORDNULL:
                isPop = true;
                gui.Label(285, 140, 390, 280, "Password can not be blank", 24, Color.white, TextAnchor.MiddleCenter);
                break;
            case POP_TYPE.EMAILISINVALID:
                isPop = true;
                gui.Label(285, 140, 390, 280, "Please Enter Valid EmailId", 24, Color.white, TextAnchor.MiddleCenter);
                break;
            case POP_TYPE.USERNOTAUTHENTIATION:
                // Writes "no" to ServerLoginCredit on every frame this pop-up stays up, which
                // marks the stored server login as failed.
                PlayerPrefs.SetString("ServerLoginCredit","no");
                isPop = true;
                gui.Label(285, 140, 390, 280, "Authentication Fail", 24, Color.white, TextAnchor.MiddleCenter);
                break;
            case POP_TYPE.USERNAMEALREADYEXIST:
                PlayerPrefs.SetString("ServerLoginCredit","no");
                isPop = true;
                gui.Label(285, 140, 390, 280, "UserName Already Exist", 24, Color.white, TextAnchor.MiddleCenter);
                break;
            case POP_TYPE.GAMEEXIT:
                isPop = true;
                gui.Label(285, 120, 390, 280, " Do you want to Exit?", 32, Color.white, TextAnchor.MiddleCenter);
                break;
            case POP_TYPE.PUSHMESSAGE:
                // Shows the server-supplied pushMessage text. This case leaves isPop unchanged,
                // and any mouse press closes it (handled below).
                gui.Label(285, 120, 390, 280, pushMessage, 32, Color.white, TextAnchor.MiddleCenter);
                break;
            case POP_TYPE.ALREADYPLAYEDTODAYIPL:
                isPop = true;
                gui.Label(285, 120, 390, 280, "Today your not able to Play Cricket Unlimited ", 32, Color.white, TextAnchor.MiddleCenter);
                break;
            case POP_TYPE.ISSUEINFBCONNECTIVITY:
                isPop = true;
                gui.Label(285, 120, 390, 280, "Issue With FB Connectivity Login As Guest ", 32, Color.white, TextAnchor.MiddleCenter);
                break;
            case POP_TYPE.ISSUEWITHLOGINWITHSERVER:
                isPop = true;
                gui.Label(285, 120, 390, 280, "Issue With Network Connectivity Login As Guest ", 32, Color.white, TextAnchor.MiddleCenter);
                break;
            case POP_TYPE.FACEBOOKLOGIN:
                isPop = true;
                gui.Label(285, 120, 390, 280, " Login  using Facebook to Challenge/Invite friends ", 32, Color.white, TextAnchor.MiddleCenter);
                break;
            case POP_TYPE.GUESTLOGIN_FACEBOOKPOPUP:
                isPop=true;
                gui.Label(285, 120, 390, 280, " Login  using Facebook/Server to proceed ", 32, Color.white, TextAnchor.MiddleCenter);
                break;
            case POP_TYPE.LIVEMATCH_MESSAGE:
                isPop=true;
                gui.Label(285, 120, 390, 280, " Coming Soon ", 32, Color.white, TextAnchor.MiddleCenter);
                break;
            // Draws no label; the GPS pop-up is made up of the three buttons drawn further down.
            case POP_TYPE.GPS:
                isPop = true;
                break;
            case POP_TYPE.INTERNETCONNECTIVITYISSUE:
                gui.Label(285, 120, 390, 280, " You appear to be offline. Please check your Internet Connection ", 32, Color.white, TextAnchor.MiddleCenter);
                isPop = true;
                break;
		case POP_TYPE.INTERNETCONNECTIVITYISSUEIPL2017:
			gui.Label(285, 120, 390, 280, " You appear to be offline. Please check your Internet Connection ", 32, Color.white, TextAnchor.MiddleCenter);
			isPop = true;
			break;
		case POP_TYPE.NOADSAVAILABLE:
			gui.Label(285, 120, 390, 280, "No Ads Available For Now ", 32, Color.white, TextAnchor.MiddleCenter);
			isPop = true;
			break;
        }

        GUI.enabled = true;
        // A push message has no OK button: the first mouse-button press anywhere dismisses it.
        if (_currentPopUp == POP_TYPE.PUSHMESSAGE && Input.GetMouseButtonDown(0))
        {
            isTryToConnectServer = false;
            currentPopUp = POP_TYPE.NONE;
            if (IGameLoading._loadingManager != null)
            {
                IGameLoading._loadingManager.SetLoader(false);
            }

            isPop = false;
        }
        if (_currentPopUp == POP_TYPE.INTERNETCONNECTIVITYISSUE)
        {
            // isGPGSActive stays true for as long as this pop-up is shown, and is cleared only
            // when the user closes it.
            isGPGSActive = true;
            if (gui.Button(400, 377, 152, 68, IMAGE_TYPE.BTN_OK_NORMAL, IMAGE_TYPE.BTN_OK_ACTIVE))
            {
                isPop = false;
                isGPGSActive = false;


                isTryToConnectServer = false;
                currentPopUp = POP_TYPE.NONE;
                if (IGameLoading._loadingManager != null)
                {
                    IGameLoading._loadingManager.SetLoader(false);
                }
            }

            // The back key dismisses the pop-up the same way the OK button does.
            if (gui.isBackKeyPressed)
            {
                isPop = false;
                isGPGSActive = false;


                isTryToConnectServer = false;
                currentPopUp = POP_TYPE.NONE;
                if (IGameLoading._loadingManager != null)
                {
                    IGameLoading._loadingManager.SetLoader(false);
                }
            }
        }
        else if (_currentPopUp == POP_TYPE.GPS)
        {
            // Shows the Google Play Games menu, with leaderboard, achievements and sign-out
            // buttons stacked 100 units apart.
            isGPGSActive = true;

            if (gui.Button(350, 159, 255, 67, IMAGE_TYPE.BTN_LEADERBOARD_NORMAL, IMAGE_TYPE.BTN_LEADERBOARD_ACTIVE))
            {
                // Counts leaderboard presses modulo 2, so the counter alternates 1, 0, 1, 0 on
                // successive presses.
                leaderBoardButtonPresses++;

                if (leaderBoardButtonPresses >= 2)
                {
                    leaderBoardButtonPresses = 0;
                }

                GameSocialAdapter.Instance.ShowLeaderboardUI("YOUR_LEADERBOARD_ID");
                isPop = false;
                isGPGSActive = false;
            }
            
            if (gui.Button(350, 259, 255, 67, IMAGE_TYPE.BTN_ACHIEVMENT_NORMAL, IMAGE_TYPE.BTN_ACHIEVMENT_ACTIVE))
            {
                GameSocialAdapter.Instance.ShowAchievementsUI();
                isPop = false;
                isGPGSActive = false;
            }
            
            if (gui.Button(350, 359, 255, 67, IMAGE_TYPE.BTN_GOOGLEPLAY_SIGNOUT_NORMAL, IMAGE_TYPE.BTN_GOOGLEPLAY_SIGNOUT_ACTIVE))
            {
                // Only calls Logout when the adapter reports an authenticated session.
                if (GameSocialAdapter.Instance.Authenicated)
                {
                    GameSocialAdapter.Instance.Logout();
                }
                isPop = false;
                isGPGSActive = false;
            }

            if (gui.isBackKeyPressed)
            {
                // Clears the back-key flag here so the same press is not handled again elsewhere.
                gui.isBackKeyPressed = false;
                isPop = false;
                isGPGSActive = false;
            }

            // Every GPS button and the back key only clear isPop. This block then closes the
            // pop-up in one place, and it runs in the same frame as the press.
            if (!isPop)
            {
                isTryToConnectServer = false;
                currentPopUp = POP_TYPE.NONE;
                if (IGameLoading._loadingManager != null)
                {
                    IGameLoading._loadingManager.SetLoader(false);
                }
            }
        }
        else if (_currentPopUp == POP_TYPE.ISSUEINFBCONNECTIVITY || _currentPopUp == POP_TYPE.ISSUEWITHLOGINWITHSERVER)
        {
            // Accepting the fallback signs the user in as a guest. The game's progress is reset to
            // a fresh guest state: 4000 coins, level 1, no runs or power-ups. The same values are
            // written to PlayerPrefs before moving to the main menu.
            if (gui.Button(503, 377, 152, 68, IMAGE_TYPE.BTN_OK_NORMAL, IMAGE_TYPE.BTN_OK_ACTIVE))
            {
                if (IGameLoading._loadingManager != null)
                {
                    // The loader is shown and then hidden again further down within the same call,
                    // so it is on only while the guest reset runs.
                    IGameLoading._loadingManager.SetLoader(true);
                }

                // Marks the session as a guest login. ResetNormalMatchPrefs later checks this flag
                // and then clears the Q, T and H slots.
                PlayerPrefs.SetInt("isLoginAsGuest", 1);
                isAllowWeeklyTornament=false;
                IngameFlag = false;
                
                Total_PowerUp = 0;
                Total_Coins = 4000;
                Total_Runs = 0;
                Total_level = 1;
                Weekly_Total_PowerUp = 0;
                
                PlayerPrefs.SetInt("Initial_coin", 4000);
                PlayerPrefs.SetInt("Total_PowerUp", 0);
                PlayerPrefs.SetInt("Total_Runs", 0);
                PlayerPrefs.SetInt("WTotal_PowerUp", 0);
                
					GameStates.SetCurrent_State_TO(GAME_STATE.MAIN_MENU);
					PushWeekly_TournamentMessage();

                isTryToConnectServer = false;
                currentPopUp = POP_TYPE.NONE;
                if (IGameLoading._loadingManager != null)
                {
                    IGameLoading._loadingManager.SetLoader(false);
                }

                isPop = false;
                isGPGSActive = false;
            }
        }
		else if (_currentPopUp == POP_TYPE.INTERNETCONNECTIVITYISSUEIPL2017)
		{
			// Yes retries: it switches to the IPL2017 loading state and starts TimeSynchronizer's
			// RecordTimeStamp coroutine on this MonoBehaviour. No goes back to the main menu. Both
			// close the pop-up.
			if (gui.Button(300, 377, 152, 68, IMAGE_TYPE.BTN_YES_NORMAL, IMAGE_TYPE.BTN_YES_ACTIVE))
			{
				GameStates.SetCurrent_State_TO(GAME_STATE.IPL2017_LOADING);

				StartCoroutine ( TimeSynchronizer.Instance.RecordTimeStamp () );
                isPop = false;
                isTryToConnectServer = false;
                currentPopUp = POP_TYPE.NONE;
			}

			if (gui.Button(500, 377, 152, 68, IMAGE_TYPE.BTN_NO_NORMAL, IMAGE_TYPE.BTN_NO_ACTIVE))
			{
                isPop = false;
                isTryToConnectServer = false;
                currentPopUp = POP_TYPE.NONE;
                GameStates.SetCurrent_State_TO(GAME_STATE.MAIN_MENU);
			}

			if (gui.isBackKeyPressed)
			{
			}
		}
        else
        {
            // Every other pop-up type shares this single OK button. It closes the pop-up and hides
            // the loader.
            if (gui.Button(407.6f, 359, 152, 68, IMAGE_TYPE.BTN_OK_NORMAL, IMAGE_TYPE.BTN_OK_ACTIVE))
            {
                isTryToConnectServer = false;
                currentPopUp = POP_TYPE.NONE;
                if (IGameLoading._loadingManager != null)
                {
                    IGameLoading._loadingManager.SetLoader(false);
                }

                isPop = false;
            }
        }
    }


    public void PushWeekly_TournamentMessage()
    {
    }


    /// <summary>
    /// On a normal quit, saves the level and group table, then PlayerPrefs.Save flushes all pending
    /// writes to storage.
    /// </summary>
    void OnApplicationQuit()
    {
		SetGameLevel();
		saveGroupTable();
        PlayerPrefs.Save();
    }

   

    /// <summary>
    /// Records which mode was being played so a "resume saved game" prompt can be shown next
    /// launch. The SharedInstance flags are checked in order, weekly, IPL, tournament, fun mode,
    /// then the default, and only the first match counts. GroupNormal is 0 for weekly and IPL and 1
    /// for the others.
    /// </summary>
    void OnApplicationKill()
    {
		SetGameLevel();
		saveGroupTable();
		if (SharedInstance.isPlayingWeekly_Tournament)
		{
			
			PlayerPrefs.SetInt ("WisShowGameSaveDataPopup", 1);
			PlayerPrefs.SetInt ("GroupNormal", 0);
			
		}
		else if (SharedInstance.isPlayingIPL)
		{
			PlayerPrefs.SetInt ("IPLisShowGameSaveDataPopup", 1);
			PlayerPrefs.SetInt ("GroupNormal", 0);
		}
		else if (SharedInstance.isPlayingTournament)
		{
			PlayerPrefs.SetInt ("TisShowGameSaveDataPopup", 1);
			PlayerPrefs.SetInt ("isPlayingTournamentSET", 1);
			PlayerPrefs.SetInt ("GroupNormal", 1);
		}
		else if (SharedInstance.isFunMode)
		{
			PlayerPrefs.SetInt ("HisShowGameSaveDataPopup", 1);
			PlayerPrefs.SetInt ("isFunModeSET", 1);
			PlayerPrefs.SetInt ("GroupNormal", 1);
		}
		else
		{
			PlayerPrefs.SetInt ("QisShowGameSaveDataPopup", 1);
			PlayerPrefs.SetInt ("GroupNormal", 1);
		}
		
		
		// Second pass, based on this instance's own flags. IPL and weekly matches use the IPL or W
		// prefix and are saved with W_SaveData. Any other match uses DataPrefix and SaveData.
		string prefix=string.Empty;
		if(isPlayingIPL)
		{
			prefix = "IPL";
			PlayerPrefs.SetInt(prefix+"isShowGameSaveDataPopup", 1);
			W_SaveData();
		}
		else if(isPlayingWeekly_Tournament)
		{
			prefix ="W";
			PlayerPrefs.SetInt(prefix+"isShowGameSaveDataPopup", 1);
			W_SaveData();
		}
		else
		{
			prefix =DataPrefix;
			PlayerPrefs.SetInt(prefix+"isShowGameSaveDataPopup", 1);
			this.SaveData();
		}
		
		// Copies the batting and bowling mode flags, always read under DataPrefix, into SET keys
		// under the chosen prefix. For example, in a weekly match DataPrefix+"isBattingOnly" is
		// copied into "WisBattingOnlySET".
		PlayerPrefs.SetInt(prefix+"isBattingOnlySET",PlayerPrefs.GetInt(DataPrefix+"isBattingOnly"));
		PlayerPrefs.SetInt(prefix+"isBowlingOnlySET",PlayerPrefs.GetInt(DataPrefix+"isBowlingOnly"));
		PlayerPrefs.SetInt(prefix+"isBattingBowlingSET",PlayerPrefs.GetInt(DataPrefix+"isBattingBowling"));
		PlayerPrefs.SetInt(prefix+"isPlayerBattingSET",PlayerPrefs.GetInt(DataPrefix+"isPlayerBatting"));
        PlayerPrefs.Save();
    }

    /// <summary>
    /// For guests, or when IngameFlag is false, all three normal-match slots are cleared. The loop
    /// maps 1 to Q, 2 to T and 3 to H. In every other case only the current DataPrefix slot is
    /// cleared.
    /// </summary>
    public void ResetNormalMatchPrefs()
    {
        string prefix = DataPrefix;
        if (PlayerPrefs.GetInt("isLoginAsGuest") == 1 || !IngameFlag)
        {
            for (int i = 1; i <= 3; i++)
            {
                switch (i)
                {
                    case 1:
                        prefix = "Q";
                        break;
                    case 2:
                        prefix = "T";
                        break;
                    case 3:
                        prefix = "H";
                        break;
                }
                resetnormalPrefs(prefix);
				// Written once per loop pass. The result is that the tournament team-select flag
				// is 0 after all three slots are cleared.
				PlayerPrefs.SetInt("ShowTournamentTeamSelectScreen",0);
            }
        }
        else
        {
            resetnormalPrefs(prefix);
        }
    }
    
    /// <summary>
    /// Zeros every saved-match key for one prefix. The ball-type list keys are deleted
    /// individually. Float keys are reset with SetFloat so the key's stored type stays the same.
    /// </summary>
    private void resetnormalPrefs(string prefix)
    {
        PlayerPrefs.SetInt(prefix +"isShowGameSaveDataPopup",0);
        PlayerPrefs.SetInt(prefix +"FistSaveData",0);
        PlayerPrefs.SetInt(prefix +"isPlayerBattingSET",0);
        PlayerPrefs.SetInt(prefix +"TotalOversToPlay",0);
        PlayerPrefs.SetInt(prefix +"TotalOversToPlaySET",0);
        PlayerPrefs.SetInt(prefix +"CurrentMatchRuns",0);
        PlayerPrefs.SetInt(prefix +"CurrentMatchRunsSET",0);
        PlayerPrefs.SetInt(prefix +"TargetRuns",0);
        PlayerPrefs.SetInt(prefix +"TargetRunsSET",0);
        PlayerPrefs.SetInt(prefix +"WicketCount",0);
        PlayerPrefs.SetInt(prefix +"WicketCountSET",0);
        PlayerPrefs.SetInt(prefix +"TotalWicketCountSET",0);
        PlayerPrefs.SetInt(prefix +"TotalGameExtras",0);
        PlayerPrefs.SetInt(prefix +"NoOfOversDone",0);
        PlayerPrefs.SetInt(prefix +"goodBallCnt",0);
        PlayerPrefs.SetInt(prefix +"NoOfBallsThrown",0);
        PlayerPrefs.SetInt(prefix +"inningChange",0);
        PlayerPrefs.SetInt(prefix +"MatchEnd",0);
        PlayerPrefs.SetInt(prefix +"OverExtras",0);
        PlayerPrefs.SetFloat(prefix +"RunRate",0);
        PlayerPrefs.SetInt(prefix +"runsRequireToWin",0);
        PlayerPrefs.SetInt(prefix +"ballsRemaining",0);
        // The indexed keys have to be deleted before the count is reset to 0 on the next line.
        // With the count reset first, this loop would run zero times and the old entries would
        // stay in PlayerPrefs. The limit is read from PlayerPrefs on every pass; a count of 3
        // deletes the entries at indices 0, 1 and 2.
        for (int i = 0; i < PlayerPrefs.GetInt(prefix +"BallsTypeList.Count"); i++)
        {
           PlayerPrefs.DeleteKey(prefix +"BallsTypeList.ToString()" + i);
        }
        PlayerPrefs.SetInt(prefix +"BallsTypeList.Count",0);
        PlayerPrefs.SetInt(prefix +"TotalGameExtrasSET",0);
        PlayerPrefs.SetInt(prefix +"NoOfOversDoneSET",0);
        PlayerPrefs.SetInt(prefix +"goodBallCntSET",0);
        PlayerPrefs.SetInt(prefix +"NoOfBallsThrownSET",0);
        PlayerPrefs.SetInt(prefix +"InningChange",0);
        PlayerPrefs.SetInt(prefix +"OverExtrasSET",0);
        PlayerPrefs.SetFloat(prefix +"RunRateSET",0);
        PlayerPrefs.SetInt(prefix +"runsRequireToWin",0);
        
        PlayerPrefs.SetInt(prefix +"isBattingOnlySET",0);
        PlayerPrefs.SetInt(prefix +"isBowlingOnlySET",0);
        PlayerPrefs.SetInt(prefix +"isBattingBowlingSET",0);
    }
    
    
    /// <summary>
    /// Clears the saved match for the weekly tournament (prefix W) or, if no weekly match is being
    /// played, the IPL slot. Current-match runs are cleared only for the weekly slot.
    /// </summary>
    public void ResetWeeklyMatchPrefs()
    {
        string prefix = string.Empty;
        if (isPlayingWeekly_Tournament)
        {
            prefix = "W";
			PlayerPrefs.SetInt(prefix +"CurrentMatchRuns"	,0);
			PlayerPrefs.SetInt(prefix +"CurrentMatchRunsSET"	,0);
        }
        else
        {
            prefix = "IPL";
        }
        
		PlayerPrefs.SetInt(prefix +"TargetRuns"	,0);
        PlayerPrefs.SetInt(prefix +"TargetRunsSET"	,0);	
        PlayerPrefs.SetInt(prefix +"WicketCount"	,0);
        PlayerPrefs.SetInt(prefix +"WicketCountSET"	,0);	
        PlayerPrefs.SetInt(prefix +"TotalWicketCountSET"	,0);
        PlayerPrefs.SetInt(prefix +"TotalGameExtras"	,0);
        PlayerPrefs.SetInt(prefix +"NoOfOversDone"	,0);
        PlayerPrefs.SetInt(prefix +"goodBallCnt"	,0);
        PlayerPrefs.SetInt(prefix +"NoOfBallsThrown"		,0);
        PlayerPrefs.SetInt(prefix +"inningChange"	,0);
        PlayerPrefs.SetInt(prefix +"OverExtras"	,0);
        PlayerPrefs.SetFloat(prefix +"RunRate"	,0);
        PlayerPrefs.SetInt(prefix +"runsRequireToWin"	,0);
        PlayerPrefs.SetInt(prefix +"ballsRemaining"	,0);
        // As in resetnormalPrefs, the indexed ball-type keys are deleted before their count is set
        // to 0.
        for (int i = 0; i < PlayerPrefs.GetInt(prefix +"BallsTypeList.Count"); i++)
        {
           PlayerPrefs.DeleteKey(prefix +"BallsTypeList.ToString()" + i);
        }
        
        
       
        PlayerPrefs.SetInt(prefix +"BallsTypeList.Count"	,0);
        PlayerPrefs.SetInt(prefix +"TotalGameExtrasSET"	,0);
        PlayerPrefs.SetInt(prefix +"NoOfOversDoneSET"		,0);
        PlayerPrefs.SetInt(prefix +"goodBallCntSET"		,0);
        PlayerPrefs.SetInt(prefix +"NoOfBallsThrownSET"	,0);
        PlayerPrefs.SetInt(prefix +"InningChange"			,0);
        PlayerPrefs.SetInt(prefix +"OverExtrasSET"	,0);
        PlayerPrefs.SetFloat(prefix +"RunRateSET"		,0);
        PlayerPrefs.SetInt(prefix +"runsRequireToWin"			,0);
        
        PlayerPrefs.SetInt(prefix +"isBattingOnlySET"			,0);
        PlayerPrefs.SetInt(prefix +"isBowlingOnlySET"			,0);
        PlayerPrefs.SetInt(prefix +"isBattingBowlingSET"			,0);
        
    }
    
    void RefreshRewardManager()
    {
    }
	
	
	/// <summary>
	/// Welcome animation that runs once per OnWelcome event. incPosy grows by 5 per call up to 400,
	/// and incrementWelcomePos grows by 0.5 per call. Starting from 0, incPosy reaches 400 after 80
	/// calls and incrementWelcomePos reaches 80 after 160. On the next call the handler removes
	/// itself from GUIManager.OnWelcome and resets incrementWelcomePos to 0.
	/// </summary>
	private  void WelcomeScreen()
	{    
		if(incPosy < 400f)
		{
			incPosy+= 5f;
			
		}
		
		if(incrementWelcomePos < 80f||incPosy < 400f)
		{
			incrementWelcomePos += 0.5f;
			
		}
		else 
		{
			
			
			GUIManager.OnWelcome-=new GUIManager.Welcome(WelcomeScreen);
			incrementWelcomePos = 0f;
			
		}
		
		
		// Draws an empty group whose width and height are the two values being animated.
		GUI.BeginGroup(new Rect(59.21f,0,incPosy,incrementWelcomePos));
		GUI.EndGroup();
	}
	
    /// <summary>
    /// Picks the first bat whose PlayerPrefs flag is the string "true", checking Bat0, Bat1, Bat2
    /// in that order; their multipliers are 2, 4 and 8. If none is "true", BatPowerMultiplier and
    /// BatNo keep their previous values.
    /// </summary>
    public void CalculateBatPowerMultiplier()
    {
        if (PlayerPrefs.GetString("Bat0") == "true")
        {
            BatPowerMultiplier = 2;
            BatNo = 0;
        }
        else if (PlayerPrefs.GetString("Bat1") == "true")
        {
            BatPowerMultiplier = 4;
            BatNo = 1;
        }
        else if (PlayerPrefs.GetString("Bat2") == "true")
        {
            BatPowerMultiplier = 8;
            BatNo = 2;
        }
    }
    
    /// <summary>
    /// Clears the three insufficient-balance flags together.
    /// </summary>
    public void ResetBannerFlags()
    {

        isInsufficientBal = false;
        isInsufficientBal1 = false;
        isInsufficientBal2 = false;
    }


	/// <summary>
	/// Awards the challenge-group bonus for the selected option, using indices 0–2, 3–8 and 9–14.
	/// Indices outside those ranges get no group bonus. It then adds 10 coins for each remaining
	/// ball after the first; with ballsRemaining = 6 that is (6-1)*10 = 50. A value of 0 would take
	/// 10 coins away.
	/// </summary>
	public void Quick_Challenge_CoinsEarned()
	{
		switch(SwipeScrollableObjects2.currentSelectedOption)
		{
		case 0: case 1: case 2:
			Group_1_SubChallenges();
			break;
		case 3: case 4: case 5:	case 6:	case 7: case 8:
			Group_2_SubChallenges();
			break;
		case 9:	 case 10: case 11: case 12: case 13:	case 14:
			Group_3_SubChallenges();
			break;
		} 
		Total_Coins += (InGamecontroller.SharedInstance.ballsRemaining-1)*10;
		// Saves the new total to Initial_coin and reads it back, so the field and the stored value
		// match.
		PlayerPrefs.SetInt("Initial_coin", Total_Coins);
		Total_Coins = PlayerPrefs.GetInt("Initial_coin");

	}

	/// <summary>
	/// The tiers are checked in order, 1 star, then 2, then 3, and only the first match pays out.
	/// If any of the three counters is 1 the bonus is 250 coins, even when another counter is 3.
	/// The 2-star tier pays 500 and the 3-star tier pays 750.
	/// </summary>
	void Group_1_SubChallenges()
	{

		if(InGamecontroller.SharedInstance.SC1_First_StarCounter ==1 ||	InGamecontroller.SharedInstance.SC1_Second_StarCounter ==1 ||InGamecontroller.SharedInstance.SC1_Third_StarCounter ==1)
		{
			Total_Coins += 250;
		}
		
		else if(InGamecontroller.SharedInstance.SC1_First_StarCounter ==2	||InGamecontroller.SharedInstance.SC1_Second_StarCounter ==2 ||InGamecontroller.SharedInstance.SC1_Third_StarCounter ==2)
		{
			Total_Coins += 250 + 250;
		}
		else if(InGamecontroller.SharedInstance.SC1_First_StarCounter ==3 ||InGamecontroller.SharedInstance.SC1_Second_StarCounter ==3 ||InGamecontroller.SharedInstance.SC1_Third_StarCounter ==3)
		{
			Total_Coins += 750;
		}
		
		// Each completed objective sets its own display amount to 250. An objective that was not
		// completed keeps whatever value was there before.
		if(InGamecontroller.SharedInstance.primaryObj)
		{
			primaryCoins = 250;
		}
		if(InGamecontroller.SharedInstance.secondaryObj1)
		{
			secondary1Coins = 250;
		}
		if(InGamecontroller.SharedInstance.secondaryObj2)
		{
			secondary2Coins = 250;
		}


	}
	
	/// <summary>
	/// Same tier rule as group 1, applied to six star counters, with 500, 1000 or 1500 coins for 1,
	/// 2 or 3 stars. Each completed objective is shown as 500 coins.
	/// </summary>
	void Group_2_SubChallenges()
	{
		
		if(InGamecontroller.SharedInstance.SC1_Four_StarCounter ==1 || InGamecontroller.SharedInstance.SC1_Five_StarCounter ==1 || InGamecontroller.SharedInstance.SC1_Six_StarCounter ==1 || InGamecontroller.SharedInstance.SC1_Seven_StarCounter ==1 || InGamecontroller.SharedInstance.SC1_Eight_StarCounter ==1 || InGamecontroller.SharedInstance.SC1_Nine_StarCounter ==1)
		{
			Total_Coins += 500;
		}
		
		else if(InGamecontroller.SharedInstance.SC1_Four_StarCounter ==2 || InGamecontroller.SharedInstance.SC1_Five_StarCounter ==2 || InGamecontroller.SharedInstance.SC1_Six_StarCounter ==2 || InGamecontroller.SharedInstance.SC1_Seven_StarCounter ==2 || InGamecontroller.SharedInstance.SC1_Eight_StarCounter ==2 || InGamecontroller.SharedInstance.SC1_Nine_StarCounter ==2)
		{
			Total_Coins += 1000;
		}
		else if(InGamecontroller.SharedInstance.SC1_Four_StarCounter ==3 || InGamecontroller.SharedInstance.SC1_Five_StarCounter ==3 || InGamecontroller.SharedInstance.SC1_Six_StarCounter ==3 || InGamecontroller.SharedInstance.SC1_Seven_StarCounter ==3 || InGamecontroller.SharedInstance.SC1_Eight_StarCounter ==3 || InGamecontroller.SharedInstance.SC1_Nine_StarCounter ==3)
		{
			Total_Coins += 1500;
		}
		
		if(InGamecontroller.SharedInstance.primaryObj)
		{
			primaryCoins = 500;
		}
		if(InGamecontroller.SharedInstance.secondaryObj1)
		{
			secondary1Coins = 500;
		}
		if(InGamecontroller.SharedInstance.secondaryObj2)
		{
			secondary2Coins = 500;
		}

	}
	


	/// <summary>
	/// Turns on the title stars for one sub-challenge entry. For starValue 1–3 it activates
	/// titleStar1 up to titleStar&lt;starValue&gt; under the Lock child at position index. With
	/// starValue 2, titleStar1 and titleStar2 are turned on. Values outside 1–3 turn nothing on.
	/// </summary>
	void SetStar(int starValue, int index)
	{
		// starObject is looked up only once, by the scene path for league 1 or 2. For any other
		// LeagueSelectedNo it stays null.
		if (starObject == null)
		{
			switch(LeagueSelectedNo)
			{
			case 1:
				starObject = GameObject.Find ("SubChallanges1/BackGround/Objects");
				break;
			case 2:
				starObject = GameObject.Find("SubChallanges2/BackGround/Objects");
				break;
			}
		}
		TotalStar = starValue;
		// The stars are only ever activated, never deactivated, so repeating this work changes
		// nothing after the first pass. The outer loop has 15 passes.
		for (int j = 0; j < 15; j++)
		{
			for (int k = 1; k < 4; k++)
			{
				if (TotalStar == k)
				{
					for (int l = 1; l <= k; l++)
					{
						// The league number decides which sub-challenge panel holds the entry,
						// subChallange1Object or subChallange2Object. For any other league nothing
						// is activated.
						switch(LeagueSelectedNo)
						{
						case 1:
							subChallange1Object.transform.GetChild (index).Find ("Lock").Find ("titleStar" + l).gameObject.SetActive (true);
							break;
						case 2:
							subChallange2Object.transform.GetChild (index).Find ("Lock").Find ("titleStar" + l).gameObject.SetActive (true);
							break;
						}
					}
				}
			}
		}
	}
	

}
