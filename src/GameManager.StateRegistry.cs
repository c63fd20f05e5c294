/*
 * Binds each GAME_STATE value to a GameManager handler through GameStates.RegisterStates and
 * defines several of those handlers. The handlers are written in immediate-mode GUI style: one
 * call draws a screen with gui and GUI controls and acts on a button press in that same call,
 * moving on with GameStates.SetCurrent_State_TO. The mode-launch handlers (Weekly_Tournament,
 * Ipl_Tournament, Quick_Challenge_Mode and the Continue path of IPL2017PrimaryObjectiveMatchInfo)
 * share one sequence: set team, ground and over indices, reset the mode flags, persist settings to
 * PlayerPrefs under mode-specific keys, switch to INGAME and load the "InGame" scene.
 */
using UnityEngine;
using System;
using FyberPlugin;
using FyberLitJson;
using System.Linq;
public partial class GameManager : MonoBehaviour
{

	/// <summary>
	/// Each entry pairs one GAME_STATE with a parameterless void method group, so handlers take no
	/// input and work only through GameManager fields, PlayerPrefs and singletons. Many handlers
	/// named here live in other parts of this partial class.
	/// </summary>
	public void RegisterGameStates()
	{
		GameStates.RegisterStates(GAME_STATE.LOADING, Loading);
		GameStates.RegisterStates(GAME_STATE.SOUND_ONOFF, SoundOnOff);
		GameStates.RegisterStates(GAME_STATE.CELEBRATION_SCREEN, CelebrationScreen);
		GameStates.RegisterStates(GAME_STATE.MAIN_MENU, MainMenu);
		GameStates.RegisterStates(GAME_STATE.SELECT_TEAM, SelectTeam);
		GameStates.RegisterStates(GAME_STATE.OTHER_SELECTION, OtherSelectionGameMode);
		GameStates.RegisterStates(GAME_STATE.PLAY_MODE, Playmode);
		GameStates.RegisterStates(GAME_STATE.GAMECENTER, GameCenter);
		GameStates.RegisterStates(GAME_STATE.ABOUT_US, AboutUs);
		GameStates.RegisterStates(GAME_STATE.HELP, help);
		GameStates.RegisterStates(GAME_STATE.INGAME, InGame);
		GameStates.RegisterStates(GAME_STATE.PAUSE_MENU, PauseMenu);
		GameStates.RegisterStates(GAME_STATE.SCORE_BOARD, ScoreBoard);
		GameStates.RegisterStates(GAME_STATE.STORE, store);
		GameStates.RegisterStates(GAME_STATE.ACHIEVEMENTS, Achievements);
		GameStates.RegisterStates(GAME_STATE.SELECT_TEAM_TOUR, SelectTeamTour);
		GameStates.RegisterStates(GAME_STATE.GROUP_POINTS_TABLE, GroupsPointTable);
		GameStates.RegisterStates(GAME_STATE.OTHER_SELECTIONTOUR, OtherSelectionTour);
		GameStates.RegisterStates(GAME_STATE.INNINGS_END, InningsEnd);
		// Ipl2017ObjectiveResultScreen returns through this state when its OK button is pressed.
		GameStates.RegisterStates(GAME_STATE.PAUSE_TO_MAIN_MENU, GoTO_Main_Menu_Popup);
		GameStates.RegisterStates(GAME_STATE.GAME_DECISION, Aftergamedecision);
		GameStates.RegisterStates(GAME_STATE.START_BATSMAN_SELECT_SCREEN, StartBatsmanSelectScreen);
		GameStates.RegisterStates(GAME_STATE.BATSMAN_SELECT_SCREEN, BatsmanSelectScreen);
		GameStates.RegisterStates(GAME_STATE.BOWLER_SELECT_SCREEN, BowlerSelectScreen);

		GameStates.RegisterStates(GAME_STATE.POPUP_CONFIRMATION, PopUp_Confirmation);
		GameStates.RegisterStates(GAME_STATE.POPUP_SUCCESS, PopUP_Success);
		GameStates.RegisterStates(GAME_STATE.TOUR_TEAMS_MATCH, Tour_Teams_Match);
		GameStates.RegisterStates(GAME_STATE.SETTINGS, settings);
		GameStates.RegisterStates(GAME_STATE.TRIBUTE_SCREEN, Tribute_Screen);
		GameStates.RegisterStates(GAME_STATE.LOGO_SCREEN, Logo_Screen);
		// Multiplayer States
		GameStates.RegisterStates(GAME_STATE.LEADERBOARD, LeaderBoard);
		GameStates.RegisterStates(GAME_STATE.MULTIPLAYER, MultiPlayer);
		//Facebook States
		GameStates.RegisterStates(GAME_STATE.MAINMENU_FBLOGIN, MainMenuFBLogin);
		//Weekly Tournament
		GameStates.RegisterStates(GAME_STATE.WEEKLY_TOURNAMENT, Weekly_Tournament);
		//Custom login register
		GameStates.RegisterStates(GAME_STATE.CUSTOMLOGIN, CustomLoginPage);
		//RewardManager
		GameStates.RegisterStates(GAME_STATE.REWARDHALL, RewardManager);
		//Weekly Game Data Cloud save PopOp
		GameStates.RegisterStates(GAME_STATE.WEEKLY_TOURNAMENT_POPUP, W_GameDataSave_Popup);
		//Weekly Game data cloud Save
		GameStates.RegisterStates(GAME_STATE.GAMEDATASAVE_POPUP, GameDataSave_Popup);
		//Terms & Conditions
		GameStates.RegisterStates(GAME_STATE.TERMS, TermsCon);
		//Weekly Sure To Quit POPUP
		GameStates.RegisterStates(GAME_STATE.WEEKLY_SURE_QUIT_POPUP, Weekly_Sure_Quit_Popup);
		//Competition Screen
		GameStates.RegisterStates(GAME_STATE.COMPETITION_DETAILS_SCREEN, Competition_Details_Screen);
		//IPL Tournament
		GameStates.RegisterStates(GAME_STATE.IPL, Ipl_Tournament);
		//IPL Sure to Quit
		GameStates.RegisterStates(GAME_STATE.IPL_SURE_QUIT_POPUP, IPL_Sure_Quit_Popup);
		//Ipl Game Data Cloud save Popup
		GameStates.RegisterStates(GAME_STATE.IPL_TOURNAMENT_POPUP, IPL_GameDataSave_Popup);
		//logout popup
		GameStates.RegisterStates(GAME_STATE.LOGOUT_POPUP, LogOutPopUp);
		//Less Balance - Insufficient Funds
		GameStates.RegisterStates(GAME_STATE.INSUFFICIENT_POPUP, InsufficientBal_PopUp);
		//Quick Challenges
		GameStates.RegisterStates(GAME_STATE.QUICK_CHALLANGES, QuickChallenges);
		//Sub Challenges
		GameStates.RegisterStates(GAME_STATE.SUB_CHALLANGES_ONE, SubChallenges_One);
		GameStates.RegisterStates(GAME_STATE.SUB_CHALLANGES_TWO, SubChallenges_Two);
		//Quick Challenge Loading
		GameStates.RegisterStates(GAME_STATE.QUICK_CHALLANGES_LOAD, Quick_Challenge_Mode);
		//Quick Challenges - Complete previous Quick Challenges says
		GameStates.RegisterStates(GAME_STATE.COMPLETE_PREVIOUS_QUICK_CHALLANGES, Complete_Previous_Quick_Challenge);
		//Hit n Score Sub Menu Press Select (MODES - RC,PC,BS) 
		GameStates.RegisterStates(GAME_STATE.HIT_N_SCORE_SUB_MENU, Hit_N_Score_Sub_Menu);
		//STW
		GameStates.RegisterStates(GAME_STATE.SPIN_TO_WIN, Spin_To_Win);
		//Main Menu State
		GameStates.RegisterStates(GAME_STATE.NONE, None);
		
		// The four IPL 2017 states are registered last; their handlers are defined in this file.
		GameStates.RegisterStates(GAME_STATE.IPL2017_MATCH_SELECTION, Ipl2017MatchSelection);
		GameStates.RegisterStates(GAME_STATE.IPL2017_OBJECTIVE_RESULTSCREEN, Ipl2017ObjectiveResultScreen);
		GameStates.RegisterStates(GAME_STATE.IPL2017_PRIMARY_OBJECTIVE_MATCH_INFO, IPL2017PrimaryObjectiveMatchInfo);
        GameStates.RegisterStates(GAME_STATE.IPL2017_LOADING, IPL2017Loading);
    }
    public void setIPLInfoText()
    {
    }
    /// <summary>
    /// Draws a loading screen and polls IPLEventManager on every call; once scheduledataRecieved is
    /// true it hands off to setIPL2017mode, so this screen shows until the schedule data arrives.
    /// </summary>
    void IPL2017Loading()
    {
        gui.DrawTexture(0, 0, 960, 640, IMAGE_TYPE.TEX_COMMON_BG);
        // Once ipl2017InternetLost has set the IPL 2017 connectivity popup, the loading text is no
        // longer drawn.
        if (currentPopUp != POP_TYPE.INTERNETCONNECTIVITYISSUEIPL2017)
        { 
            gui.Label(280, 320, 500, 50, "Initialising Premier League 2017..", 30, Color.white);
        }

        if (IPLEventManager.Instance.scheduledataRecieved)
        {
            setIPL2017mode();
        }
    }
    public void ipl2017InternetLost()
    {
        // Sets the same popup value that IPL2017Loading compares currentPopUp against, and nothing
        // in this method clears it again.
        _currentPopUp = POP_TYPE.INTERNETCONNECTIVITYISSUEIPL2017;
    }
	void Ipl2017MatchSelection ()
	{
      
	}
	/// <summary>
	/// Only the OK press does anything. It cancels any pending tap check, moves to
	/// PAUSE_TO_MAIN_MENU, records the objective result from the scene's result screen and resets
	/// the boundary counters.
	/// </summary>
	void Ipl2017ObjectiveResultScreen()
	{
		if(gui.Button(370, 530, 256, 96, IMAGE_TYPE.BTN_OK_NORMAL, IMAGE_TYPE.BTN_OK_ACTIVE, false, null, string.Empty))
		{
            // Tap coroutines are stopped only while a tap check is running, and the flag is
            // cleared so the next tap check begins from a clean state.
            if (TapControl.SharedInstance.checkTap)
            {
                TapControl.SharedInstance.StopAllCoroutines();
                TapControl.SharedInstance.checkTap = false;
            }

			GameStates.SetCurrent_State_TO(GAME_STATE.PAUSE_TO_MAIN_MENU);
			// Only the objective kind is reset here; CurrentPlayingMatch and the objective and
			// type numbers used below are separate members and keep their values.
			IPLEventManager.Instance.CurrentPlayingObjective = IPLEventManager.Objective.None;

            // FindObjectOfType returns null when no such component is in the scene, and Achieved
            // is read without a check, so the result screen must be loaded before OK can be
            // pressed.
            UISecondaryObjectiveResultScreen objResultScreen = FindObjectOfType<UISecondaryObjectiveResultScreen>();
			if(objResultScreen.Achieved)
			{
				// The attempt count is read before updateRewards so the reward uses it. The
				// argument orders differ: getAttempts and updateAchievedStatus take objective
				// number before type number, while updateRewards takes type number first.
				int attempt = IPLEventManager.Instance.getAttempts(IPLEventManager.Instance.CurrentPlayingMatch,IPLEventManager.Instance.CurrentPlayingObjectiveNumber,IPLEventManager.Instance.CurrentPlayingObjectiveTypeNumber);

				IPLEventManager.Instance.updateRewards(IPLEventManager.Instance.CurrentPlayingMatch,IPLEventManager.Instance.CurrentPlayingObjectiveTypeNumber,IPLEventManager.Instance.CurrentPlayingObjectiveNumber,attempt);
				// The last argument is the achieved status: 1 on this branch, 0 on the else
				// branch.
				IPLEventManager.Instance.updateAchievedStatus(IPLEventManager.Instance.CurrentPlayingMatch,IPLEventManager.Instance.CurrentPlayingObjectiveNumber,IPLEventManager.Instance.CurrentPlayingObjectiveTypeNumber,1);
			}
			
			else
			{
				IPLEventManager.Instance.updateAchievedStatus(IPLEventManager.Instance.CurrentPlayingMatch, IPLEventManager.Instance.CurrentPlayingObjectiveNumber, IPLEventManager.Instance.CurrentPlayingObjectiveTypeNumber,0);
			}
             // Four and six counters are zeroed so the next match counts from scratch.
             SharedInstance.totalNumberOfFour = 0;
            SharedInstance.totalNumberOfSix = 0;

            isPlayingIPL2017 = true;
		}
	}
    /// <summary>
    /// Shows the match summary from sprite strips indexed by team and over selection. Back returns
    /// through setIPL2017mode. Continue configures a batting-and-bowling match with the chosen
    /// teams and overs, then loads the InGame scene.
    /// </summary>
    void IPL2017PrimaryObjectiveMatchInfo()
    {

		gui.DrawTexture(0, 0, 960, 640, IMAGE_TYPE.TEX_COMMON_BG);

        gui.DrawTexture(95, 0, 801, 582, IMAGE_TYPE.TEX_SELECT_TEAM_BG);
        //Top Strip
        gui.DrawTexture(498, 0, 681, 42, IMAGE_TYPE.TEX_STRIP_POWERUP);
        //---//
        gui.Label(554, 9, 200, 50, "" + Total_Runs, 20, Color.white);
        gui.Label(698, 9, 200, 50, "" + SharedInstance.Total_PowerUp, 20, Color.white);
        // Coins are shown net of the current bet, e.g. Total_Coins 10000 with a bet of 500
        // displays 9500. BetIndex must be a valid index into bet_QuickMatch.
        gui.Label(695, -2, 250, 50, "" + (Total_Coins - bet_QuickMatch[BetIndex]), 20, Color.white, TextAnchor.MiddleCenter);
        //---//
        gui.Label(931, 9, 250, 50, "" + Total_level, 20, Color.white);
        //---//
        gui.BeginGroup(143, 168, 163, 20, string.Empty);
        // Team names sit in a 160-pixel-high strip of 20-pixel rows, and the 20-pixel group clips
        // all but one. Index 3 draws the strip at y = -60, so rows 60 to 79 show. The strip holds
        // 8 rows, covering indices 0 to 7.
        gui.DrawTexture(0, -20 * playerTeamIndex, 163, 160, IMAGE_TYPE.TEX_COUNTRY_NAME_CENTER_UPPERLEFT);
        gui.EndGroup();

        gui.BeginGroup(670, 168, 163, 20, string.Empty);
        gui.DrawTexture(0, -20 * opponentTeamIndex, 163, 160, IMAGE_TYPE.TEX_COUNTRY_NAME_CENTER_UPPERRIGHT);
        gui.EndGroup();
        gui.BeginGroup(416, 339, 123, 25, string.Empty);
        // Same clipping for overs: a 125-pixel strip of 25-pixel rows gives 5 entries, so
        // OverIndex 0 to 4 can be shown.
        gui.DrawTexture(0, -25 * OverIndex, 123, 125, IMAGE_TYPE.TEX_OVERS);
        gui.EndGroup();
        if (gui.Button(113, 560, 163, 68, IMAGE_TYPE.BTN_BACK_NORMAL, IMAGE_TYPE.BTN_BACK_ACTIVE, false, null, string.Empty))
        {
            // Back clears the QuickMatchSelected flag before returning to the IPL 2017 mode.
            PlayerPrefs.SetInt("QuickMatchSelected", 0);
            setIPL2017mode();
        }
        if (gui.Button(670, 560, 211, 68, IMAGE_TYPE.BTN_CONTINUE_NORMAL, IMAGE_TYPE.BTN_CONTINUE_ACTIVE, false, null, string.Empty))
        {
            Debug.Log("Continue2");

            // Keys carry DataPrefix, so each mode's settings sit under their own prefix;
            // Quick_Challenge_Mode sets it to "QC", for example.
            PlayerPrefs.SetInt(DataPrefix + "playerTeamIndex", playerTeamIndex);
            PlayerPrefs.SetInt(DataPrefix + "opponentTeamIndex", opponentTeamIndex);
            // The event is picked by offsetting from QUICK_MATCH_OVERS_3, so the overs events must stay
            // consecutive in ANALYTICS_EVENTS in the same order as OverIndex.
            FlurryIntegration.SharedInstance.LogEventsFlurry("" + (ANALYTICS_EVENTS.QUICK_MATCH_OVERS_3 + this.OverIndex));
            GroundIndex = 0;
            PlayerTeam = GetTeamInfo(playerTeamIndex);
            OpponentTeam = GetTeamInfo(opponentTeamIndex);
            // This state is replaced by the switch to INGAME further down in the same block before
            // the handler returns.
            GameStates.SetCurrent_State_TO(GAME_STATE.OTHER_SELECTION);
            // BetIndex 0 through 4 logs the first bet event; any other value, negative ones
            // included, logs the second. For example, BetIndex 5 logs QUICK_MATCH_BET_2.
            if (BetIndex >= 0 && BetIndex <= 4)
            {
                FlurryIntegration.SharedInstance.LogEventsFlurry("" + ANALYTICS_EVENTS.QUICK_MATCH_BET_1); 
            }
            else
            {
                FlurryIntegration.SharedInstance.LogEventsFlurry("" + ANALYTICS_EVENTS.QUICK_MATCH_BET_2);
            }
            Debug.Log("Continue3");
           
            PlayerPrefs.SetInt(DataPrefix + "GroundIndex", GroundIndex);
            // OversLimit and overs are two tables read with the same OverIndex: one fills
            // OverLimit, the other the TotalOversToPlay preference.
            OverLimit = OversLimit[OverIndex];
            PlayerPrefs.SetInt("DifficultyIndex", DifficultyIndex);
            Debug.Log("Continue4");
            isPlayingTournament = false;

            // GameObject.Find needs an active object named BatBowlSelection with at least one
            // child; its first child is hidden.
            GameObject batBowlBlock = GameObject.Find("BatBowlSelection").transform.GetChild(0).gameObject;
            batBowlBlock.SetActive(false);
            isShowPowerTip = true;
            PlayerPrefs.SetInt(DataPrefix + "GroundIndex", GroundIndex);
            PlayerPrefs.SetInt(DataPrefix + "TotalOversToPlay", overs[OverIndex]);
            OverLimit = OversLimit[OverIndex];
            PlayerPrefs.SetInt("DifficultyIndex", DifficultyIndex);
            // The three mode flags are written together so that exactly one, batting-and-bowling,
            // is 1.
            PlayerPrefs.SetInt(DataPrefix + "isBattingOnly", 0);
            PlayerPrefs.SetInt(DataPrefix + "isBowlingOnly", 0);
            PlayerPrefs.SetInt(DataPrefix + "isBattingBowling", 1);
            GameStates.SetCurrent_State_TO(GAME_STATE.INGAME);
            FlurryIntegration.SharedInstance.LogEventsFlurry("" + ANALYTICS_EVENTS.QUICK_PLAY_BATTINGBOWLING);
            // The main-menu ad is destroyed before the scene load leaves the menu.
            AdmobAdapter.Instance.DestroyMainMenu();
            LoadLevel("InGame");
        }

    }
	void OnGUI()
    {
	}
	
