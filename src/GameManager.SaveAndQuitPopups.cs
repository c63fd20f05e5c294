/*
 * Partial GameManager code that draws the resume, discard and log-out popups and restores or
 * clears saved match state in PlayerPrefs. Each popup draws two full-screen backgrounds, a label
 * and Yes/No buttons on a 960x640 layout, and acts only on the call where a button reports a
 * press. Resume paths reload saved data (GetData, W_GetData or IPL_GetData) and clear the matching
 * "isShowGameSaveDataPopup" key. Discard paths first fold the unfinished match's runs into a
 * running total, then reset the match keys and reload a menu. DataPrefix picks which key set is
 * read or cleared, so it must be set before these methods run.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

using System.Text;
using System.Text.RegularExpressions;

using FyberPlugin;

public partial class GameManager : MonoBehaviour
{
	/// <summary>
	/// Static wrapper over _currentPopUp, so every GameManager instance reads and writes the same
	/// popup value.
	/// </summary>
	public static POP_TYPE currentPopUp {get{return _currentPopUp;}set{_currentPopUp = value;}}
	
	/// <summary>
	/// Restores a saved "IPL" match from PlayerPrefs and enters the in-game scene; teams, players
	/// and all counters are rebuilt before LoadLevel is called.
	/// </summary>
	public void IPL_GetData()
	{
		Debug.Log("IPL _GetData>>>");
		ResetBannerFlags();
		string prefix = "IPL";
		
		IPL_Total_PowerUp = PlayerPrefs.GetInt("IPLTotal_PowerUp");
		// Marks in prefs that a match of this kind is in progress; IPL_Sure_Quit_Popup and
		// LogOutPopUp set this key back to 0.
		PlayerPrefs.SetInt("IPLisPlaying_IPLSET",  1);
		isPlayingIPL = true;
        isPlayingWeekly_Tournament = false;
        // Mode flags are exclusive: turning this mode on turns weekly, fun and tournament off, and
        // the weekly flag is also persisted.
        PlayerPrefs.SetInt("isPlayingWeekly_Tournament", isPlayingWeekly_Tournament ? 1 : 0);
        
		isFunMode = false;
		
		isPlayingTournament = false;

		IPL_TotalRuns = PlayerPrefs.GetInt("IPL_TotalRuns");
		
		// Team lists come from GetTeamInfo; their Count decides how many saved player records the
		// loops below read.
		PlayerTeam = GetTeamInfo(PlayerPrefs.GetInt(prefix + "playerTeamIndexSET"));
		OpponentTeam = GetTeamInfo(PlayerPrefs.GetInt(prefix + "opponentTeamIndexSET"));
		BatsManIndex = PlayerPrefs.GetInt(prefix + "BatsmanIndexSET");
		RunnerIndex = PlayerPrefs.GetInt(prefix + "RunnerIndexSET");
		BowlerIndex = PlayerPrefs.GetInt(prefix + "BowlerIndexSET");
		
		for(int i = 0; i < PlayerTeam.Count ; i++)
		{
            // Each player is one hyphen-separated record under "IPLplayer<i>". The fields read are
            // 2, 5 to 11, 15, 17, 18, 20 to 22, 24 and 25, so a record needs at least 26 fields.
            // No field may contain a hyphen, since that shifts every later index. Too few fields
            // throws IndexOutOfRangeException, and a non-numeric or non-boolean field makes Parse
            // throw.
            string playerString = PlayerPrefs.GetString(prefix + "player" + i);
            string[] playerData = playerString.Split(new string[]{"-"},StringSplitOptions.None);

			PlayerTeam[i].Name = playerData[10];
			PlayerTeam[i].BatsmanRuns = int.Parse(playerData[2]);
			
            PlayerTeam[i].Fours = int.Parse(playerData[5]);
			PlayerTeam[i].Sixes = int.Parse(playerData[6]);
			PlayerTeam[i].BallsPlayed = int.Parse(playerData[7]);
			PlayerTeam[i].isOut = bool.Parse(playerData[8]);
			PlayerTeam[i].isAvailable = bool.Parse(playerData[9]);
			PlayerTeam[i].outStatus = playerData[11];
			
			BOWLER_TYPE type = BOWLER_TYPE.NONE;
            // The switch has no default, so any unknown text in field 15 leaves the type as NONE.
            switch(playerData[15])
			{
                case "FAST_BOWLER": type = BOWLER_TYPE.FAST_BOWLER;break;
                case "MEDIUM_FAST_BOWLER": type = BOWLER_TYPE.MEDIUM_FAST_BOWLER;break;
                case "SPIN_BOWLER": type = BOWLER_TYPE.SPIN_BOWLER;break;
                case "NONE": type = BOWLER_TYPE.NONE;break;
			}
			PlayerTeam[i].BowlerBowlingType = type;

			
			PlayerTeam[i].Wickets = int.Parse(playerData[17]);
			PlayerTeam[i].Maidens = int.Parse(playerData[18]);
			PlayerTeam[i].BowlerRuns =  int.Parse(playerData[20]);
			PlayerTeam[i].goodBallsThrown = int.Parse(playerData[21]);
			PlayerTeam[i].Overs = int.Parse(playerData[22]);
			PlayerTeam[i].OverCount = int.Parse(playerData[24]);
			PlayerTeam[i].isBowlerAvailable = bool.Parse(playerData[25]);
        }
		
		// Same record layout as the player team, read from "IPLopponent<i>"; only the order of
		// assignments differs.
		for(int i = 0; i < OpponentTeam.Count ; i++)
		{
            string opponentString = PlayerPrefs.GetString(prefix + "opponent" + i);
            string[] opponentData = opponentString.Split(new string[] { "-" }, StringSplitOptions.None);

            OpponentTeam[i].BatsmanRuns = int.Parse(opponentData[2]);
            OpponentTeam[i].Fours = int.Parse(opponentData[5]);
			OpponentTeam[i].Sixes = int.Parse(opponentData[6]);
			OpponentTeam[i].BallsPlayed = int.Parse(opponentData[7]);
			OpponentTeam[i].isOut = bool.Parse(opponentData[8]);
			OpponentTeam[i].isAvailable = bool.Parse(opponentData[9]);
            OpponentTeam[i].Name = opponentData[10];
            OpponentTeam[i].outStatus = opponentData[11];
			
            BOWLER_TYPE type = BOWLER_TYPE.NONE;
            switch (opponentData[15])
            {
				case "FAST_BOWLER": type = BOWLER_TYPE.FAST_BOWLER;break;
				case "MEDIUM_FAST_BOWLER": type = BOWLER_TYPE.MEDIUM_FAST_BOWLER;break;
				case "SPIN_BOWLER": type = BOWLER_TYPE.SPIN_BOWLER;break;
				case "NONE": type = BOWLER_TYPE.NONE;break;
			}
            OpponentTeam[i].BowlerBowlingType = type;
			
            OpponentTeam[i].Wickets =int.Parse( opponentData[17]);
            OpponentTeam[i].Maidens = int.Parse(opponentData[18]);
            OpponentTeam[i].BowlerRuns =int.Parse( opponentData[20]);
            OpponentTeam[i].goodBallsThrown = int.Parse(opponentData[21]);
            OpponentTeam[i].Overs = int.Parse(opponentData[22]);
            OpponentTeam[i].OverCount = int.Parse(opponentData[24]);
            OpponentTeam[i].isBowlerAvailable = bool.Parse(opponentData[25]);
        }
		// Set before the state change and scene load so the in-game scene starts with the flag
		// already true.
		IngameFlag = true;
		GameStates.SetCurrent_State_TO(GAME_STATE.INGAME);
		AdmobAdapter.Instance.DestroyMainMenu();
		LoadLevel("InGame");
	}

    /// <summary>
    /// Resume prompt for a normal, tournament or hit-and-score match, chosen by DataPrefix: "H"
    /// gives hit-and-score, "T" gives tournament, and any other value gives the default title.
    /// </summary>
    public void GameDataSave_Popup()
    {
        GUI.enabled = true;
        gui.DrawTexture(0, 0, 960, 640, IMAGE_TYPE.TEX_FACEBOOK_BG);
        gui.DrawTexture(0, 0, 960, 640, IMAGE_TYPE.TEX_QUIT_GAME_BG);
        IngameFlag = true;
        if (DataPrefix.Equals("H"))
        {
            // isHitNScorePopUp is only set here, never cleared; the No branch reads it to decide
            // whether to show an interstitial.
            isHitNScorePopUp = true;
            lastPlayedString = "HIT AND SCORE";
        }
        else if (DataPrefix.Equals("T"))
        {
            lastPlayedString = "Tournament";
        }
        else 
        {
            lastPlayedString = "Cricket Unlimited 2017";
        }
        gui.Label(285f, 140f, 390, 280, "Do You Want to Continue with \n\n\n previous " + lastPlayedString + " played?", 24, Color.white, TextAnchor.MiddleCenter);
        if (gui.Button(420, 345, 152, 68, IMAGE_TYPE.BTN_YES_NORMAL, IMAGE_TYPE.BTN_YES_NORMAL, false))
        {
            AdmobAdapter.Instance.DestroyMainMenu();
            // Yes resumes: the saved match loads, then this prefix's popup key is cleared so the
            // prompt is not shown again. Both loaders are hidden, each guarded against a missing
            // loading manager.
            GetData();
            PlayerPrefs.SetInt(DataPrefix + "isShowGameSaveDataPopup", 0);
			if(IGameLoading._loadingManager!= null) IGameLoading._loadingManager.SetLoaderForIPL(false);
			if(IGameLoading._loadingManager!= null) IGameLoading._loadingManager.SetLoader(false);
        }
		
		// The back key counts the same as No. Its flag and counter are cleared first, so one press
		// is not handled again on the next call.
		if(gui.Button(420,415,152,68,IMAGE_TYPE.BTN_NO_NORMAL,IMAGE_TYPE.BTN_NO_ACTIVE,false)||gui.isBackKeyPressed)
		{
            if (isHitNScorePopUp)
            {
                AdmobAdapter.Instance.ShowInterstitialHitAndScoreRestart();
            }
            gui.isBackKeyPressed = false;
            gui.backKeycount = 0;
            ResetMatchData();
            if (IGameLoading._loadingManager != null) IGameLoading._loadingManager.SetLoaderForIPL(false);
			if(IGameLoading._loadingManager!= null) IGameLoading._loadingManager.SetLoader(false);
		}
    }

    /// <summary>
    /// Discards the saved normal match. Total_Coins reloads from "Initial_coin". If
    /// "&lt;prefix&gt;CoinsAdded" is 0, the match's runs are added to Total_Runs first. Match prefs
    /// and this prefix's popup key are then cleared.
    /// </summary>
    public void ResetMatchData()
    {
        gui.isBackKeyPressed = false;
        gui.backKeycount = 0;
        Total_Coins = PlayerPrefs.GetInt("Initial_coin");
        if (PlayerPrefs.GetInt(DataPrefix + "CoinsAdded") == 0)
        {
            GetTotal_Runs_InGame();
        }
        SetGameLevel();
        GetRewardCoinsInfo();
        ResetNormalMatchPrefs();
        PlayerPrefs.SetInt(DataPrefix + "isShowGameSaveDataPopup", 0);
        // Tournament discard also clears the tournament-in-progress and team-select keys and sets
        // the team index back to 0.
        if (DataPrefix.Equals("T"))
        {
            PlayerPrefs.SetInt("isPlayingTournamentSET", 0);
            PlayerPrefs.SetInt("ShowTournamentTeamSelectScreen", 0);
            TournamentplayerTeamIndex = 0;
        }
        // Fun-mode counters are cleared before LoadSelectedPlayMode. The fun-mode key itself is
        // cleared only after it, so the reload still sees fun mode on.
        if (DataPrefix.Equals("H") && PlayerPrefs.GetInt("isFunModeSET") == 1)
        {
            PlayerPrefs.SetInt("FunModeCurrentMatchRunsSET", 0);
            PlayerPrefs.SetInt("no_FunBallsPlayedSET", 0);
        }

        LoadSelectedPlayMode();

        if (DataPrefix.Equals("H"))
        {
            PlayerPrefs.SetInt("isFunModeSET", 0);
        }
        PlayerPrefs.SetInt("QuickMatchSelected", 0);
        PlayerPrefs.SetInt("TournamentSelected", 0);
    }

    /// <summary>
    /// Confirmation for starting a new match. Yes does the same run banking and resets as
    /// ResetMatchData, but uses unprefixed keys for the popup, tournament and fun-mode flags. No
    /// resumes with GetData.
    /// </summary>
    public void Sure_Quit_Popup()
    {
        gui.isBackKeyPressed = false;
        GUI.enabled = true;
        gui.DrawTexture(0, 0, 960, 640, IMAGE_TYPE.TEX_FACEBOOK_BG);
        gui.DrawTexture(0, 0, 960, 640, IMAGE_TYPE.TEX_QUIT_GAME_BG);
        gui.Label(282f, 155f, 400, 245, "You will lose all your previous data ?\n\n Do You Want To Start a \n New Match ?", 24, Color.white, TextAnchor.MiddleCenter);
        if (gui.Button(420, 345, 152, 68, IMAGE_TYPE.BTN_YES_NORMAL, IMAGE_TYPE.BTN_YES_NORMAL, false))
        {
            gui.isBackKeyPressed = false;
            gui.backKeycount = 0;
            Total_Coins = PlayerPrefs.GetInt("Initial_coin");
            // Runs are only banked while "<prefix>CoinsAdded" is 0.
            if (PlayerPrefs.GetInt(DataPrefix + "CoinsAdded") == 0)
            {
                GetTotal_Runs_InGame();
            }
            SetGameLevel();
            GetRewardCoinsInfo();
            ResetNormalMatchPrefs();
            if (PlayerPrefs.GetInt("isFunModeSET") == 1)
            {
                PlayerPrefs.SetInt("FunModeCurrentMatchRunsSET", 0);
                PlayerPrefs.SetInt("no_FunBallsPlayedSET", 0);
            }
            PlayerPrefs.SetInt("isShowGameSaveDataPopup", 0);
            PlayerPrefs.SetInt("isPlayingTournamentSET", 0);
            PlayerPrefs.SetInt("isFunModeSET", 0);
            LoadSelectedPlayMode();
            PlayerPrefs.SetInt("QuickMatchSelected", 0);
            PlayerPrefs.SetInt("TournamentSelected", 0);
        }
        if (gui.Button(420, 415, 152, 68, IMAGE_TYPE.BTN_NO_NORMAL, IMAGE_TYPE.BTN_NO_ACTIVE, false))
        {
            GetData();
            PlayerPrefs.SetInt("isShowGameSaveDataPopup", 0);
        }
    }
	
    /// <summary>
    /// Weekly resume prompt. Yes empties DataPrefix before W_GetData, so weekly loading and any
    /// prefixed keys it touches use no prefix. No goes to the weekly confirmation state and changes
    /// no prefs.
    /// </summary>
    public void W_GameDataSave_Popup()
    {
        gui.isBackKeyPressed = false;
        GUI.enabled = true;
        gui.DrawTexture(0, 0, 960, 640, IMAGE_TYPE.TEX_FACEBOOK_BG);
        gui.DrawTexture(0, 0, 960, 640, IMAGE_TYPE.TEX_QUIT_GAME_BG);
        gui.Label(285f, 140f, 390, 280, "Do You Want To Continue \n with previous WEEKLY Game?", 24, Color.white, TextAnchor.MiddleCenter);
        if (gui.Button(420, 345, 152, 68, IMAGE_TYPE.BTN_YES_NORMAL, IMAGE_TYPE.BTN_YES_NORMAL, false))
        {
            DataPrefix = string.Empty;
            W_GetData();
            PlayerPrefs.SetInt("WisShowGameSaveDataPopup", 0);
        }

        if (gui.Button(420, 415, 152, 68, IMAGE_TYPE.BTN_NO_NORMAL, IMAGE_TYPE.BTN_NO_ACTIVE, false))
        {
            gui.isBackKeyPressed = false;
            gui.backKeycount = 0;
            GameStates.SetCurrent_State_TO(GAME_STATE.WEEKLY_SURE_QUIT_POPUP);
        }
    }

    /// <summary>
    /// Resume prompt for the "IPL" match. The loaders are hidden on every call, before drawing.
    /// </summary>
    public void IPL_GameDataSave_Popup()
    {
		if(IGameLoading._loadingManager!= null) IGameLoading._loadingManager.SetLoaderForIPL(false);
        if (IGameLoading._loadingManager != null) IGameLoading._loadingManager.SetLoader(false);
        GUI.enabled = true;
        gui.DrawTexture(0, 0, 960, 640, IMAGE_TYPE.TEX_FACEBOOK_BG);
        gui.DrawTexture(0, 0, 960, 640, IMAGE_TYPE.TEX_QUIT_GAME_BG);
        gui.Label(285f, 140f, 390, 280, "Do You Want To Continue \n with previous Cricket Unlimited  Game?", 24, Color.white, TextAnchor.MiddleCenter);
        if (gui.Button(420, 345, 152, 68, IMAGE_TYPE.BTN_YES_NORMAL, IMAGE_TYPE.BTN_YES_NORMAL, false))
        {
			IPL_GetData();
            PlayerPrefs.SetInt("IPLisShowGameSaveDataPopup", 0);
        }

        // No or back returns to the main menu without clearing "IPLisShowGameSaveDataPopup", so
        // the saved match and its prompt remain.
        if (gui.Button(420, 415, 152, 68, IMAGE_TYPE.BTN_NO_NORMAL, IMAGE_TYPE.BTN_NO_ACTIVE, false)||gui.isBackKeyPressed)
        {
            gui.isBackKeyPressed = false;
            gui.backKeycount = 0;
            GameStates.SetCurrent_State_TO(GAME_STATE.MAIN_MENU);
        }
    }

    /// <summary>
    /// Weekly discard confirmation. Yes banks the unfinished weekly match's runs, resets weekly
    /// prefs and reloads the weekly tournament. No resumes via W_GetData.
    /// </summary>
    public void Weekly_Sure_Quit_Popup()
    {
        gui.isBackKeyPressed = false;
        GUI.enabled = true;
        gui.DrawTexture(0, 0, 960, 640, IMAGE_TYPE.TEX_FACEBOOK_BG);
        gui.DrawTexture(0, 0, 960, 640, IMAGE_TYPE.TEX_QUIT_GAME_BG);
        gui.Label(285f, 100f, 390, 280, "You will lose all your previous data", 24, Color.white, TextAnchor.MiddleCenter);
        gui.Label(285f, 160f, 390, 280, "Do You Want To Start a \n\n New Match ?", 24, Color.white, TextAnchor.MiddleCenter);
        if (gui.Button(329, 359, 152, 68, IMAGE_TYPE.BTN_YES_NORMAL, IMAGE_TYPE.BTN_YES_NORMAL, false))
        {
            gui.isBackKeyPressed = false;
            gui.backKeycount = 0;
            GetBatIcon();
            // Banking depends on "<prefix>CoinsAdded" being 0. The current-match runs are zeroed
            // after they are added so they are not counted twice. For example, a total of 500 and
            // current runs of 40 store 540 and reset current runs to 0.
            if (PlayerPrefs.GetInt(DataPrefix + "CoinsAdded") == 0)
            {
                CurrentMatchRuns = PlayerPrefs.GetInt("WCurrentMatchRunsSET");
                Weekly_Tournament_TotalRuns = PlayerPrefs.GetInt("Weekly_Tournament_TotalRuns") + CurrentMatchRuns;
                PlayerPrefs.SetInt("Weekly_Tournament_TotalRuns", Weekly_Tournament_TotalRuns);
                PlayerPrefs.SetInt("WCurrentMatchRunsSET", 0);
            }
            ResetWeeklyMatchPrefs();
            PlayerPrefs.SetInt("WisShowGameSaveDataPopup", 0);
            PlayerPrefs.SetInt("WisPlayingWeekly_TournamentSET", 0);
            LoadWeeklyTournament();
        }
        if (gui.Button(486, 359, 152, 68, IMAGE_TYPE.BTN_NO_NORMAL, IMAGE_TYPE.BTN_NO_ACTIVE, false))
        {
            W_GetData();
            PlayerPrefs.SetInt("WisShowGameSaveDataPopup", 0);
        }
    }

    /// <summary>
    /// Discard confirmation for the "IPL" match. Unlike the weekly version, runs are banked with no
    /// CoinsAdded check. The updated total is then posted through PostIPLDataToServer before the
    /// prefs are reset.
    /// </summary>
    public void IPL_Sure_Quit_Popup()
    {
        gui.isBackKeyPressed = false;
        GUI.enabled = true;
        gui.DrawTexture(0, 0, 960, 640, IMAGE_TYPE.TEX_FACEBOOK_BG);
        gui.DrawTexture(0, 0, 960, 640, IMAGE_TYPE.TEX_QUIT_GAME_BG);
        gui.Label(285f, 100f, 390, 280, "You will lose all your previous data", 24, Color.white, TextAnchor.MiddleCenter);
        gui.Label(285f, 160f, 390, 280, "Do You Want To Start a \n\n New Match ?", 24, Color.white, TextAnchor.MiddleCenter);
        if (gui.Button(329, 359, 152, 68, IMAGE_TYPE.BTN_YES_NORMAL, IMAGE_TYPE.BTN_YES_NORMAL, false))
        {
            gui.isBackKeyPressed = false;
            gui.backKeycount = 0;
            GetBatIcon();
            // IPL_TotalRuns = saved total + current-match runs. For example, 1200 + 75 stores
            // 1275.
            CurrentMatchRuns = PlayerPrefs.GetInt("IPLCurrentMatchRunsSET");
            IPL_TotalRuns = PlayerPrefs.GetInt("IPL_TotalRuns") + CurrentMatchRuns;
            PlayerPrefs.SetInt("IPL_TotalRuns", IPL_TotalRuns);
            PlayerPrefs.SetString("isPlayedCurrentT20", "yes");
            PostIPLDataToServer();
            // The weekly reset routine is also used here. ResetIpl is raised before the tournament
            // reloads.
            ResetWeeklyMatchPrefs();
            ResetIpl = true;
            PlayerPrefs.SetInt("IPLisShowGameSaveDataPopup", 0);
            PlayerPrefs.SetInt("IPLisPlaying_IPLSET", 0);
            LoadIPL_Tournament();
        }
        if (gui.Button(486, 359, 152, 68, IMAGE_TYPE.BTN_NO_NORMAL, IMAGE_TYPE.BTN_NO_ACTIVE, false))
        {
            IPL_GetData();
            PlayerPrefs.SetInt("IPLisShowGameSaveDataPopup", 0);
        }
    }
    /// <summary>
    /// Log-out confirmation. Yes banks current "IPL" runs into IPL_TotalRuns, ends that mode, and
    /// rewrites the login-related prefs to logged-out, first-time values. It then returns to the
    /// main menu and resets weekly match prefs.
    /// </summary>
    private void LogOutPopUp()
    {
        gui.isBackKeyPressed = false;
        GUI.enabled = true;
        gui.DrawTexture(0, 0, 960, 640, IMAGE_TYPE.TEX_FACEBOOK_BG);
        gui.DrawTexture(0, 0, 960, 640, IMAGE_TYPE.TEX_QUIT_GAME_BG);
        gui.Label(285f, 100f, 390, 280, "You will not allow to play Cricket Unlimited match for today ?", 24, Color.white, TextAnchor.MiddleCenter);
        gui.Label(285f, 160f, 390, 280, "Do You Want To LogOut ?", 24, Color.white, TextAnchor.MiddleCenter);
        if (gui.Button(329, 359, 152, 68, IMAGE_TYPE.BTN_YES_NORMAL, IMAGE_TYPE.BTN_YES_NORMAL, false))
        {
            gui.isBackKeyPressed = false;
            gui.backKeycount = 0;
            GetBatIcon();
            // Runs are banked before the in-progress and popup keys are cleared, using the same
            // sum as IPL_Sure_Quit_Popup.
            CurrentMatchRuns = PlayerPrefs.GetInt("IPLCurrentMatchRunsSET");
            IPL_TotalRuns = PlayerPrefs.GetInt("IPL_TotalRuns") + CurrentMatchRuns;
            PlayerPrefs.SetInt("IPL_TotalRuns", IPL_TotalRuns);
            isPlayingIPL = false;
            PlayerPrefs.SetInt("IPLisShowGameSaveDataPopup", 0);
            PlayerPrefs.SetInt("IPLisPlaying_IPLSET", 0);
            PlayerPrefs.SetInt("isLoginAsFacebookUser", 0);
            PlayerPrefs.SetString("NewFacebookUser", "yes");
            PlayerPrefs.SetString("isSucessfulLogin", "no");
            PlayerPrefs.SetString("ServerLoginCredit", "no");
            PlayerPrefs.SetString("CheckFirstTimeForUser", "no");
            PlayerPrefs.SetString("PrevLoginFbID", "0");
            GameStates.SetCurrent_State_TO(GAME_STATE.MAIN_MENU);
            issavedata = false;
            PlayerPrefs.SetString("firstTimeUser", "yes");
            IngameFlag = false;
            ResetWeeklyMatchPrefs();
            isTryToConnectServer = false;
            GetRewardCoinsInfo();
        }
        // No returns to the main menu but still clears the "IPL" resume-popup key.
        if (gui.Button(486, 359, 152, 68, IMAGE_TYPE.BTN_NO_NORMAL, IMAGE_TYPE.BTN_NO_ACTIVE, false))
        {
            GameStates.SetCurrent_State_TO(GAME_STATE.MAIN_MENU);
            PlayerPrefs.SetInt("IPLisShowGameSaveDataPopup", 0);
        }
    }
	
    /// <summary>
    /// Unity calls this when the component is disabled; its body is empty, so nothing happens then.
    /// </summary>
    public void OnDisable()
    {
    }
	
	/// <summary>
	/// Adds the unfinished match's runs to Total_Runs and always writes the result to "Total_Runs".
	/// A hit-and-score match in fun mode adds the fun-mode runs key. Otherwise the prefixed mode
	/// flags decide, checked in order: batting-only, bowling-only, then batting-and-bowling.
	/// </summary>
	public void GetTotal_Runs_InGame()
	{
        if (DataPrefix.Equals("H") && PlayerPrefs.GetInt("isFunModeSET") == 1)
        {
            Total_Runs += PlayerPrefs.GetInt("FunModeCurrentMatchRunsSET");
        }
        else
        {
            string prefix = DataPrefix;
            isBowlingOnly = PlayerPrefs.GetInt(prefix + "isBowlingOnlySET") != 0;
            isBattingOnly = PlayerPrefs.GetInt(prefix + "isBattingOnlySET") != 0;
            isBattingBowling = PlayerPrefs.GetInt(prefix + "isBattingBowlingSET") != 0;
            // Batting-only is tested first, so if several mode flags are saved as set it wins. For
            // example, Total_Runs 300 and saved runs 45 give 345.
            if (isBattingOnly)//QuickMatch
            {
                Total_Runs += PlayerPrefs.GetInt(prefix + "CurrentMatchRunsSET");
            }
            else if (isBowlingOnly)
            {
                //do nothing
            }
            else if (isBattingBowling)
            {
                // The saved batting flag is copied to the unsuffixed "<prefix>isPlayerBatting"
                // key. Runs are added only when the player was batting, since the saved runs are
                // taken to be the player's own only then.
                isPlayerBatting = PlayerPrefs.GetInt(prefix + "isPlayerBattingSET") != 0;
                PlayerPrefs.SetInt(DataPrefix + "isPlayerBatting", isPlayerBatting ? 1 : 0);
                if (isPlayerBatting)
                {
                    Total_Runs += PlayerPrefs.GetInt(prefix + "CurrentMatchRunsSET");
                }
            }
        }
		PlayerPrefs.SetInt("Total_Runs",Total_Runs);
	}
	
	/// <summary>
	/// Resets bet and over selection to index 0 and stores the first entry of the tournament or
	/// quick-match bet table as "&lt;prefix&gt;BetValue". The chosen table must have at least one
	/// entry.
	/// </summary>
	public void ResetBets()
	{
		BetIndex = 0;
		OverIndex = 0;
		if(isPlayingTournament)
		{
			PlayerPrefs.SetInt(DataPrefix + "BetValue",bet_Tournament[BetIndex]);
		}
		else
		{
			PlayerPrefs.SetInt(DataPrefix + "BetValue",bet_QuickMatch[BetIndex]);
		}
	}
	
	
	#region Facebook EventDelegate
	/// <summary>
	/// Rebuilds coins and runs from a score string. It does nothing unless SharedInstance is logged
	/// in as a social user. "0" sets the defaults (2000 coins, 0 runs) and marks the user as not
	/// new.
	/// </summary>
	public void GetFBData(string score)
	{
		if(!SharedInstance.isLoginAsFacebookUser)
		{
			return;
		}
		
		int parsed;
		Total_Coins = 2000;
		Total_Runs = 0;
		string runsText ="0";
		string coinsText = "1000";

		if(score == "0")
		{
			Total_Coins = 2000;
			PlayerPrefs.SetInt("Initial_coin",Total_Coins);
			
			Total_Runs = 0;
			PlayerPrefs.SetInt("Total_Runs",Total_Runs);
			
			SharedInstance.SetGameLevel();
			
			PlayerPrefs.SetString("NewFacebookUser","no");
		}
		else
		{
            // The default coins and zero runs are stored first, so they stay in prefs if parsing
            // later fails.
            PlayerPrefs.SetInt("Initial_coin", Total_Coins);


            PlayerPrefs.SetInt("Total_Runs",Total_Runs);

            

            try
            {
				// The last six characters are coins and the rest are runs, for lengths 8 to 10.
				// For example, "1234567890" gives runs "1234" and coins "567890". Any other length
				// keeps the whole string as runs and coins at "1000", so "4321" gives 4321 runs
				// and 1000 coins.
				if(score.Length == 10){
					 runsText = score.Substring(0, 4);
				}else if(score.Length == 9){
					 runsText = score.Substring(0, 3);
				}else if(score.Length == 8){
					 runsText = score.Substring(0, 2);
				}else{
					runsText = score;
				}

				if(score.Length == 10){
					 coinsText = score.Substring(4, 6);
				}else if(score.Length == 9){
					 coinsText = score.Substring(3, 6);
				}else if(score.Length == 8){
					 coinsText = score.Substring(2, 6);
				}
			}catch
			{
				
				// The catch path parses whatever texts were set, falling back to 0 for each, and
				// stores them.
				Total_Coins = int.TryParse(coinsText, out parsed) ? parsed : 0;
				PlayerPrefs.SetInt("Initial_coin",Total_Coins);
				
				Total_Runs = int.TryParse(runsText, out parsed) ? parsed : 0;
            PlayerPrefs.SetInt("Total_Runs", Total_Runs);

				SharedInstance.SetGameLevel();
			}
            try
            {
                // Coins fall back to 2000 and runs to 0 when their text does not parse.
                // SetGameLevel runs after both values are stored.
                Total_Coins = int.TryParse(coinsText, out parsed) ? parsed : 2000;
                PlayerPrefs.SetInt("Initial_coin", Total_Coins);
				
				Total_Runs = int.TryParse(runsText, out parsed) ? parsed : 0;
				PlayerPrefs.SetInt("Total_Runs",Total_Runs);
				
				SharedInstance.SetGameLevel();

				
            }
            catch
            {
                // On failure, coins go back to 2000 and runs to 0. The user is marked as not new
                // and returned to the main menu.
                PlayerPrefs.SetInt("Initial_coin", Total_Coins);
                Total_Coins = 2000;
                Total_Runs = 0;
                PlayerPrefs.SetInt("Initial_coin", Total_Coins);
                PlayerPrefs.SetString("NewFacebookUser", "no");
                SharedInstance.SetGameLevel();
                SharedInstance.SetToMainmenu();
            }
		}
	}

	/// <summary>
	/// The body is empty, so ResetMatchData, Sure_Quit_Popup and LogOutPopUp get no effect from
	/// this call.
	/// </summary>
	public void GetRewardCoinsInfo()
	{

	}

	public void Checkconnection()
	{
		
	}

	
	
	public void GetFbDataformServer()
	{
		
		
	}
	

	public void GetDataFromServerForSignUpValidity()
	{
		
			
	}
	#endregion
}
