/*
 * Draws the immediate-mode GUI screens for the side game modes and handles their button presses,
 * touch scrolling and banner animations on every GUI pass, all on the shared GameManager state.
 * Button handlers mostly reset mode flags, write PlayerPrefs keys built from DataPrefix, and then
 * pass control on through GameStates.SetCurrent_State_TO or a scene load. The two IPL2017 match
 * starters persist playerTeamIndex, opponentTeamIndex, OverIndex and DifficultyIndex, so those
 * must already be chosen when they run. The banner-slide methods all step the same PlateOffset,
 * reverse and StartTime fields, and each differs only in which flag ends the animation.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public partial class GameManager : MonoBehaviour
{
	/// <summary>
	/// Runs on every GUI pass; each gui.Button call both draws its button and reports a click, so
	/// the branches below run only on the pass where that button is pressed.
	/// </summary>
	public void Hit_N_Score_Sub_Menu ()
	{
		gui.DrawTexture (0, 0, 960, 640, IMAGE_TYPE.TEX_COMMON_BG);
		// The panel size is given as fractions of the 960x640 layout: 960*0.809 truncates to 776
		// and 640*0.641 truncates to 410.
		gui.DrawTexture (94, 98,  (int)(960*0.809f), (int)(640*0.641f), IMAGE_TYPE.TEX_FUNNEARN_BG);	
		
		//HIT N SCORE
		if (gui.Button (525, 213, 237, 206, IMAGE_TYPE.BTN_HITNSCORE_NORMAL, 
							IMAGE_TYPE.BTN_HITNSCORE_ACTIVE, false)) {
			
			AdmobAdapter.Instance.DestroyMainMenu();
			AdmobAdapter.Instance.ShowInterstitialAtHitAndScore();
			// The counter only cycles 0, 1, 0: the second press brings it to 2, which is reset at
			// once, so the value tells whether an odd number of presses has been made.
			hitNScoreButtonPresses++;
			if(hitNScoreButtonPresses>=2)
			{
				hitNScoreButtonPresses=0;
			}
			isVunglePlayedForFreeCoins = false;
			isAddsFree_Clicked = false;
			// DataPrefix picks the PlayerPrefs key set, so the lookups below read
			// "HisShowGameSaveDataPopup" and "HFistSaveData".
			DataPrefix = "H";
			isPlayingQuickChallenges = false;
			// Both keys must equal 1 to show the save-data popup; PlayerPrefs.GetInt returns 0 for
			// a missing key, so with no saved keys the mode starts directly.
			if(PlayerPrefs.GetInt(DataPrefix+"isShowGameSaveDataPopup")==1 && PlayerPrefs.GetInt(DataPrefix+"FistSaveData")==1)
			{
				GameStates.SetCurrent_State_TO(GAME_STATE.GAMEDATASAVE_POPUP);
			}
			else{
				isPlayingWeekly_Tournament = false;
				// The stored copy of the weekly flag is written as 1 or 0 to keep it in step with
				// the field.
				PlayerPrefs.SetInt("isPlayingWeekly_Tournament", isPlayingWeekly_Tournament ? 1 : 0);
				isPlayingTournament = false;
				isInsufficientBal2 = false;
				isPlayingIPL = false;
				isPlayingQuickChallenges = false;
				IngameFlag = false;
				isgatchGame = false;
				setFunModeParameters();
			}

			//Logging Analytics

			FlurryIntegration.SharedInstance.LogEventsFlurry(""+ANALYTICS_EVENTS.HIT_AND_SCORE);
		}

		//SPIN TO WIN
		if (gui.Button (200, 214, 217, 206, IMAGE_TYPE.BTN_SPINTOWIN_NORMAL, 
			IMAGE_TYPE.BTN_SPINTOWIN_ACTIVE, false)) {
			// Concatenating with an empty string turns the enum member into its name, which is the
			// event name sent.
			FlurryIntegration.SharedInstance.LogEventsFlurry(""+ANALYTICS_EVENTS.SPIN_TO_WIN);
			AdmobAdapter.Instance.ShowInterstitialAtSpinToWin();
			isVunglePlayedForFreeCoins = false;
			isAddsFree_Clicked = false;
			isPlayingQuickChallenges = false;
			GameStates.SetCurrent_State_TO (GAME_STATE.SPIN_TO_WIN);
		}
		
		//BACK BUTTON
		if (gui.Button (48, 542, 162, 83, IMAGE_TYPE.BTN_BACK_NORMAL, 
		                IMAGE_TYPE.BTN_BACK_ACTIVE, false) || gui.isBackKeyPressed)
		{
			// The back-key flag is cleared so the same press is not handled again on a later pass.
			AdmobAdapter.Instance.ShowInterstitialPlayAndEarnExit();
			AdmobAdapter.Instance.ShowMainMenu();
			gui.isBackKeyPressed = false;
			GameStates.SetCurrent_State_TO (GAME_STATE.MAIN_MENU);
		}	
		// The quick challenges open from here: OK leads to their team screen.
		Terms_Quick_Challenges ();
		
	}
	
	// IPL2017 PRIMARY OBJECTIVE ------------------------------------------------------------------//
	public void IPL2017ThreeOversMatch()
	{
		// Every DataPrefix-based key written below goes under the "IPL2017" prefix; the mode flags
		// are cleared first so no other mode stays active.
		DataPrefix = "IPL2017";
		isInsufficientBal2 = false;
		IngameFlag = false;
		isVunglePlayedForFreeCoins = false;
		isFunMode = false;
		isPlayingWeekly_Tournament = false;
		isgatchGame = false;
		isPlayingQuickChallenges = false;
		
		PlayerPrefs.SetInt ("isPlayingWeekly_Tournament", isPlayingWeekly_Tournament ? 1 : 0);
		
		isPlayingIPL = false;
		GameStates.SetCurrent_State_TO (GAME_STATE.IPL2017_PRIMARY_OBJECTIVE_MATCH_INFO);
		Debug.Log("Continue2");
		PlayerPrefs.SetInt (DataPrefix + "playerTeamIndex", playerTeamIndex);
		PlayerPrefs.SetInt (DataPrefix + "opponentTeamIndex", opponentTeamIndex);
		
		// The analytics event is picked by its enum value, QUICK_MATCH_OVERS_3 plus OverIndex, so
		// the enum order must match the over options.
		FlurryIntegration.SharedInstance.LogEventsFlurry(""+(ANALYTICS_EVENTS.QUICK_MATCH_OVERS_3+OverIndex));
		
		GroundIndex = 0;
		
		PlayerTeam = GetTeamInfo (playerTeamIndex);
		OpponentTeam = GetTeamInfo (opponentTeamIndex);
		
		GameStates.SetCurrent_State_TO (GAME_STATE.OTHER_SELECTION);
		
		// BetIndex 0 through 4 logs the first bet event; any other value, negative ones included,
		// logs the second.
		if (BetIndex >= 0 && BetIndex <= 4) {
			FlurryIntegration.SharedInstance.LogEventsFlurry(""+ANALYTICS_EVENTS.QUICK_MATCH_BET_1);
		}
		
		else {
			FlurryIntegration.SharedInstance.LogEventsFlurry(""+ANALYTICS_EVENTS.QUICK_MATCH_BET_2);
		}

		Debug.Log("Continue3");
		PlayerPrefs.SetInt (DataPrefix + "GroundIndex", GroundIndex);
		// OverLimit comes from OversLimit while the saved over count comes from overs, both
		// indexed by OverIndex, so OverIndex must be in range for each array.
		OverLimit = OversLimit [OverIndex];
			
		PlayerPrefs.SetInt ("DifficultyIndex", DifficultyIndex);

		Debug.Log("Continue4");
		isPlayingTournament=false;

		// GameObject.Find returns null when no active object has this name, so this line needs an
		// active BatBowlSelection with at least one child in the scene.
		GameObject.Find ("BatBowlSelection").transform.GetChild (0).gameObject.SetActive (false);

		isShowPowerTip = true;
		
		
		PlayerPrefs.SetInt (DataPrefix + "GroundIndex", GroundIndex);
		PlayerPrefs.SetInt (DataPrefix + "TotalOversToPlay", overs [OverIndex]);
		OverLimit = OversLimit [OverIndex];
		PlayerPrefs.SetInt ("DifficultyIndex", DifficultyIndex);
		
		//Setting the Flags to run quick mtach as Batting and bowling
		PlayerPrefs.SetInt(DataPrefix+ "isBattingOnly", 0);
		PlayerPrefs.SetInt(DataPrefix+ "isBowlingOnly", 0);
		// Exactly one of the three mode keys is 1; this selects the combined batting-and-bowling
		// match.
		PlayerPrefs.SetInt(DataPrefix+ "isBattingBowling", 1);
		GameStates.SetCurrent_State_TO(GAME_STATE.INGAME);
		FlurryIntegration.SharedInstance.LogEventsFlurry(""+ANALYTICS_EVENTS.QUICK_PLAY_BATTINGBOWLING);
		
		// The main-menu ad is removed after the state is set to INGAME and before the InGame scene
		// is loaded.
		AdmobAdapter.Instance.DestroyMainMenu();
		LoadLevel ("InGame");
		
	}
	
	/// <summary>
	/// Unlike the three-over starter, this sets neither DataPrefix nor the mode flags, so it writes
	/// under whatever prefix is current; it also zeroes the four and six counters before the match.
	/// </summary>
	public void IPL2017OneOverMatch()
	{
		Debug.Log("IPL2017OneOverMatch");
		SharedInstance.totalNumberOfFour = 0;
		SharedInstance.totalNumberOfSix = 0;
		PlayerPrefs.SetInt (DataPrefix + "playerTeamIndex", playerTeamIndex);
		PlayerPrefs.SetInt (DataPrefix + "opponentTeamIndex", opponentTeamIndex);
		
		
		GroundIndex = 0;
		PlayerTeam = GetTeamInfo (playerTeamIndex);
		OpponentTeam = GetTeamInfo (opponentTeamIndex);
		
		GameStates.SetCurrent_State_TO (GAME_STATE.OTHER_SELECTION);
		
		
		
		GameObject.Find ("BatBowlSelection").transform.GetChild (0).gameObject.SetActive (true);
		
		PlayerPrefs.SetInt (DataPrefix + "GroundIndex", GroundIndex);
		Debug.Log(overs[OverIndex]+" "+OverIndex);
		OverLimit = OversLimit [OverIndex];
		
		PlayerPrefs.SetInt ("DifficultyIndex", DifficultyIndex);		
		
		GameStates.SetCurrent_State_TO (GAME_STATE.PLAY_MODE);
		
		isPlayingTournament=false;
		
		GameObject.Find ("BatBowlSelection").transform.GetChild (0).gameObject.SetActive (false);

		isShowPowerTip = true;
		
		
		PlayerPrefs.SetInt (DataPrefix + "GroundIndex", GroundIndex);
		PlayerPrefs.SetInt (DataPrefix + "TotalOversToPlay", overs [OverIndex]);
		
		OverLimit = OversLimit [OverIndex];
		// The OversLimit value is replaced by 1, so TotalOversToPlay is saved as 1 and overwrites
		// the overs[OverIndex] value written just above.
		OverLimit=1;
		
		PlayerPrefs.SetInt (DataPrefix + "TotalOversToPlay", OverLimit);
		PlayerPrefs.SetInt ("DifficultyIndex", DifficultyIndex);		
		
		
		
		//Setting the Flags to run quick mtach as Batting 
		PlayerPrefs.SetInt(DataPrefix+ "isBattingOnly", 1);
		PlayerPrefs.SetInt(DataPrefix+ "isBowlingOnly", 0);
		PlayerPrefs.SetInt(DataPrefix+ "isBattingBowling", 0);
		// This is a batting-only match with the player batting: isBattingOnly and isPlayerBatting
		// are 1 and the other two mode keys are 0.
		PlayerPrefs.SetInt(DataPrefix+ "isPlayerBatting", 1);
		GameStates.SetCurrent_State_TO(GAME_STATE.INGAME);
		
		AdmobAdapter.Instance.DestroyMainMenu();
		LoadLevel ("InGame");
		
	}
	
	/// <summary>
	/// Sets isgatchGame on each pass, then draws one row per buttonList entry; DeductCoins,
	/// ballCount and rewardList are indexed by the same i, so each must be at least as long as
	/// buttonList.
	/// </summary>
	public void Spin_To_Win ()
	{
		isgatchGame = true;
		
		gui.DrawTexture (0, 0, 960, 640, IMAGE_TYPE.TEX_COMMON_BG);
		gui.DrawTexture (108, 108, 760, 434, IMAGE_TYPE.TEX_SPINTOWIN_BG);

		for (int i=0; i<buttonList.Length; i++) {
			toggleBtn = buttonList [i];		
			// Rows are 34 units apart starting at y 248: row 0 sits at 248 and row 2 at 316.
			gui.Label (282,34*i+248,100,25,""+DeductCoins[i],20,Color.white);
			gui.Label (449,34*i+248,100,25,""+ballCount[i],20,Color.white);
			gui.Label (567,34*i+248,250,25,"Runs x "+rewardList[i]+" Coins",20,Color.white);
			gui.DrawTexture (230,(34*i)+248,21,21,IMAGE_TYPE.TEX_SPINTOWIN_CHECKBOX_BG);
			
			// The toggle is drawn with no style and no text at the row's stored position, so the
			// checkbox and tick textures are all that shows; its return value replaces isSelected
			// on each pass.
			toggleBtn.isSelected = GUI.Toggle (toggleBtn.position, toggleBtn.isSelected, string.Empty, GUIStyle.none);
			if (toggleBtn.isSelected) {
				gui.DrawTexture (230,(34*i)+248,21,21,IMAGE_TYPE.TEX_SPINTOWIN_TICK_SIGN);
				// Int32.Parse throws if currentValue is not an integer string; the parsed count is
				// the ball total saved when Continue is pressed.
				purchasedBalls = Int32.Parse (toggleBtn.currentValue);
				currentIndex = i;
				
				// Each selected row clears every other row, so after the loop at most one option
				// stays ticked, and currentIndex names that row.
				resetOtherButtons (currentIndex);
				
			}
		}
		
		// Only the first six entries are checked, so buttonList must hold at least six rows;
		// Continue is enabled only while one of them is ticked.
		if (buttonList [0].isSelected || buttonList [1].isSelected || buttonList [2].isSelected || buttonList [3].isSelected || buttonList [4].isSelected || buttonList [5].isSelected) {
			isAllowContinue = true;
		}
		
		else {
			isAllowContinue = false;
		}
		if (gui.Button (93,542,162,83, IMAGE_TYPE.BTN_BACK_NORMAL, 
		                IMAGE_TYPE.BTN_BACK_ACTIVE, false) || gui.isBackKeyPressed)
		{
			gui.isBackKeyPressed = false;
			GameStates.SetCurrent_State_TO (GAME_STATE.HIT_N_SCORE_SUB_MENU);
		}
		
		// GUI.enabled greys out and blocks Continue while nothing is ticked; it is set back to
		// true after the button so the popup below stays usable.
		GUI.enabled = isAllowContinue;
		
		if (gui.Button (670,542,211,83, IMAGE_TYPE.BTN_CONTINUE_NORMAL, 
		                IMAGE_TYPE.BTN_CONTINUE_ACTIVE, false))
		{
			Debug.Log("Continue1");
			// The cost is the ticked row's DeductCoins entry. For example, 300 coins against a
			// cost of 250 leaves 50, which is saved as Initial_coin.
			if (Total_Coins >= DeductCoins [currentIndex]) {

				Total_Coins = Total_Coins - DeductCoins [currentIndex];
				PlayerPrefs.SetInt ("Initial_coin", Total_Coins);
				PlayerPrefs.SetInt ("totalBalls", purchasedBalls);
				
				// The state is cleared and isLoading raised before the mini-game scene is loaded.
				GameStates.SetCurrent_State_TO (GAME_STATE.NONE);
				isLoading = true;
				Application.LoadLevel ("MINI_GAME_GECHA");
				
			}
			
			else {
				// A failed balance check raises showPopupFlag, and the insufficient-coins popup is
				// then drawn on each pass below until something clears the flag.
				showPopupFlag=true;
			}
		}
		
		GUI.enabled = true;
		if (showPopupFlag) {
			PopUp_Insufficient_Coins_Quick_Challenges();	
		}
	}

	/// <summary>
	/// Clears isSelected on every entry except ignoreThisNumber; an index outside the array clears
	/// them all.
	/// </summary>
	private void resetOtherButtons (int ignoreThisNumber)
	{
		for (int i=0; i<buttonList.Length; i++) {
			if (i!=ignoreThisNumber) {
				buttonList [i].isSelected = false;
			}
		}
	}
	

	private void None ()
	{

	}
	/// <summary>
	/// The message is chosen by flag priority: isInsufficientBal1 first, then the weekly-tournament
	/// flag, and otherwise the default message.
	/// </summary>
	public void InsufficientBal_PopUp ()
	{
		gui.DrawTexture(0,0,960,640,IMAGE_TYPE.TEX_FACEBOOK_BG);
		gui.DrawTexture(75,170,807,352,IMAGE_TYPE.TEX_POP_UP_BG);
		if (isInsufficientBal1) {
			gui.Label (200, 278, 520, 60, "You Need To Have Mininum 500 Coins To Play Tournament ", 28, Color.white,TextAnchor.MiddleCenter);
		} else {
			if(isPlayingWeekly_Tournament)
			{	
				gui.Label (200, 278, 520, 60, "You Need To Have Mininum 5000 Coins To Play Weekly Tournament", 28, Color.white,TextAnchor.MiddleCenter);
			}
			else
				gui.Label (200, 278, 520, 60, "You Need To Have Mininum 50 Coins To Play Cricket Unlimited 2017 ", 28, Color.white,TextAnchor.MiddleCenter);
		}
		
		// Closing the popup returns to the main menu whichever message was shown.
		if (gui.Button (840, 174, 38, 37, IMAGE_TYPE.BTN_NORMAL_HITPLAY_CLOSE_SYMBOL, IMAGE_TYPE.BTN_ACTIVE_HITPLAY_CLOSE_SYMBOL,false)) {
			GameStates.SetCurrent_State_TO (GAME_STATE.MAIN_MENU);
			
		}	
	
		
	}
	
	/// <summary>
	/// Slides the banner in by 4 per call until PlateOffset passes PlateMovement, then records the
	/// time, holds for 3 seconds and slides back by 4 per call. With PlateMovement 20, six calls
	/// take the offset to 24 and the seventh sets reverse. On the way back it steps 24 down to 0
	/// and then to -4. The next call finds it at or below zero with isInsufficientBal still set, so
	/// it resets the offset and direction.
	/// </summary>
	public void moveBanner ()
	{
		if (PlateOffset <= PlateMovement && 
			!reverse) {
		PlateOffset += 4;
		} else if (!reverse) {
		reverse = true;
		StartTime = Time.time;
		}
		if (reverse && PlateOffset >= 0 && Time.time - StartTime >= 3.0f) {
		PlateOffset -= 4;
		} else if (reverse && PlateOffset <= 0 && isInsufficientBal) {
		isInsufficientBal = false;
		reverse = false;
		PlateOffset = 0;
		} 

		//goes to Initial position 

	}

	/// <summary>
	/// Same slide-in, three-second hold and slide-out as moveBanner, on the same shared fields, but
	/// it ends on isInsufficientBal1 and clears that flag.
	/// </summary>
	public void moveBanner1 ()
	{
		if (PlateOffset <= PlateMovement && 
			!reverse) {
		PlateOffset += 4;
		} else if (!reverse) {
		reverse = true;
		StartTime = Time.time;
		}
		if (reverse && PlateOffset >= 0 && Time.time - StartTime >= 3.0f) {
		PlateOffset -= 4;
		} else if (reverse && PlateOffset <= 0 && isInsufficientBal1) {
		isInsufficientBal1 = false;
		reverse = false;
		PlateOffset = 0;
		} 
		
	}

	/// <summary>
	/// Same banner cycle, ended by isInsufficientBal2.
	/// </summary>
	public void moveBannerForWeekly(){
		if (PlateOffset <= PlateMovement && 
			!reverse) {
		PlateOffset += 4;
		} else if (!reverse) {
		reverse = true;
		StartTime = Time.time;
		}
		if (reverse && PlateOffset >= 0 && Time.time - StartTime >= 3.0f) {
		PlateOffset -= 4;
		} else if (reverse && PlateOffset <= 0 && isInsufficientBal2) {
		isInsufficientBal2 = false;
		reverse = false;
		PlateOffset = 0;
		} 
	}

	/// <summary>
	/// Same banner cycle, ended by isNotAllowToPlay_IPL.
	/// </summary>
	public void moveBannerIPL()
	{
		if (PlateOffset <= PlateMovement && 
			!reverse) {
		PlateOffset += 4;
		} else if (!reverse) {
		reverse = true;
		StartTime = Time.time;
		}
		if (reverse && PlateOffset >= 0 && Time.time - StartTime >= 3.0f) {
		PlateOffset -= 4;
		} else if (reverse && PlateOffset <= 0 && isNotAllowToPlay_IPL) {
		isNotAllowToPlay_IPL = false;
		reverse = false;
		PlateOffset = 0;
		} 	
	}
	/// <summary>
	/// Only the slide-in half: PlateOffset rises by 4 per call until it passes PlateMovement, and
	/// this method never reverses it.
	/// </summary>
	public void moveBannerIPL_LiveScore()
	{
		if (PlateOffset <= PlateMovement && 
			!reverse) {
		PlateOffset += 4;
		} 
		
		
	}
	/// <summary>
	/// Rereads the coin, power-up and run totals from PlayerPrefs on every call, so the strip shows
	/// the latest saved values; missing keys show as 0.
	/// </summary>
	public void DrawPowerStrip ()
	{
			Total_Coins = PlayerPrefs.GetInt ("Initial_coin");
			Total_PowerUp= PlayerPrefs.GetInt ("Total_PowerUp");
			Total_Runs = PlayerPrefs.GetInt ("Total_Runs");
			Weekly_Total_PowerUp=PlayerPrefs.GetInt ("WTotal_PowerUp");
			Weekly_Tournament_TotalRuns= PlayerPrefs.GetInt ("Weekly_Tournament_TotalRuns");
			
			IPL_TotalRuns=PlayerPrefs.GetInt ("IPL_TotalRuns");
			IPL_Total_PowerUp=PlayerPrefs.GetInt ("IPLTotal_PowerUp");
			
			gui.DrawTexture (498,0,681,42,IMAGE_TYPE.TEX_STRIP_POWERUP);
			// In IPL play the strip shows the current match runs and the IPL power-ups; otherwise
			// the weekly-tournament flag chooses between the weekly totals and the regular totals.
			if (SharedInstance.isPlayingIPL) {
			gui.Label (554, 9, 200, 50, ""+ PlayerPrefs.GetInt ("IPLCurrentMatchRunsSET") , 20, Color.white);
				gui.Label (698, 9, 200, 50, ""+ IPL_Total_PowerUp , 20, Color.white);
			}
			else{
				gui.Label (554, 9, 200, 50, ""+ (isPlayingWeekly_Tournament?Weekly_Tournament_TotalRuns:Total_Runs) , 20, Color.white);
				gui.Label (698, 9, 200, 50, ""+ (isPlayingWeekly_Tournament?Weekly_Total_PowerUp:Total_PowerUp) , 20, Color.white);
			}
			gui.Label (695, -2, 250, 50, "" + Total_Coins, 20, Color.white, TextAnchor.MiddleCenter);
			// During quick challenges the level slot shows a fixed 10 instead of Total_level.
			gui.Label (931, 9, 250, 50, "" + (isPlayingQuickChallenges?10:Total_level), 20, Color.white);
	
	}

	/// <summary>
	/// Touch y is measured from the bottom of the screen, so 640 - y gives a position from the top
	/// of the 640-high layout. For example, with y 440, scroll 60, margins 20 and 0, and row height
	/// 40: 200 + 60 - 20 = 240, which gives row 6 before the cap at numRows.
	/// </summary>
	private int TouchToRowIndex_LiveScore_BallDetails (Vector2 touchPos)
	{
		// adjust touch position by the current scroll offset
		var adjustedTouchPos = 640 - touchPos.y;
		adjustedTouchPos += scrollPosition_LiveScore_BallDetails.y;
		
		// adjust touch location by margins
		adjustedTouchPos -= windowMargin_LiveScore_BallDetails.y;
		adjustedTouchPos -= listMargin_LiveScore_BallDetails.y;
		
		// do the math to figure out what row the user chose
		var tappedRowIndex = (int)(adjustedTouchPos / rowSize_LiveScore_BallDetails.y);
		
		// the user may have tapped below the last row
		// so, if the determined row is off the end of the list
		// merely set it to the end of the list
		tappedRowIndex = Mathf.Min (tappedRowIndex, numRows_LiveScore_BallDetails);
		
		return tappedRowIndex;
	}
	public void Competition_Details_Screen ()
	{	
		
		
		// The back-key flag is cleared on every pass, so the hardware back key does nothing here;
		// only the drawn Back button leaves the screen.
		gui.isBackKeyPressed = false;
		
		gui.DrawTexture (0, 0, 960, 640, IMAGE_TYPE.TEX_COMMON_BG);
		gui.DrawTexture (0, 42, 960, 516, IMAGE_TYPE.TEX_T20_COMPETITION_DETAILS_BG);
		
		GUI.enabled = isAcceptedTerms_T20;
		// The loader is switched off whenever a loading manager exists.
		if (IGameLoading._loadingManager != null)
			IGameLoading._loadingManager.SetLoader (false);

		// The state check comes first and short-circuits, so unless this screen was opened from
		// the main menu the OK button is neither drawn nor clickable. While it is drawn it stays
		// disabled until the terms are accepted.
		if (GameStates.previousState == GAME_STATE.MAIN_MENU && gui.Button (773, 542, 162, 79, IMAGE_TYPE.BTN_OK_NORMAL, IMAGE_TYPE.BTN_OK_ACTIVE, false)) {
			PlayerPrefs.SetString("Registered","no");
			
			// A player who has already played the current T20 goes to the leaderboard, with the
			// group wait started first; everyone else goes to the fixture screen.
			if (PlayerPrefs.GetString("isPlayedCurrentT20")=="yes") {
				isonce = false;
				StartCoroutine (WaitForT20_LeaderBoardLoad ());
				GameStates.SetCurrent_State_TO (GAME_STATE.T20_LEADERBOARD);
			}
			else{
				GameStates.SetCurrent_State_TO (GAME_STATE.T20_FIXTURE_SCREEN);	
			}
			
			//Logging Analytics
			FlurryIntegration.SharedInstance.LogEventsFlurry(""+ANALYTICS_EVENTS.COMPETITION_SCREEN);

		}
		
		if (GameStates.previousState == GAME_STATE.MAIN_MENU) {
			GUI.enabled = true;
		
			// Terms and condition button
			if ( gui.Button (120,500,313,23, IMAGE_TYPE.BTN_TERMS_NORMAL, 
				IMAGE_TYPE.BTN_TERMS_ACTIVE, false)) {
				Application.OpenURL("http://gamestudio.example/cricketunlimited_termsandconditions/");	
			}
			
			gui.DrawTexture (60,495,38,38,IMAGE_TYPE.TEX_T20_TEAM_SELECT_BOX);	
			if(isAcceptedTerms_T20)
			{
				gui.DrawTexture (65,501,26,25,IMAGE_TYPE.TEX_CHECKARROW);	
			}
			GUI.enabled = true;
			// An unstyled 50x50 button over the checkbox flips acceptance on each click.
			if (GUI.Button (new Rect (65,501,50,50), GUIContent.none, GUIStyle.none)) {
				isAcceptedTerms_T20 = !isAcceptedTerms_T20;
			}
			
		}	
		GUI.enabled = true;
		if (gui.Button (93,542,162,83, IMAGE_TYPE.BTN_BACK_NORMAL, 
		                IMAGE_TYPE.BTN_BACK_ACTIVE, false))
		{
			// Back returns to whichever state opened this screen.
			GameStates.SetCurrent_State_TO (GameStates.previousState);
		}
		
		
	}	
		/// <summary>
		/// Yields one frame at a time until groupTeams has an entry for SelectedGroup, then ends;
		/// it never ends if that key never appears.
		/// </summary>
		IEnumerator WaitForT20_LeaderBoardLoad ()
		{	
			

			
			
		while (!GameManager.groupTeams.ContainsKey(GameManager.SelectedGroup)) {
			yield return null;
			
		}
			

		}
	
	public void T20_Team_SelectionFlags ()
	{
		T20_Team_1 = false;
		T20_Team_2 = false;
		T20_Team_3 = false;
		T20_Team_4 = false;
	}
	
	/// <summary>
	/// Starts the same group wait that the competition screen's OK path uses.
	/// </summary>
	public void LoadLeaderBoard ()
	{
		StartCoroutine (WaitForT20_LeaderBoardLoad ());
		
	}
	
	/// <summary>
	/// Draws the panel, then scrolls the list when a single finger drags inside its area; with zero
	/// touches or more than one, the method returns after drawing.
	/// </summary>
	private void T20_LeaderBoard_5000Runs ()
	{
		gui.DrawTexture(70,255,823,309, IMAGE_TYPE.TEX_T20_LEADERBOARD_BG_5000_RUNS);
		gui.DrawTexture(545,385,164,164,IMAGE_TYPE.TEX_T20_LEADERBOARD_SILVER_COIN);
		gui.BeginGroup(73,390,262,270,string.Empty);
		Runs5000_Window(0);
		gui.EndGroup();

		touchZone_T20_5000Runs = new Rect (73, 390, 262, 170);

		if (Input.touchCount != 1)
			return;
		
		var touch = Input.touches [0];
		
		if (touch.phase == TouchPhase.Began)
			;
		
		else if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
			; 
		
		else if (touch.phase == TouchPhase.Moved && gui.Contains_POS (touchZone_T20_5000Runs)) {
			// The drag delta is scaled by 0.02*20, which is 0.4, so a 50-unit upward drag adds 20
			// to the scroll y.
			scrollPosition_T20_5000Runs.y += touch.deltaPosition.y*0.02f*20;
		} 

		else if (touch.phase == TouchPhase.Stationary) 
		{
		}
	}
	
	/// <summary>
	/// Same row lookup as the live-score list, using this panel's scroll, margin, row-size and
	/// row-count fields.
	/// </summary>
	private int TouchToRowIndex_T20_5000Runs(Vector2 touchPos) {
		// adjust touch position by the current scroll offset
		var adjustedTouchPos = 640 - touchPos.y;
		adjustedTouchPos += scrollPosition_T20_5000Runs.y;
		
		// adjust touch location by margins
		adjustedTouchPos -= windowMargin_T20_5000Runs.y;
		adjustedTouchPos -= listMargin_T20_5000Runs.y;

		// do the math to figure out what row the user chose
		var tappedRowIndex = (int)(adjustedTouchPos / rowSize_T20_5000Runs.y);
		
		// the user may have tapped below the last row
		// so, if the determined row is off the end of the list
		// merely set it to the end of the list
		tappedRowIndex = Mathf.Min(tappedRowIndex, numRows_T20_5000Runs);
		return tappedRowIndex;
	}
	
	
	private void Runs5000_Window (int windowID)
	{
		var windowRect = new Rect (0, 0, 277, 170);
		
		Rect tableRect = new Rect (0, 0, 80, 360);
		
		// setup the scroll view window with the scroll view interior
		scrollPosition_T20_5000Runs = GUI.BeginScrollView (windowRect, scrollPosition_T20_5000Runs, tableRect, false, false);

		GUI.EndScrollView ();
		
	}	
	
	private int TouchToRowIndex_T20_Hattrick(Vector2 touchPos) {
		// adjust touch position by the current scroll offset
		var adjustedTouchPos = 640 - touchPos.y;
		adjustedTouchPos += scrollPosition_T20_Hattrick.y;
		
		// adjust touch location by margins
		adjustedTouchPos -= windowMargin_T20_Hattrick.y;
		adjustedTouchPos -= listMargin_T20_Hattrick.y;
		// do the math to figure out what row the user chose
		var tappedRowIndex = (int)(adjustedTouchPos / rowSize_T20_Hattrick.y);
		
		// the user may have tapped below the last row
		// so, if the determined row is off the end of the list
		// merely set it to the end of the list
		tappedRowIndex = Mathf.Min(tappedRowIndex, numRows_T20_Hattrick);
		return tappedRowIndex;
	}
	
	private void T20_LeaderBoard_SeasonWinner ()
	{
		gui.DrawTexture(70,255,823,309, IMAGE_TYPE.TEX_T20_LEADERBOARD_BG_SEASON_WINNER);

		// When the current T20 is already marked played, the total is only the stored previous
		// runs; otherwise the current match runs are added. For example, 1200 previous runs plus
		// 80 current runs shows 1280.
		int totalRuns = PlayerPrefs.GetString("isPlayedCurrentT20")=="yes"?PlayerPrefs.GetInt ("UserPreviousIPlRuns"):(PlayerPrefs.GetInt ("UserPreviousIPlRuns")+PlayerPrefs.GetInt("IPLCurrentMatchRunsSET"));
			gui.Label (330,290,350,50,totalRuns.ToString (),16, Color.white);

			gui.Label (330,318,350,50,PlayerPrefs.GetInt ("IPLCurrentMatchRunsSET").ToString (),16, Color.white);

			
		gui.BeginGroup(73,390,312,270,string.Empty);
		Season_Winner_Window(0);
		gui.EndGroup();
		
		touchZone_T20_Season_Winner = new Rect(73, 390, 262, 170);

		if (Input.touchCount != 1)
			return;
		
		var touch = Input.touches [0];
		
		if (touch.phase == TouchPhase.Began)
			;
		
		else if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
			; 
		
		else if (touch.phase == TouchPhase.Moved && gui.Contains_POS (touchZone_T20_Season_Winner)) {
			// Same 0.4 drag scaling as the 5000-runs panel.
			scrollPosition_T20_Season_Winner.y += touch.deltaPosition.y*0.02f*20;
		} 
		
		else if (touch.phase == TouchPhase.Stationary) 
		{
		}
	}
	
	/// <summary>
	/// Same row lookup, using the season-winner scroll, margin, row-size and row-count fields.
	/// </summary>
	private int TouchToRowIndex_T20_Season_Winner(Vector2 touchPos) {
		// adjust touch position by the current scroll offset
		var adjustedTouchPos = 640 - touchPos.y;
		adjustedTouchPos += scrollPosition_T20_Season_Winner.y;
		
		// adjust touch location by margins
		adjustedTouchPos -= windowMargin_T20_Season_Winner.y;
		adjustedTouchPos -= listMargin_T20_Season_Winner.y;
		
		// do the math to figure out what row the user chose
		var tappedRowIndex = (int)(adjustedTouchPos / rowSize_T20_Season_Winner.y);
		
		// the user may have tapped below the last row
		// so, if the determined row is off the end of the list
		// merely set it to the end of the list
		tappedRowIndex = Mathf.Min(tappedRowIndex, numRows_T20_Season_Winner);
		return tappedRowIndex;
	}
	
	
	private void Season_Winner_Window (int windowID)
	{
		// The 360-high content inside a 170-high view leaves 190 units of vertical scroll.
		var windowRect = new Rect (0, 0, 327, 170);
		
		Rect tableRect = new Rect (0, 0, 310, 360);
		
		// setup the scroll view window with the scroll view interior
		scrollPosition_T20_Season_Winner = GUI.BeginScrollView (windowRect, scrollPosition_T20_Season_Winner, tableRect, false, false);
		
		GUI.EndScrollView ();
		
	}	
	
}