	//--------------------------------TERMS AND CONDITION-------------------------
	void TermsCon()
	{
		// The back-key flag is cleared on every call so a press from an earlier screen is not
		// handled here.
		gui.isBackKeyPressed = false;
		gui.DrawTexture(0, 0, 960, 640, IMAGE_TYPE.BG_TERMS);   
		// GUI.enabled is global Unity GUI state that stays set until changed. It is reset before
		// each control because the Agree button at the end leaves it equal to isAcceptedTerms.
		GUI.enabled = true;
		if (gui.Button(450,219, 313, 23, IMAGE_TYPE.BTN_TERMS_NORMAL, IMAGE_TYPE.BTN_TERMS_ACTIVE, false, null, string.Empty))
		{
			// Opening the terms link is guarded so an exception is only logged and the screen
			// keeps drawing.
			try
			{
				Application.OpenURL("http://galrato.example/cricketunlimited_termsandconditions/");
			}catch(Exception e)
			{
				Debug.Log("Exception in TERMS And Conditions OpenURL"+e);
			}
		}
		GUI.enabled = true;
		if (gui.Button(585, 310, 158, 43, IMAGE_TYPE.BTN_DISAGREE_NORMAL, IMAGE_TYPE.BTN_DISAGREE_ACTIVE, false, null, string.Empty))
		{
            // Disagree returns to the main menu, refreshes the reward coin info and hides the
            // loader if one exists.
            GameStates.SetCurrent_State_TO(GAME_STATE.MAIN_MENU);
            GetRewardCoinsInfo();
			if (IGameLoading._loadingManager != null) {
				IGameLoading._loadingManager.SetLoader (false);
			}
		}
		// The check mark is drawn from the current value, so a toggle below shows up on the next
		// call.
		if(isAcceptedTerms)
		{
			gui.DrawTexture(252,217,26,25, IMAGE_TYPE.TEX_CHECKARROW);
		}
		GUI.enabled = true;
		// An invisible 50x50 button over the 26x25 check mark gives a larger hit area for toggling
		// acceptance.
		if(GUI.Button(new Rect(252,217,50,50),GUIContent.none,GUIStyle.none))
		{
			if(isAcceptedTerms)
			{
				isAcceptedTerms = false;
			}
			else
				isAcceptedTerms = true;
		}
		// Agree stays disabled until the box is checked.
		GUI.enabled = isAcceptedTerms;
		if (gui.Button(235, 310, 158, 43, IMAGE_TYPE.BTN_AGREE_NORMAL, IMAGE_TYPE.BTN_AGREE_ACTIVE, false, null, string.Empty))
		{
			// Agree resets the leaderboard scroll to (0, 166), opens the reward hall and shows the
			// loader while it loads.
			InitRewardApi();
			scrollPosition_leaderboard = new Vector2 (0, 166);
			GameStates.SetCurrent_State_TO(GAME_STATE.REWARDHALL);
			if (IGameLoading._loadingManager != null) {
				IGameLoading._loadingManager.SetLoader (true);
			}
		}
	}
	
