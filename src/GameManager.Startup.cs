/*
 * Sets up the game manager when its scene starts. It loads or seeds saved preferences and the
 * fixed team, player and fixture tables, then picks the first screen. Screen changes can be
 * delayed: setGameStateAfter starts a StateDelay coroutine, and StateDelay applies the new state
 * after its wait unless the shared stopAllCoroutine flag has been set in the meantime.
 * GoTOMainMenu and a delayed MAIN_MENU both set that flag and stop every coroutine on this object,
 * so pending delayed changes do not override the main menu. The remaining methods draw the
 * return-to-menu confirmation, start the platform sign-in and reset scroll positions.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using JetFuel.InApp;
using System.Text;
using JetFuel.GooglePlayGameServices;

public partial class GameManager : MonoBehaviour
{
	/// <summary>
	/// Only records which popup to show; the popup is drawn wherever _currentPopUp is read.
	/// </summary>
	public void noAdsPopup()
	{
		_currentPopUp = POP_TYPE.NOADSAVAILABLE;
	}

	// Use this for initialization
	void Start()
	{
		// The store adapter is cached and the failure handler is attached before anything else, so
		// a failed purchase is caught from the first frame.
		unibillAdapter = UnibillAdapter.Instance;
		// A coin pack that is not paid for raises the store's not-successful popup.
		unibillAdapter.PurchaseFailed += item => store_popup_Not_Succesfull = true;
		AdmobAdapter.Instance.RequestBanner ();
		// The first quick challenge and the first sub-challenge are marked unlocked on every
		// launch, so they stay available even if their saved value was cleared.
		PlayerPrefs.SetInt(QuickChallengeIconsDetail_Prefs[0], 1);
		PlayerPrefs.SetInt(SubChallengeOneIcons[0], 1);
		// A missing "SelectedGroup" key reads as 0.
		SelectedGroup = PlayerPrefs.GetInt("SelectedGroup");
		t20DescriptionStyle = new GUIStyle();
		t20DescriptionStyle.wordWrap = true;
		t20DescriptionStyle.normal.textColor = Color.white;
		t20DescriptionStyle.font = Resources.Load("Font/Graduate-Regular") as Font;
		
		// setGameData must run before the first screen is chosen, because the screens read the
		// coins, team tables and settings that it loads.
		setGameData();
		StartTime = Time.time;
		RegisterGameStates ();
		
		
		// On the very first launch "FirstTimeSplash" is still 0, so the tribute screen is shown
		// and the celebration screen follows after a zero-second wait. The flag is then set, so
		// this branch runs once.
		if (PlayerPrefs.GetInt ("FirstTimeSplash") == 0) {
			GameStates.SetCurrent_State_TO (GAME_STATE.TRIBUTE_SCREEN);
			setGameStateAfter(GAME_STATE.CELEBRATION_SCREEN, 0);
			PlayerPrefs.SetInt ("FirstTimeSplash", 1);
		} else {
			// Later launches show the celebration screen and switch to the main menu after 5
			// seconds, until the counter reaches 5. For example, a stored count of 4 shows the
			// celebration screen and stores 5, and the next launch goes straight to the main menu.
			popUpCount = PlayerPrefs.GetInt("PopUpCount");
			if(popUpCount<5){
				GameStates.SetCurrent_State_TO (GAME_STATE.CELEBRATION_SCREEN);
				popUpCount++;
				PlayerPrefs.SetInt ("PopUpCount",popUpCount);
				PlayerPrefs.Save ();
				setGameStateAfter(GAME_STATE.MAIN_MENU, 5f);
			}else{
				GameStates.SetCurrent_State_TO (GAME_STATE.MAIN_MENU);
			}
			isTryToConnectServer = false;
		}
		
		// Creates the "senddata" key if it is absent and leaves any existing value alone.
		if(!PlayerPrefs.HasKey("senddata"))
			PlayerPrefs.SetString("senddata",string.Empty);
		
		StartCoroutine (InitializeFb (8));
	}

	/// <summary>
	/// Clears stopAllCoroutine so the new delay can apply its state. Every call starts its own
	/// coroutine, so several delayed changes can be pending at once.
	/// </summary>
	public void setGameStateAfter( GAME_STATE state ,float sec){
		stopAllCoroutine=false;
		StartCoroutine (StateDelay(state,sec));
	}

	IEnumerator InitializeFb(float t){
		
		yield return new WaitForSeconds(t);
	}
	/// <summary>
	/// After the wait, the group points table first gets its tournament parameters.
	/// Player-selection targets are mirrored into the in-game controller, and then the global state
	/// is switched.
	/// </summary>
	IEnumerator StateDelay(GAME_STATE state,float sec){
		
		yield return new WaitForSeconds(sec);
		
		if(state == GAME_STATE.GROUP_POINTS_TABLE) {
			setTournamentParameters();
		}
		if(InGamecontroller.SharedInstance!=null)
		{
			// If the current or target state is any batsman or bowler selection screen, both
			// selection flags are raised. The in-game controller is moved to ball select when
			// showPlayerSelectScreenAtStart is true, otherwise to bowler select. This is skipped
			// while a level is loading.
			if(GameStates.currentState == GAME_STATE.BATSMAN_SELECT_SCREEN || GameStates.currentState == GAME_STATE.BOWLER_SELECT_SCREEN || state == GAME_STATE.BATSMAN_SELECT_SCREEN || state == GAME_STATE.BOWLER_SELECT_SCREEN || state == GAME_STATE.START_BATSMAN_SELECT_SCREEN || GameStates.currentState == GAME_STATE.START_BATSMAN_SELECT_SCREEN)
			{
				selectBatsman = true;
				selectBowler = true;
				if(!Application.isLoadingLevel  && InGamecontroller.SharedInstance != null)
				{
					InGamecontroller.SharedInstance.setCurrentInGameStateTo(InGamecontroller.SharedInstance.showPlayerSelectScreenAtStart ? INGAME_STATES.BALL_SELECT_SCREEN : INGAME_STATES.BOWLER_SELECT_SCREEN);
				}
			}
		}
		// A pending change never replaces the GAME_DECISION screen, and it is dropped once
		// stopAllCoroutine has been set by GoTOMainMenu or an earlier MAIN_MENU delay.
		if (GameStates.currentState != GAME_STATE.GAME_DECISION && !stopAllCoroutine){
			GameStates.SetCurrent_State_TO(state);
		}
		
		// A delayed MAIN_MENU also loads the menu scene and stops all coroutines, including other
		// pending StateDelay calls.
		if(state == GAME_STATE.MAIN_MENU){
			stopAllCoroutine=true;
			Application.LoadLevel("MainMenu");
			StopAllCoroutines();
		}
	}

	/// <summary>
	/// Returns true only when the reachability verifier reports a verified connection. In that case
	/// it starts a sign-in if the user is not yet authenticated. In every other status it returns
	/// false, sets isGPGSActive and queues the connectivity popup.
	/// </summary>
	public bool LoginGooglePlay(){
		bool ret = false;
		// The verifier is looked up once and then cached in internetcheck.
		if(internetcheck == null)
		{
			internetcheck = FindObjectOfType<InternetReachabilityVerifier>();
		}
		if (internetcheck.status == InternetReachabilityVerifier.Status.NetVerified) {
			ret = true;
			
			if(!GameSocialAdapter.Instance.Authenicated){
				GameSocialAdapter.Instance.Login(false, false);
			}
		} else if (internetcheck.status == InternetReachabilityVerifier.Status.Offline || internetcheck.status == InternetReachabilityVerifier.Status.PendingVerification) {
			isGPGSActive = true;
			_currentPopUp=POP_TYPE.INTERNETCONNECTIVITYISSUE;
		}
		else {
			isGPGSActive = true;
			_currentPopUp=POP_TYPE.INTERNETCONNECTIVITYISSUE;
		}
		return ret;
	}
	
	/// <summary>
	/// Time scale is restored to 1 first, so a paused game does not stay frozen in the menu.
	/// </summary>
	public void GoTOMainMenu()
	{
		setTimeScale (1f);
		isPop = false;
		// Tournament games are saved through W_SaveData and all others through SaveData. Both set
		// the save-data popup flag first. Any exception thrown while saving is caught, so the
		// return to the menu still happens.
		try {
			if (isPlayingWeekly_Tournament || isPlayingIPL) {
				PlayerPrefs.SetInt(DataPrefix + "isShowGameSaveDataPopup", 1);
				W_SaveData ();
			} else {
				PlayerPrefs.SetInt(DataPrefix + "isShowGameSaveDataPopup", 1);
				this.SaveData ();
			}
		} catch {
		}


		gui.isBackKeyPressed = false;
		// Setting the flag and stopping coroutines before the state change means no pending
		// StateDelay can switch the screen away from the main menu.
		stopAllCoroutine = true;
		StopAllCoroutines ();
		GameStates.SetCurrent_State_TO(GAME_STATE.MAIN_MENU);
		
		// The leftover image display clone is destroyed before the menu scene loads.
		if(GameObject.Find("ImageDisplay(Clone)")!=null) {
			Destroy(GameObject.Find("ImageDisplay(Clone)"));
		}
		Application.LoadLevel("MainMenu");
	}
	
	public void BackToLeader() {
		GameStates.SetCurrent_State_TO (GAME_STATE.T20_LEADERBOARD);
	}
	
	/// <summary>
	/// Draws the confirmation on a 960 by 640 layout at depth -10, so it renders in front of other
	/// GUI drawn at a higher depth. isPop stays true while the popup is open.
	/// </summary>
	public void GoTO_Main_Menu_Popup () {
		isPop = true;
		GUI.enabled = true;
		GUI.depth = -10;
		gui.DrawTexture (0, 0, 960, 640, IMAGE_TYPE.TEX_QUIT_GAME_BG);
		gui.Label ((960 - 390) / 2, 140, 390, 280, "DO YOU WANT TO RETURN \nTO\nMAIN MENU?", 24, Color.white, TextAnchor.MiddleCenter);
		if (gui.Button (420, 345, 152, 68, IMAGE_TYPE.BTN_YES_NORMAL, IMAGE_TYPE.BTN_YES_NORMAL, false)) {
			GoTOMainMenu ();
		}
		// A second press of the back key closes the popup the same way the No button does, and the
		// back-key count is reset.
		if (gui.Button (420, 415, 152, 68, IMAGE_TYPE.BTN_NO_NORMAL, IMAGE_TYPE.BTN_NO_ACTIVE, false) || gui.backKeycount >= 2) {
			setTimeScale(1f);
			gui.isBackKeyPressed = false;
			gui.backKeycount = 0;
			// This popup is the PAUSE_TO_MAIN_MENU screen itself, so closing it returns to the
			// screen that opened it (the pause menu or a Premier League result screen).
			GameStates.SetCurrent_State_TO(GameStates.previousState);
			isPop = false;
		}
	}
	
	/// <summary>
	/// Scrolls the six lists back to the top. Only the vertical offsets are reset; the horizontal
	/// ones keep their value.
	/// </summary>
	void SetScroll_Position()
	{
		scrollPosition.y = 0;
		scrollPosition_Player.y = 0;
		
		scrollPosition_PlayerAfterOut.y = 0;
		
		scrollPosition_PlayerBowling.y = 0;
		
		scrollPosition_PlayerScoreCard.y = 0;
		
		scrollPosition_PlayerScoreCardBowling.y = 0;
	}
	
	public void setGameData() {
		// Runs once per install, because "checkForLeaderBoard" is set afterwards. It logs the user
		// out and clears the stored login result.
		if (PlayerPrefs.GetInt ("checkForLeaderBoard") == 0) {
			settingsLogOut();
			PlayerPrefs.SetString ("isSucessfulLogin", string.Empty);
			PlayerPrefs.SetInt ("checkForLeaderBoard", 1);
		}

		// Seeds first-run defaults: 4000 starting coins, no power-ups, only the first bat unlocked
		// and the tournament inactive. "FirstTime" is then set so later launches keep their saved
		// values.
		if (PlayerPrefs.GetInt ("FirstTime") == 0) {
			GroupATeamTime = "24";
			GroupBTeamTime = "24";
			PlayerPrefs.SetString("WeeklyTournamentNo","1");
			PlayerPrefs.SetInt ("Initial_coin", 4000);
			PlayerPrefs.SetInt ("Total_PowerUp", 0);
			PlayerPrefs.SetString("previousDayRegisteredTeam","no");
			Total_level = 1;
			PlayerPrefs.SetString ("Bat0", "true");
			PlayerPrefs.SetString ("Bat1", "false");
			PlayerPrefs.SetString ("Bat2", "false");
			PlayerPrefs.SetInt ("FirstTime", 1);
			PlayerPrefs.SetInt ("LiveScoreON", 0);
			PlayerPrefs.SetInt ("QCoinsAdded", 0);
			PlayerPrefs.SetInt ("TCoinsAdded", 0);
			PlayerPrefs.SetInt ("HCoinsAdded", 0);
			PlayerPrefs.SetString("WeeklyTournamentStatus","DeActive");
			PlayerPrefs.SetInt("CoinToWinnerSupporter",500);
		}
		// These in-memory defaults are set on every call, whatever is saved.
		BowlerIndex = 0;
		BatsManIndex = 2;
		selectOpener = true;
		myBlueColor = new Color (0.4200f, 0.9058f, 0.9176f);
		myOrangeColor = new Color (0.9600f,0.5100f,0.1490f);
		myYellowColor = new Color (0.85882354f, 0.7294118f, 0.2f);
		myGrayColor = new Color (0.5294118f, 0.53333336f, 0.56078434f);
		TEAMS.Add ("DD");
		TEAMS.Add ("GL");
		TEAMS.Add ("KXIP");
		TEAMS.Add ("KKR");
		TEAMS.Add ("MI");
		TEAMS.Add ("RPS");
		TEAMS.Add ("RCB");
		TEAMS.Add ("SH");
		
		// Each team's entry is one '#'-separated string of eleven player names. Callers must split
		// it on '#'.
		Team.Add("DD","Q.deKock#R.Pant#K.Nair#S.Samson#C.Morris#C.Brathwaite#J.Yadav#K.Rabada#S.Nadeem#A.Mishra# Z.Khan©");
		
		Team.Add("GL","A.Finch#B.McCullum#S.Raina©#D.Karthik#J.Faulkner#R.Jadega#D.Bravo#P.Sangwan#P.Kumar#S.Jakati#D.Kulkarni");
		
		Team.Add("KXIP","M.Vijay#S.Marsh#W.Saha#G.MannSingh#D.Miller#G.Maxwell©#A.Patel#KC.Cariappa#S.Sharma#M.Sharma#M.Henry");
		
		Team.Add("KKR","G.Gambhir©#R.Uthappa#C.Lynn#M.Pandey#Y.Pathan#S.Yadav#S.AlHasan#S.Narine#P.Chawla#U.Yadav#T.Boult");
		
		Team.Add("MI","R.Sharma©#L.Simmons#N.Rana#K.Pandya#J.Buttler#K.Pollard#H.Pandya#H.Singh#V.Kumar#L.Malinga#J.Bumrah");
		
		Team.Add("RPS","A.Rahane#M.Agarwal#F.duPlessis#S.Smith©#MS.Dhoni#M.Tiwary#B.Stokes#R.Ashwin#A.Zampa#D.Chahar#A.Dinda");
		
		Team.Add("RCB","V.Kohli©#C.Gayle#L.Rahul#AB.deVilliers#S.Watson#S.Baby#S.Binny#P.Negi#T.Mills#Y.Chahal#S.Aravind");
		
		Team.Add("SH","D.Warner©#S.Dhawan#M.Henriques#Y.Singh#D.Hooda#B.Cutting#N.Ojha#P.Tambe#B.Kumar#A.Nehra#M.Rahman ");
		
		// The first four teams form group A and the other four form group B. Each team's fixtures
		// list only opponents from its own group.
		Group_A.Add ("DD");
		Group_A.Add ("GL");
		Group_A.Add ("KXIP");
		Group_A.Add ("KKR");
		Group_B.Add ("MI");
		Group_B.Add ("RPS");
		Group_B.Add ("RCB");
		Group_B.Add ("SH");
		// Like the player lists, each batting, run-rate, bowling-arm and bowling-style string has
		// eleven '#'-separated entries per team. "No" is one of the values in the bowling-style
		// strings, alongside Spin, Medium and Fast.
		BatsMan_Type.Add ("DD", "LH#LH#RH#RH#RH#RH#RH#LH#RH#RH#RH");
		
		BatsMan_Type.Add ("GL", "RH#RH#LH#RH#RH#LH#RH#RH#RH#LH#RH");
		
		BatsMan_Type.Add ("KXIP", "RH#LH#RH#RH#LH#RH#LH#RH#RH#RH#RH");
		
		BatsMan_Type.Add ("KKR", "LH#RH#RH#RH#RH#RH#LH#LH#LH#RH#RH");
		
		BatsMan_Type.Add ("MI", "RH#RH#LH#LH#RH#RH#RH#RH#RH#RH#RH");
		
		BatsMan_Type.Add ("RPS", "RH#RH#RH#RH#RH#RH#LH#RH#RH#RH#RH");
		
		BatsMan_Type.Add ("RCB", "RH#LH#RH#RH#RH#LH#RH#LH#RH#RH#LH");
		
		BatsMan_Type.Add ("SH", "LH#LH#RH#LH#RH#RH#RH#RH#RH#RH#LH");
		Run_Rate.Add ("DD", "33.62#26.30#22.81#25.11 #40.71#13.65#17.57#5.33#8.77#13.24#8.90");
		
		Run_Rate.Add ("GL", "35.11#35.67#33.14#23.95#21.33#20.96#25.12#10.31#12.07#10.20#12.90");
		
		Run_Rate.Add ("KXIP", "25.52#40.02#25.09#20.59#34.97#24.09#18.63#19.00#16.00#8.22#13.77");
		
		Run_Rate.Add ("KKR", "28.66#29.41#35.66#25.71#25.71#28.09#22.26#20.61#12.10#15.30#4.28");
		
		Run_Rate.Add ("MI", "33.38#30.63#30.80#31.07#28.00#30.81#23.81#15.43#14.12#6.72#8.75");
		
		Run_Rate.Add ("RPS", "31.02#24.82#27.62#28.82#37.69#30.36#22.71#13.94#5.20#5.50#4.56");
		
		Run_Rate.Add ("RCB", "41.22#40.72#32.43#33.61#29.34#20.48#19.92#18.80#4.42#6.20#16.50");
		
		Run_Rate.Add ("SH", "34.77#30.66#25.29#26.16#19.00#21.56#21.05#9.50#9.39#5.30#2.25");
		
		Bowler_Type.Add ("DD", "Right-Hand#Right-Hand#Right-Hand#Right-Hand#Right-Hand#Right-Hand#Right-Hand#Right-Hand#Left-Hand#Right-Hand#Left-Hand");
		
		Bowler_Type.Add ("GL", "Left-Hand#Right-Hand#Right-Hand#Right-Hand#Left-Hand#Left-Hand#Right-Hand#Left-Hand#Right-Hand#Left-Hand#Right-Hand");
		
		Bowler_Type.Add ("KXIP", "Right-Hand#Left-Hand#Right-Hand#Right-Hand#Right-Hand#Right-Hand#Left-Hand#Right-Hand#Right-Hand#Right-Hand#Right-Hand");
		
		Bowler_Type.Add ("KKR", "Right-Hand#Right-Hand#Right-Hand#Right-Hand#Right-Hand#Right-Hand#Left-Hand#Right-Hand#Right-Hand#Right-Hand#Left-Hand");
		
		Bowler_Type.Add ("MI", "Right-Hand#Right-Hand#Right-Hand#Left-Hand#Right-Hand#Right-Hand#Right-Hand#Right-Hand#Right-Hand#Right-Hand#Right-Hand");
		
		Bowler_Type.Add ("RPS", "Right-Hand#Right-Hand#Right-Hand#Right-Hand#Right-Hand#Right-Hand#Right-Hand#Right-Hand#Right-Hand#Right-Hand#Right-Hand");
		
		Bowler_Type.Add ("RCB", "Right-Hand#Right-Hand#Right-Hand#Right-Hand#Right-Hand#Right-Hand#Right-Hand#Left-Hand#Left-Hand#Right-Hand#Left-Hand");
		
		Bowler_Type.Add ("SH", "Right-Hand#Right-Hand#Right-Hand#Left-Hand#Right-Hand#Right-Hand#Right-Hand#Right-Hand#Right-Hand#Left-Hand#Left-Hand");
		
		Bowler_Bowling_Type.Add ("DD", "No#No#Spin#No#Fast#Medium#Spin#Fast#Spin#Spin#Medium");
		
		Bowler_Bowling_Type.Add ("GL", "Spin#No#Spin#No#Medium#Spin#Medium#Medium#Medium#Spin#Fast");
		
		Bowler_Bowling_Type.Add ("KXIP", "Spin#Spin#No#Spin#No#Spin#Spin#Spin#Medium#Medium#Fast");
		
		Bowler_Bowling_Type.Add ("KKR", "No#No#Spin#No#Spin#Spin#Spin#Spin#Spin#Fast#Fast");
		
		Bowler_Bowling_Type.Add ("MI", "Spin#Medium#Spin#Spin#No#Medium#Medium#Spin#Medium#Fast#Fast");
		
		Bowler_Bowling_Type.Add ("RPS", "No#No#Spin#Spin#Medium#Spin#Fast#Spin#Spin#Medium#Medium");
		
		Bowler_Bowling_Type.Add ("RCB", "Medium#Spin#No#Medium#Medium#Spin#Medium#Spin#Fast#Spin#Medium");
		
		Bowler_Bowling_Type.Add ("SH", "Spin#Spin#Medium#Spin#Spin#Fast#No#Spin#Medium#Medium#Medium");
		
		// The ground index is reset to the first ground on every call.
		PlayerPrefs.SetInt ("GroundIndex", 0);
		
		GROUND.Add ("BRIT OVAL");
		GROUND.Add ("EDGBASTON");
		GROUND.Add ("SWALEC");
		// Each fixture string has six '#'-separated entries: three opponent codes followed by
		// three ground names from GROUND. For example, for DD the entries are GL, KKR and KXIP,
		// then SWALEC, BRIT OVAL and EDGBASTON.
		Matches.Add ("DD", "GL#KKR#KXIP#SWALEC#BRIT OVAL#EDGBASTON");
		
		Matches.Add ("GL", "KKR#DD#KXIP#BRIT OVAL#EDGBASTON#EDGBASTON");
		
		Matches.Add ("KXIP", "DD#KKR#GL#SWALEC#EDGBASTON#SWALEC");
		
		Matches.Add ("KKR", "GL#KXIP#DD#BRIT OVAL#BRIT OVAL#SWALEC");
		
		Matches.Add ("MI", "SH#RPS#RCB#EDGBASTON#EDGBASTON#BRIT OVAL");
		
		Matches.Add ("RPS", "MI#RCB#SH#EDGBASTON#BRIT OVAL#SWALEC");
		
		Matches.Add ("RCB", "RPS#SH#MI#SWALEC#EDGBASTON#SWALEC");
		
		Matches.Add ("SH", "RCB#RPS#MI#SWALEC#BRIT OVAL#BRIT OVAL");
		
		// Only in the editor, with ResetDataBase set, every saved preference is wiped. Defaults
		// are then rewritten: achievements, challenges and store items are locked, except the
		// first quick challenge and first sub-challenge. The group table is reset and saved.
		if (ResetDataBase && Application.isEditor)
		{
			PlayerPrefs.DeleteAll ();
			PlayerPrefs.SetInt ("SPRING BAT", 0);
			PlayerPrefs.SetInt ("VAMPIRE BATSMAN" , 0);
			PlayerPrefs.SetInt ("BAT MAD UMPIRE", 0);
			PlayerPrefs.SetInt ("FIRE BALL", 0);
			PlayerPrefs.SetInt ("SPEED BALL" ,0);
			PlayerPrefs.SetInt ("BALL MAD UMPIRE", 0);
			
			PlayerPrefs.SetInt ("TournamentplayerTeamIndex",0);
			PlayerPrefs.SetInt ("ShowTournamentTeamSelectScreen", 0);
			PlayerPrefs.SetInt("playerTournamentRoundIndex",0);
			PlayerPrefs.SetInt("playerTournamentWinCount",0);
			for(int i = 0;i<AchievementIcons.Length;i++) {
				PlayerPrefs.SetInt(AchievementIcons[i],0);
			}
			for(int i = 1;i<QuickChallengeIconsDetail_Prefs.Length;i++) {
				PlayerPrefs.SetInt(QuickChallengeIconsDetail_Prefs[i],0);
			}
			PlayerPrefs.SetInt(QuickChallengeIconsDetail_Prefs[0], 1);
			for(int i = 1;i<SubChallengeOneIcons.Length;i++) {
				PlayerPrefs.SetInt(SubChallengeOneIcons[i],0);
			}
			PlayerPrefs.SetInt(SubChallengeOneIcons[0], 1);
			for(int i = 1;i<SubChallengeTwoIcons.Length;i++) {
				PlayerPrefs.SetInt(SubChallengeTwoIcons[i],0);
			}
			for(int i = 0;i<StoreProducts.Length;i++) {
				PlayerPrefs.SetInt(StoreProducts[i],0);
			}
			PlayerPrefs.SetInt("TotalCoinsEarned",0);
			ResetGroupsPointTable();
			saveGroupTable();
			PlayerPrefs.SetInt ("showBowlingTutorial", 0);
			PlayerPrefs.SetInt ("showBattingtutorial",0);
			PlayerPrefs.SetInt ("showFunModeTutorial", 0);
			PlayerPrefs.SetInt("no_oldMatchRuns",0);
			PlayerPrefs.SetInt ("no_oldFunBallPlayed", 0);
			PlayerPrefs.SetInt ("cameraCount", 0);
			PlayerPrefs.SetInt ("controlCount", 1);
			PlayerPrefs.SetInt ("LiveScoreON", 0);
			PlayerPrefs.SetInt ("FirstTime", 0);
			PlayerPrefs.SetInt ("Initial_coin", 4000);
			PlayerPrefs.SetInt ("PowerUp", 0);
			PlayerPrefs.SetInt ("Total_Runs", 0);
			PlayerPrefs.SetInt ("Match_Runs", 0);
			PlayerPrefs.SetInt ("FirstTimeSplash", 0);
			PlayerPrefs.SetInt ("FirstTimeHITMode", 0);
			Total_level = 1;
			PlayerPrefs.SetString ("Bat0", "true");
			PlayerPrefs.SetString ("Bat1", "false");
			PlayerPrefs.SetString ("Bat2", "false");
			PlayerPrefs.SetInt ("WTotal_PowerUp", 0);
		}
		// From here the saved values are loaded into fields. This happens after any editor reset,
		// so the fields reflect the reset.
		getGroupTableData();
		TournamentplayerTeamIndex = PlayerPrefs.GetInt("TournamentplayerTeamIndex");
		playerTournamentRoundIndex = PlayerPrefs.GetInt("playerTournamentRoundIndex");
		// A missing or zero "isPlayerInGroupA" value means the player is in group A; any other
		// value means group B.
		if (PlayerPrefs.GetInt ("isPlayerInGroupA") == 0) {
			isPlayerInGroupA = true;
		} else {
			isPlayerInGroupA = false;
		}
		playerTournamentWinCount = PlayerPrefs.GetInt("playerTournamentWinCount");
		TotalCoinsEarned = PlayerPrefs.GetInt("TotalCoinsEarned");
		battingScreenCount = 1;
		bowlingScreenCount = 6;
		// A missing control setting defaults to 1 before it is read below.
		if (!PlayerPrefs.HasKey ("controlCount")) {

			PlayerPrefs.SetInt ("controlCount", 1);
		}
		// A stored camera value of 0 or below is raised to 1. The field holds the stored value
		// minus one. For example, stored 1 gives 0, which is the non-back view, and stored 2 gives
		// 1, which is the back view.
		if (PlayerPrefs.GetInt("cameraCount") <= 0) {
			PlayerPrefs.SetInt ("cameraCount", 1);
		}
		cameraCount = PlayerPrefs.GetInt("cameraCount")-1;
		
		if(cameraCount == 0)
			isBackview = false;
		else
			isBackview = true;
		
		controlCount=PlayerPrefs.GetInt("controlCount");
		
		// Sound and commentary counts are the inverse of the stored flags. A stored 0, or a
		// missing key, gives a count of 1, and any other value gives 0.
		soundCount=(PlayerPrefs.GetInt ("soundON") == 0) ? 1 : 0;
		commentraryCount = (PlayerPrefs.GetInt ("commentaryON") == 0) ? 1 : 0;
		
		// The coin total is read from "Initial_coin", which the purchase and reward code must keep
		// up to date.
		Total_Coins = PlayerPrefs.GetInt ("Initial_coin");
		Total_PowerUp = PlayerPrefs.GetInt ("Total_PowerUp");
		Total_Runs = PlayerPrefs.GetInt ("Total_Runs");
		Match_Runs = PlayerPrefs.GetInt ("Match_Runs");
		Bat0 = PlayerPrefs.GetString ("Bat0");
		Bat1 = PlayerPrefs.GetString ("Bat1");
		Bat2 = PlayerPrefs.GetString ("Bat2");
		Weekly_Total_PowerUp = PlayerPrefs.GetInt ("WTotal_PowerUp");
		Weekly_Tournament_TotalRuns = PlayerPrefs.GetInt ("Weekly_Tournament_TotalRuns");
		// Writing back the value just read creates the key with 0 if it was missing.
		QuickChallengeIconsDetail_2 = PlayerPrefs.GetInt (QuickChallengeIconsDetail_Prefs [1]);
		PlayerPrefs.SetInt (QuickChallengeIconsDetail_Prefs [1], QuickChallengeIconsDetail_2);
	}
}