	//------------------------------------------------------QUICK CHALLENGES-----//
	/// <summary>
    /// //////////Terms & Conditions//////////
    /// </summary>
    void Terms_Quick_Challenges() 
	{
		if (gui.Button(785, 566, 163, 68, IMAGE_TYPE.BTN_OK_NORMAL, IMAGE_TYPE.BTN_OK_ACTIVE, false, null, string.Empty))
		{
			GameStates.SetCurrent_State_TO(GAME_STATE.SELECT_TEAM_TOUR); 
		}
		if (gui.Button(17.5f, 563.5f, 163, 68, IMAGE_TYPE.BTN_BACK_NORMAL, IMAGE_TYPE.BTN_BACK_ACTIVE, false, null, string.Empty))
		{
			GameStates.SetCurrent_State_TO(GAME_STATE.MAIN_MENU);   
		}

	}
	/// <summary>
	/// Runs the entire setup on each call with no button check: ground 2, OverIndex 5, team 0
	/// against team 1, batting only, 50 extra power-ups and a 5000-coin entry fee, then the InGame
	/// scene.
	/// </summary>
	void Weekly_Tournament()
	{
		GroundIndex = 2;
		OverIndex = 5;
		playerTeamIndex = 0;
		opponentTeamIndex = 1;
		isFunMode = false;
		isPlayingTournament = false;
		isPlayingIPL = false;
		//---
		PlayerTeam = GetTeamInfo(playerTeamIndex);
		OpponentTeam = GetTeamInfo(opponentTeamIndex);
		//Weekly Tournament isBattingOnly
		PlayerPrefs.SetInt("WisBattingOnly", 1);
		PlayerPrefs.SetInt("WisBowlingOnly", 0);
		PlayerPrefs.SetInt("WisBattingBowling", 0);
		PlayerPrefs.SetInt("WisPlayerBatting", 1);
		//---
		PlayerPrefs.SetInt(DataPrefix + "GroundIndex", GroundIndex);
		OverLimit = OversLimit[OverIndex];
		// Power-ups are added to the current weekly total, not reset; 20 becomes 70.
		Weekly_Total_PowerUp = Weekly_Total_PowerUp + 50;

		//Deduct EntryFee From Total Coins
		Total_Coins -= 5000;

		// Writing and then reading Initial_coin back leaves Total_Coins equal to the stored value.
		PlayerPrefs.SetInt("Initial_coin", Total_Coins);
		Total_Coins = PlayerPrefs.GetInt("Initial_coin");
		//---
		GameStates.SetCurrent_State_TO(GAME_STATE.INGAME);
		AdmobAdapter.Instance.DestroyMainMenu();
		LoadLevel("InGame");
		// Analytics is logged after the scene load call, and a failure is only logged so it cannot
		// interrupt the switch.
		try
		{
		FlurryIntegration.SharedInstance.LogEventsFlurry("" + ANALYTICS_EVENTS.WEEKLY_TOURNAMENT1);
		}catch(Exception e)
		{
			Debug.Log(e);
		}
	}
	/// <summary>
	/// Fixed IPL setup: ground 1, OverIndex 3, team 0 against team 1, batting only, with IPL the
	/// only mode flag set.
	/// </summary>
	void Ipl_Tournament()
	{
		GroundIndex = 1;
		OverIndex = 3;
		playerTeamIndex = 0;
		opponentTeamIndex = 1;
		isFunMode = false;
		isPlayingTournament = false;
		isPlayingWeekly_Tournament = false;
		isPlayingIPL = true;
        isPlayingQuickChallenges = false;
		//---
		PlayerTeam = GetTeamInfo(playerTeamIndex);
		OpponentTeam = GetTeamInfo(opponentTeamIndex);
		//IPL Tournament isBattingOnly
		PlayerPrefs.SetInt("IPLisBattingOnly", 1);
		PlayerPrefs.SetInt("IPLisBowlingOnly", 0);
		PlayerPrefs.SetInt("IPLisBattingBowling", 0);
		PlayerPrefs.SetInt("IPLisPlayerBatting", 1);
		//---
		PlayerPrefs.SetInt(DataPrefix + "GroundIndex", GroundIndex);
		PlayerPrefs.SetInt(DataPrefix + "TotalOversToPlay", overs[OverIndex]);
		OverLimit = OversLimit[OverIndex];
		// IPL power-ups are reset to 30 on every start, unlike the weekly mode, which adds to its
		// total.
		IPL_Total_PowerUp = 30;
		PlayerPrefs.SetInt("IPLTotal_PowerUp", IPL_Total_PowerUp);
		IPL_Total_PowerUp = PlayerPrefs.GetInt("IPLTotal_PowerUp");
		//---
		GameStates.SetCurrent_State_TO(GAME_STATE.INGAME);
		AdmobAdapter.Instance.DestroyMainMenu();
		LoadLevel("InGame");
	}
	/// <summary>
	/// Sets up a quick challenge from the tournament team choice. DataPrefix becomes "QC", so every
	/// DataPrefix key written after this, here or elsewhere, lands under QC until something changes
	/// it.
	/// </summary>
	void Quick_Challenge_Mode()
	{
		DataPrefix = "QC";
		// The integer overload of Random.Range excludes the maximum, so the ground is 0, 1 or 2.
		GroundIndex = UnityEngine.Random.Range(0,3);
		OverIndex = 0;
		//---Indian team or other team check -- QUICK CHALLENGES---//
		if(Group_A.Contains(TEAMS[TournamentplayerTeamIndex]))
		{
			isPlayerInGroupA = true;
			// The stored int is 0 when the team is in group A and 1 otherwise, the opposite of the
			// isPlayerInGroupA bool.
			PlayerPrefs.SetInt ("isPlayerInGroupA", 0);
			this.playerTeamGroupIndex = Group_A.IndexOf(TEAMS[TournamentplayerTeamIndex]);
		}
		else
		{
			isPlayerInGroupA = false;
			PlayerPrefs.SetInt ("isPlayerInGroupA", 1);
			this.playerTeamGroupIndex = Group_B.IndexOf(TEAMS[TournamentplayerTeamIndex]);
		}
		// The opponent is looked up from the player's team name, so TEAMS entries must be strings
		// for this cast.
		TournamentOppenentTeamIndex = GetTournamentOpponentTeam((string)TEAMS[TournamentplayerTeamIndex]);
		playerTeamIndex = TournamentplayerTeamIndex;
		opponentTeamIndex = TournamentOppenentTeamIndex;
		PlayerTeam = GetTeamInfo(playerTeamIndex);
		OpponentTeam = GetTeamInfo(opponentTeamIndex);
		isFunMode = false;
		isPlayingTournament = false;
		isPlayingWeekly_Tournament = false;
		isPlayingIPL = false;
		isPlayingQuickChallenges = true;
		//Quick Challenges isBattingOnly
		PlayerPrefs.SetInt("QCisBattingOnly", 1);
		PlayerPrefs.SetInt("QCisBowlingOnly", 0);
		PlayerPrefs.SetInt("QCisBattingBowling", 0);
		PlayerPrefs.SetInt("QCisPlayerBatting", 1);
		//---
		PlayerPrefs.SetInt(DataPrefix + "GroundIndex", GroundIndex);
		PlayerPrefs.SetInt(DataPrefix + "TotalOversToPlay", overs[OverIndex]);
		OverLimit = OversLimit[OverIndex];
		// The three reward coin tallies start at zero for each challenge.
		primaryCoins = 0;
		secondary1Coins = 0;
		secondary2Coins = 0;
		isVunglePlayedForFreeCoins = false;
		IngameFlag = false;
		//--- Quick Challenges ---//
 		isFunMode = false;
		isPlayingTournament = false;
		isPlayingIPL = false;
		isPlayingWeekly_Tournament = false;
		// The QC power-up count is written and read back unchanged, so the stored value matches
		// the field.
		PlayerPrefs.SetInt("QCTotal_PowerUp", QC_Total_PowerUp);
		QC_Total_PowerUp = PlayerPrefs.GetInt("QCTotal_PowerUp");
		GameStates.SetCurrent_State_TO(GAME_STATE.INGAME);
		AdmobAdapter.Instance.DestroyMainMenu();
		LoadLevel("InGame");
	}
	/// <summary>
	/// Persists Total_Coins to Initial_coin and reloads it. No amount is subtracted in this method.
	/// </summary>
	void Quick_Challenge_CoinsDeduction()
	{
		PlayerPrefs.SetInt("Initial_coin", Total_Coins);
		Total_Coins = PlayerPrefs.GetInt("Initial_coin");
	}
	/// <summary>
	/// Only shows the loader, and only when a loading manager exists.
	/// </summary>
	public void UserAuthentication() 
	{
		if(IGameLoading._loadingManager != null)
		{
			IGameLoading._loadingManager.SetLoader(true);
		}
	}

	/// <summary>
	/// While a popup is open or a server connection is being tried, every control on this screen is
	/// disabled. The &amp; and &amp;&amp; forms used for this give the same result for bools.
	/// </summary>
	void CustomLoginPage()
	{
		gui.isBackKeyPressed = false;
		loginstyle.fontSize = 40;
		loginstyle.normal.textColor = Color.white;
		GUI.enabled = !isPop && !isTryToConnectServer;
		gui.DrawTexture(0, 0, 960, 640, IMAGE_TYPE.TEX_SERVERLOGIN);
		gui.BeginGroup (0, 10, 718.7f, 640, string.Empty);

		//Server Credentials Screen - UPLAY SIGNIN / SIGNUP
		//--UPLAY SIGNIN--//
		gui.EndGroup();
		GUI.enabled = !isPop & !isTryToConnectServer;
		if(gui.Button(272.2f,452.12f, 193, 43, IMAGE_TYPE.BTN_SIGNUP_NORMAL,IMAGE_TYPE.BTN_SIGNUP_ACTIVE, false, null, string.Empty))
		{
			// The sign-up image button marks ServerLoginCredit as "no" and moves to the server
			// sign-up state.
			PlayerPrefs.SetString("ServerLoginCredit", "no");
			isTryToConnectServer = false;
			GameStates.SetCurrent_State_TO(GAME_STATE.SERVERSIGNUP);
			isPop = false;
		}
		//--UPLAY SIGNUP--//
		if(gui.Button(503.4f,452.12f, 193, 43, IMAGE_TYPE.BTN_SERVERLOGIN_NORMAL,IMAGE_TYPE.BTN_SERVERLOGIN_ACTIVE, false, null, string.Empty))
		{
			// isTryToConnectServer disables every button on this screen from the next call until
			// it is cleared, for example by Back.
			isTryToConnectServer = true;
			UserAuthentication();
			if(IGameLoading._loadingManager != null)
			{
				IGameLoading._loadingManager.SetLoader(true);
			}
		}
		
		GUI.enabled = !isPop & !isTryToConnectServer;
		// Back records both preferences as "no", clears any popup, hides the loader and resets
		// both flags so controls re-enable, then returns to the Facebook login menu.
		if(gui.Button(83f,545f, 163, 68, IMAGE_TYPE.BTN_BACK_NORMAL,IMAGE_TYPE.BTN_BACK_ACTIVE, false, null, string.Empty))
		{
			PlayerPrefs.SetString("CheckFirstTimeForUser", "no");
			//Do not ask everytime false
			PlayerPrefs.SetString("ServerLoginCredit", "no");

			currentPopUp = POP_TYPE.NONE;
			if (IGameLoading._loadingManager != null) {
				IGameLoading._loadingManager.SetLoader (false);
			}
			isPop = false;
			isTryToConnectServer = false;
			GameStates.SetCurrent_State_TO(GAME_STATE.MAINMENU_FBLOGIN);
		}
	}
	void InitRewardApi()
	{
	}
    
}
