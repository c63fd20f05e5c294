/*
 * Draws and handles the menu screens that set up a match: team, overs and bet choice, then ground,
 * then play mode, then the in-game HUD, plus the tournament continue pop-up, tournament team
 * choice and the tournament group table. Button presses change shared fields such as
 * playerTeamIndex, opponentTeamIndex, OverIndex, BetIndex and GroundIndex, and switch GameStates,
 * so each later screen reads what earlier ones chose. Choices are written to PlayerPrefs, mostly
 * under DataPrefix keys, only when Continue is pressed. The bet is shown as a preview until
 * Playmode's Continue stores it and calls BetDeduction to subtract it for real.
 */
using UnityEngine;

public partial class GameManager : MonoBehaviour
{
	/// <summary>
	/// Draws the select team screen.
	/// </summary>
	private void SelectTeam() {

		gui.DrawTexture(0f, 0f, 960, 640, IMAGE_TYPE.TEX_COMMON_BG);
		gui.DrawTexture(95, 0, 801, 582, IMAGE_TYPE.TEX_SELECT_TEAM_BG);
		
		//Draw Bets,Total Coin
		
		gui.DrawTexture(498f, 0f, 681f, 42f, IMAGE_TYPE.TEX_STRIP_POWERUP);
		gui.Label(554f, 9f,200f, 50f,"" + Total_Runs,20,Color.white);
		gui.Label(698f, 9f,200f, 50f,"" + SharedInstance.Total_PowerUp,20,Color.white);
		// Shows coins minus the currently selected bet as a preview, nothing is deducted here;
		// e.g. 1000 coins with a 200 bet shows 800.
		gui.Label(695f, -2f,250f, 50f,"" + (Total_Coins - bet_QuickMatch[BetIndex]),20,Color.white,TextAnchor.MiddleCenter); 
		gui.Label(931f, 9f,250f, 50f,"" + Total_level,20,Color.white);
		

		//Draw Selected Teams

		gui.BeginGroup(143, 168, 163, 20, "");
		// The 20 px tall group clips a 160 px strip of eight country names; shifting the strip up
		// by 20 per index shows only row playerTeamIndex, so indices 0..7 map to the eight rows.
		gui.DrawTexture(0, -20 * playerTeamIndex, 163, 160, IMAGE_TYPE.TEX_COUNTRY_NAME_CENTER_UPPERLEFT);
		gui.EndGroup();
		gui.BeginGroup(670, 168, 163, 20, "");
		gui.DrawTexture(0, -20 * opponentTeamIndex, 163, 160, IMAGE_TYPE.TEX_COUNTRY_NAME_CENTER_UPPERRIGHT);
		gui.EndGroup();

		gui.BeginGroup(198f, 266f, 186f, 21.75f, "");
		// Same clipping trick with 21.75 px rows: 8 × 21.75 = 174, the strip height.
		gui.DrawTexture(0, -21.75f*playerTeamIndex, 186, 174, IMAGE_TYPE.TEX_COUNTRY_NAME_CENTER);
		gui.EndGroup();
		
		//Arrows to change team

		if (gui.Button(111f, 237f, 90f, 90f, IMAGE_TYPE.BTN_BLACK_LEFTARROW_NORMAL, IMAGE_TYPE.BTN_BLACK_LEFTARROW_ACTIVE)) {
			// Steps left, skipping the opponent's team, and wraps to the highest index that is not
			// the opponent. E.g. player 1, opponent 0: 0 equals the opponent, so it becomes -1,
			// and the loop picks 7.
			playerTeamIndex--;
			if (playerTeamIndex == opponentTeamIndex) {
				playerTeamIndex--;
			}
			if (playerTeamIndex < 0) {
				for (int i = 7; i >= 0; i--) {
					if (i == opponentTeamIndex) {
						continue;
					}
					playerTeamIndex = i;
					break;
				}
			}
		}
		// Mirror of the left arrow. E.g. player 6, opponent 7: 7 equals the opponent, so it
		// becomes 8, which wraps to 0, the lowest index not held by the opponent.
		if (gui.Button(371f, 237f, 90f, 90f, IMAGE_TYPE.BTN_BLACK_RIGHTARROW_NORMAL, IMAGE_TYPE.BTN_BLACK_RIGHTARROW_ACTIVE)) {
			playerTeamIndex++;
			if (playerTeamIndex == opponentTeamIndex) {
				playerTeamIndex++;
			}
			if (playerTeamIndex > 7) {
				for (int i = 0; i <= 7; i++) {
					if (i == opponentTeamIndex) {
						continue;
					}
					playerTeamIndex = i;
					break;
				}
			}
		}

		gui.BeginGroup(592f, 266f, 186f, 21.75f, "");
		gui.DrawTexture(0, -21.75f*opponentTeamIndex, 186, 174, IMAGE_TYPE.TEX_COUNTRY_NAME_CENTER);
		gui.EndGroup();
		
		//opponentTeamIndex

		if (gui.Button(509f, 237f, 90f, 90f, IMAGE_TYPE.BTN_BLACK_LEFTARROW_NORMAL, IMAGE_TYPE.BTN_BLACK_LEFTARROW_ACTIVE)) {
			// Same stepping as the player arrows, with the roles swapped so the two teams never
			// share an index.
			opponentTeamIndex--;
			if (opponentTeamIndex == playerTeamIndex) {
				opponentTeamIndex--;
			}
			if (opponentTeamIndex < 0) {
				for (int i = 7; i >= 0; i--) {
					if (i == playerTeamIndex) {
						continue;
					}
					opponentTeamIndex = i;
					break;
				}
			}
		}
		if (gui.Button(771f, 237f, 90f, 90f, IMAGE_TYPE.BTN_BLACK_RIGHTARROW_NORMAL, IMAGE_TYPE.BTN_BLACK_RIGHTARROW_ACTIVE)) {
			opponentTeamIndex++;
			if (playerTeamIndex == opponentTeamIndex) {
				opponentTeamIndex++;
			}
			if (opponentTeamIndex > 7) {
				for (int i = 0; i <= 7; i++) {
					if (i == playerTeamIndex) {
						continue;
					}
					opponentTeamIndex = i;
					break;
				}
			}
		}

		
		//Match Overs
		
		gui.BeginGroup(416, 339, 123, 25, "");
		// The 125 px overs strip holds five 25 px rows; OverIndex picks the visible one.
		gui.DrawTexture(0, -25 * OverIndex, 123, 125, IMAGE_TYPE.TEX_OVERS);
		gui.EndGroup();
		if (gui.Button(311f, 309f, 90f, 90f, IMAGE_TYPE.BTN_BLACK_LEFTARROW_NORMAL, IMAGE_TYPE.BTN_BLACK_LEFTARROW_ACTIVE))
		{
			// Left arrow cycles 3 → 2 → 0 → 3: from 2 it lands on 1 and is pushed to 0, so index 1
			// is never kept.
			if (OverIndex == 0)
				OverIndex = 3;
			else
				OverIndex--;
			if (OverIndex == 1)
				OverIndex--;
		}
		if (gui.Button(571f, 309f, 90f, 90f, IMAGE_TYPE.BTN_BLACK_RIGHTARROW_NORMAL, IMAGE_TYPE.BTN_BLACK_RIGHTARROW_ACTIVE))
		{
			// Right arrow cycles 0 → 2 → 3 → 0, again stepping over index 1.
			if (OverIndex == 3)
				OverIndex = 0;
			else
				OverIndex++;
			if (OverIndex == 1)
				OverIndex++;
		}
		
		//Bet Amount
		gui.BeginGroup(435f, 425f, 80f, 22f, "");
		// 220 / 22 gives ten bet rows, indices 0..9.
		gui.DrawTexture(0, -22 * BetIndex, 80f, 220f, IMAGE_TYPE.TEX_BETAMOUNT);
		gui.EndGroup();

		// Limits of four or more digits start 20 px further left to stay roughly centred.
		if (BetLimit_QuickMatch[BetIndex] > 999)
		{
			gui.Label(445f, 500f,500f, 30f,"" + BetLimit_QuickMatch[BetIndex],29,Color.white);
		}
		else
		{
			gui.Label(465f, 500f,500f, 30f,"" + BetLimit_QuickMatch[BetIndex],29,Color.white);
		}
		

		//Bet Value
		if (gui.Button(584f, 396f, 73f, 73f, IMAGE_TYPE.BTN_BETPLUS_NORMAL, IMAGE_TYPE.BTN_BETPLUS_ACTIVE))
		{
			// Raises the bet only if a next bet exists and the player has at least that many
			// coins, so the shown preview never goes below zero on the way up.
			if ((BetIndex + 1 < bet_QuickMatch.Length) && (Total_Coins >= bet_QuickMatch[BetIndex + 1])) {
				if (BetIndex == 9)
					BetIndex = 0;
				else
					BetIndex++;
			}
		}
		if (gui.Button(305, 395, 73, 73, IMAGE_TYPE.BTN_BETMINUS_NORMAL, IMAGE_TYPE.BTN_BETMINUS_ACTIVE))
		{
			// Lowers the bet only while it is above 0, so the minus button stops at the first bet.
			if (BetIndex != 0) {
				if (BetIndex == 0)
					BetIndex = 9;
				else
					BetIndex--;
			}
		}
		
		//Back and Continue Buttons

		if (gui.Button(113f, 560f, 163f, 68f, IMAGE_TYPE.BTN_BACK_NORMAL, IMAGE_TYPE.BTN_BACK_ACTIVE)) {
			// Back drops the bet choice and clears the QuickMatchSelected flag before returning to
			// the main menu.
			BetIndex = 0;
			PlayerPrefs.SetInt("QuickMatchSelected", 0);
			GameStates.SetCurrent_State_TO(GAME_STATE.MAIN_MENU);
		}
		if (gui.Button(670f, 560f, 211f, 68f, IMAGE_TYPE.BTN_CONTINUE_NORMAL, IMAGE_TYPE.BTN_CONTINUE_ACTIVE)) {
			Debug.Log ("Continue2");

			PlayerPrefs.SetInt(DataPrefix+"playerTeamIndex", playerTeamIndex); //Save player selected team
			PlayerPrefs.SetInt(DataPrefix+"opponentTeamIndex", opponentTeamIndex); //Save player selected opponent team

			// The event is QUICK_MATCH_OVERS_3 + OverIndex, so the over events must sit at
			// consecutive enum values. Reordering ANALYTICS_EVENTS changes which event is logged.
			FlurryIntegration.SharedInstance.LogEventsFlurry("" + (ANALYTICS_EVENTS.QUICK_MATCH_OVERS_3 + OverIndex));

			// The ground choice restarts at the first ground each time this screen is left, and
			// the team info is built from the chosen indices for the next screens.
			GroundIndex = 0;
			PlayerTeam = GetTeamInfo(playerTeamIndex);
			OpponentTeam = GetTeamInfo(opponentTeamIndex);
			GameStates.SetCurrent_State_TO(GAME_STATE.OTHER_SELECTION);

			// Bet rows 0..4 are logged as the first bet event, all higher rows as the second.
			if (BetIndex >= 0 && BetIndex <= 4) {
				FlurryIntegration.SharedInstance.LogEventsFlurry ("" + ANALYTICS_EVENTS.QUICK_MATCH_BET_1);
			} else {
				FlurryIntegration.SharedInstance.LogEventsFlurry ("" + ANALYTICS_EVENTS.QUICK_MATCH_BET_2);
			}
		}   
	}

	/// <summary>
	/// Draws the Other Selections Game Mode screen.
	/// </summary>
	private void OtherSelectionGameMode() {

		gui.DrawTexture(0f, 0f, 960, 640, IMAGE_TYPE.TEX_COMMON_BG);
		gui.DrawTexture(139, 70, 358, 32, IMAGE_TYPE.TEX_GROUNDOPTIONS);
		gui.DrawTexture(107f, 131, 759, 386, IMAGE_TYPE.TEX_GROUNDOPTIONS_SCREEN);
		
		//Ground
		
		gui.DrawTexture(138.0f, 200.0f, 689.0f, 215.0f, IMAGE_TYPE.TEX_GROUNDOPTIONS_SCREEN_CHEPAUK_GROUND + GroundIndex);//Ground Image
		// Ground picture and name are chosen by adding GroundIndex to a base IMAGE_TYPE, so each
		// set of three ground textures must sit at consecutive enum values.
		gui.DrawTexture(333f,  440f, 284f, 30f, IMAGE_TYPE.TEX_GROUNDOPTIONS_SCREEN_CHEPAUK_GROUND_TEXT + GroundIndex);	//Ground image Name


		if (gui.Button(45.0f, 285.0f, 90.0f, 90.0f, IMAGE_TYPE.BTN_BLACK_LEFTARROW_NORMAL, IMAGE_TYPE.BTN_BLACK_LEFTARROW_ACTIVE))
		{
			// GroundIndex wraps within 0..2 in both directions.
			GroundIndex--;
				
			if (GroundIndex < 0) {
				GroundIndex = 2;
			}
		}
		if (gui.Button(835f, 285f, 90f, 90f, IMAGE_TYPE.BTN_BLACK_RIGHTARROW_NORMAL, IMAGE_TYPE.BTN_BLACK_RIGHTARROW_ACTIVE))
		{
			GroundIndex++;
			if (GroundIndex > 2)
				GroundIndex = 0;
		}
		
		//Draw Bets,Total Coin,powerups
		
		gui.DrawTexture(498, 0, 681, 42, IMAGE_TYPE.TEX_STRIP_POWERUP);
		gui.Label(554, 9,200, 50,"" + Total_Runs,20,Color.white);
		gui.Label(698, 9,200, 50,"" + SharedInstance.Total_PowerUp,20,Color.white);
		gui.Label(695, -2,250, 50,"" + (Total_Coins - bet_QuickMatch[BetIndex]),20,Color.white, TextAnchor.MiddleCenter);
		gui.Label(931, 9,250, 50,"" + Total_level,20,Color.white); 

		// Going back also resets the bet to the first row, so a bet picked earlier must be chosen
		// again.
		if (gui.Button(113f, 530f, 163f, 68f, IMAGE_TYPE.BTN_BACK_NORMAL, IMAGE_TYPE.BTN_BACK_ACTIVE)) {
			GameStates.SetCurrent_State_TO(GAME_STATE.SELECT_TEAM);
			BetIndex = 0;
		}

		if (gui.Button(670f, 530f, 211f, 68f, IMAGE_TYPE.BTN_CONTINUE_NORMAL, IMAGE_TYPE.BTN_CONTINUE_ACTIVE)) {
			Debug.Log ("Continue3");

			// Shows the 3D batting/bowling selector object whose children Playmode recolours;
			// Playmode hides it again on Back or Continue.
			GameObject.Find("BatBowlSelection").transform.GetChild(0).gameObject.SetActive(true);

			PlayerPrefs.SetInt(DataPrefix+"GroundIndex", GroundIndex);
			// Converts the overs row into the over limit; Playmode sets it again from the same
			// index.
			OverLimit = OversLimit[OverIndex];
			PlayerPrefs.SetInt("DifficultyIndex", DifficultyIndex);
			GameStates.SetCurrent_State_TO(GAME_STATE.PLAY_MODE);
		}
	}

	/// <summary>
	/// Substrates the bet.
	/// </summary>
	private void BetDeduction() {
		// Reads back the BetValue that Playmode stores just before calling this, so that write
		// must come first. The new total is also saved as Initial_coin.
		Total_Coins = Total_Coins - PlayerPrefs.GetInt(DataPrefix + "BetValue");
		PlayerPrefs.SetInt("Initial_coin", Total_Coins);
	}

	/// <summary>
	/// Wraps _Weekly_Tournament_TotalRuns; the setter stores every value it is given.
	/// </summary>
	public int Weekly_Tournament_TotalRuns
	{
		get { return _Weekly_Tournament_TotalRuns; }
		set
		{
			if (value > PlayerPrefs.GetInt("ToEarnRewardMoney"))
			{
			}
			_Weekly_Tournament_TotalRuns = value;
		}
	}
	/// <summary>
	/// Play Mode
	/// </summary>
	private void Playmode() {

		//Dots which should be selected - Batting/Bowling/Batting&Bowling

		gui.DrawTexture(460f, 590f, 10f, 10f, IMAGE_TYPE.TEX_HELP_DOTS_SPRITE);
		// Three grey dots at x 460, 475 and 490; one is overdrawn below as the highlight.
		gui.DrawTexture(475.0f, 590f, 10f, 10f, IMAGE_TYPE.TEX_HELP_DOTS_SPRITE);
		gui.DrawTexture(490.0f, 590f, 10f, 10f, IMAGE_TYPE.TEX_HELP_DOTS_SPRITE);


		// Each option lights one child of the selector white and dims the others: option 0 lights
		// child 1, option 1 child 0, option 2 child 2. If the option is outside 0..2, DotPos keeps
		// its last value.
		if (SwipeScrollableObjects.currentSelectedOption == 0) {
			DotPos = 460;
			GameObject.Find("BatBowlSelection").transform.GetChild(0).GetChild(1).GetComponent<Renderer>().material.color = Color.white;
		} else {
			GameObject.Find("BatBowlSelection").transform.GetChild(0).GetChild(1).GetComponent<Renderer>().material.color = new Color(0.4784f, 0.4352f, 0.4352f, 1.0f);
		}
		if (SwipeScrollableObjects.currentSelectedOption == 1) {
			DotPos = 475;
			GameObject.Find("BatBowlSelection").transform.GetChild(0).GetChild(0).GetComponent<Renderer>().material.color = Color.white;
		} else {
			GameObject.Find("BatBowlSelection").transform.GetChild(0).GetChild(0).GetComponent<Renderer>().material.color = new Color(0.4784f, 0.4352f, 0.4352f, 1.0f);
		}
		if (SwipeScrollableObjects.currentSelectedOption == 2) {
			DotPos = 490;
			GameObject.Find("BatBowlSelection").transform.GetChild(0).GetChild(2).GetComponent<Renderer>().material.color = Color.white;
		} else {
			GameObject.Find("BatBowlSelection").transform.GetChild(0).GetChild(2).GetComponent<Renderer>().material.color = new Color(0.4784f, 0.4352f, 0.4352f, 1.0f);
		}
		gui.DrawTexture(DotPos, 590.0f, 10.0f, 10.0f, IMAGE_TYPE.TEX_HELP_DOTS);

		gui.DrawTexture(139, 70, 302, 32, IMAGE_TYPE.TEX_GAMEOPTIONS);
		
		//Draw Bets,Total Coin,powerups
		
		gui.DrawTexture(498, 0, 681, 42, IMAGE_TYPE.TEX_STRIP_POWERUP);
		gui.Label(554, 9,200, 50,"" + Total_Runs,20,Color.white);
		gui.Label(698, 9,200, 50,"" + SharedInstance.Total_PowerUp,20,Color.white);
		gui.Label(695, -2,250, 50,"" + (Total_Coins - bet_QuickMatch[BetIndex]),20,Color.white, TextAnchor.MiddleCenter);
		gui.Label(931, 9,250, 50,"" + Total_level,20,Color.white); 

		// Back hides the selector and returns to whichever state came before this one.
		if (gui.Button(113, 530, 163, 68, IMAGE_TYPE.BTN_BACK_NORMAL, IMAGE_TYPE.BTN_BACK_ACTIVE)) {
			GameObject.Find("BatBowlSelection").transform.GetChild(0).gameObject.SetActive(false);
			GameStates.SetCurrent_State_TO(GameStates.previousState);
		}
		// Continue stores overs, ground, difficulty and bet, deducts the bet, then sets the mode
		// flags for the chosen option and loads the InGame scene.
		if (gui.Button(670, 530, 211, 68, IMAGE_TYPE.BTN_CONTINUE_NORMAL, IMAGE_TYPE.BTN_CONTINUE_ACTIVE)) {
			Debug.Log ("Continue4");
			isPlayingTournament = false;
			GameObject.Find("BatBowlSelection").transform.GetChild(0).gameObject.SetActive(false);
			isShowPowerTip = true;
			PlayerPrefs.SetInt(DataPrefix+"GroundIndex", GroundIndex);
			PlayerPrefs.SetInt(DataPrefix+"TotalOversToPlay", overs[OverIndex]);
			OverLimit = OversLimit[OverIndex];
			PlayerPrefs.SetInt("DifficultyIndex", DifficultyIndex);
			// Must be stored before BetDeduction, which reads this key.
			PlayerPrefs.SetInt(DataPrefix+"BetValue", bet_QuickMatch[BetIndex]);
			BetDeduction();
			// Option 2 is batting only with the player batting, option 0 bowling only with the
			// player not batting, and option 1 batting and bowling.
			if (SwipeScrollableObjects.currentSelectedOption == 2) {
				PlayerPrefs.SetInt(DataPrefix+"isBattingOnly",1);
				PlayerPrefs.SetInt(DataPrefix+"isBowlingOnly",0);
				PlayerPrefs.SetInt(DataPrefix+"isBattingBowling",0);
				PlayerPrefs.SetInt(DataPrefix+"isPlayerBatting",1);
				GameStates.SetCurrent_State_TO(GAME_STATE.INGAME); 
				FlurryIntegration.SharedInstance.LogEventsFlurry(""+ANALYTICS_EVENTS.QUICK_PLAY_BATTING);
				// load level
				AdmobAdapter.Instance.DestroyMainMenu();
				LoadLevel("InGame");
			} else if (SwipeScrollableObjects.currentSelectedOption == 0) {
				PlayerPrefs.SetInt(DataPrefix+"isPlayerBatting",0);
				PlayerPrefs.SetInt(DataPrefix+"isBattingOnly",0);
				PlayerPrefs.SetInt(DataPrefix+"isBowlingOnly",1);
				PlayerPrefs.SetInt(DataPrefix+"isBattingBowling",0);
				GameStates.SetCurrent_State_TO(GAME_STATE.INGAME);
				FlurryIntegration.SharedInstance.LogEventsFlurry(""+ANALYTICS_EVENTS.QUICK_PLAY_BOWLING);
				AdmobAdapter.Instance.DestroyMainMenu();
				// load level
				LoadLevel ("InGame");
			} else if (SwipeScrollableObjects.currentSelectedOption == 1) {
				// This branch leaves isPlayerBatting at whatever was stored before.
				PlayerPrefs.SetInt(DataPrefix+"isBattingOnly",0);
				PlayerPrefs.SetInt(DataPrefix+"isBowlingOnly",0);
				PlayerPrefs.SetInt(DataPrefix+"isBattingBowling",1);
				GameStates.SetCurrent_State_TO(GAME_STATE.INGAME);
				FlurryIntegration.SharedInstance.LogEventsFlurry(""+ANALYTICS_EVENTS.QUICK_PLAY_BATTINGBOWLING);
				AdmobAdapter.Instance.DestroyMainMenu();
				LoadLevel ("InGame");
			}
		}

	}


	/// <summary>
	/// Draws InGame screen
	/// </summary>
	private void InGame() {

		// time
		setTimeScale(1);
		// Marks the first save flag once; later calls find it already 1 and skip the write.
		if (PlayerPrefs.GetInt(DataPrefix+"FistSaveData") == 0) {
			PlayerPrefs.SetInt(DataPrefix + "FistSaveData", 1);
		}
		
		if (InGamecontroller.SharedInstance != null && InGamecontroller.SharedInstance.isDisplayHud) {
			gui.DrawTexture(0, 0, 213, 75, IMAGE_TYPE.TEX_PAUSEHUD);
			InGamecontroller.SharedInstance.isInGameSettingON = false;
		}
		
		// Pausing is only offered when the controller exists, the HUD is shown, the slow batsman
		// animation is not playing and no umpire decision is on screen.
		if (InGamecontroller.SharedInstance != null && !Batsman_Slow_Animation.is_BatsmanSlow_Animation_Playing && InGamecontroller.SharedInstance.currentState != INGAME_STATES.UMPIRE_DECISION && InGamecontroller.SharedInstance.isDisplayHud) {
		
			// Pause fires from a wide invisible hit area, the pause icon, or the back key unless
			// showstartfunmodeinfo is set.
			if (gui.Button(100, 5, 100, 85, "", GUIStyle.none) || gui.Button(122f, 27f, 26, 31, IMAGE_TYPE.BTN_PAUSE_NORMAL, IMAGE_TYPE.BTN_PAUSE_ACTIVE) || (gui.isBackKeyPressed && !showstartfunmodeinfo)) {
				AdmobAdapter.Instance.ShowInterstitialAtPauseMenu();
				// The counter runs 0 → 1 → 0, flipping on each pause.
				pauseButtonPresses++;
				if(pauseButtonPresses >= 2)
					pauseButtonPresses = 0;
				// stop time
				setTimeScale(0);
				
				ispauseClicked = true;
				// Clears the back key so the pause screen does not handle the same press again.
				gui.isBackKeyPressed = false;
				GameStates.SetCurrent_State_TO(GAME_STATE.PAUSE_MENU);
				// Returning skips UpdateState in the call that pauses.
				return;
			} 
		}
		
		if (InGamecontroller.SharedInstance != null) {
			InGamecontroller.SharedInstance.UpdateState();
		}
	}

	/// <summary>
	/// Asks whether to keep the tournament team. Yes restores the saved tournament team indices,
	/// forces batting-and-bowling mode and resumes the tournament; No or the back key sends the
	/// player to tournament team selection.
	/// </summary>
	private void Tournament_PopUp() {

		gui.DrawTexture(0, 0, 960, 640, IMAGE_TYPE.TEX_QUIT_GAME_BG);
		gui.Label(300f, 210.0f, 350, 250, "Do You Want To Continue With Same TEAM ? ", 34, Color.white, TextAnchor.UpperCenter);

		ResetBannerFlags();

		if (gui.Button(525f, 350f, 121f, 67f, IMAGE_TYPE.BTN_YES_NORMAL, IMAGE_TYPE.BTN_YES_ACTIVE)) {
			PlayerPrefs.SetInt("ShowTournamentTeamSelectScreen", 1);
			Tournament_PopUp_Flag = false;
			PlayerPrefs.SetInt(DataPrefix + "isBattingOnly", 0);
			PlayerPrefs.SetInt(DataPrefix + "isBowlingOnly", 0);
			PlayerPrefs.SetInt(DataPrefix + "isBattingBowling", 1);
			playerTeamIndex = TournamentplayerTeamIndex;
			opponentTeamIndex = TournamentOppenentTeamIndex;
			PlayerTeam = GetTeamInfo(playerTeamIndex);
			OpponentTeam = GetTeamInfo(opponentTeamIndex);
			setTournamentParameters();
			// Rounds below 3 go to the group points table, later rounds straight to the tournament
			// match screen.
			if (SharedInstance.playerTournamentRoundIndex < 3) {
				GameStates.SetCurrent_State_TO(GAME_STATE.GROUP_POINTS_TABLE);
			}
			else
			{ 
				GameStates.SetCurrent_State_TO(GAME_STATE.TOUR_TEAMS_MATCH);
			}
		}
		if (gui.Button(300f, 350f, 121f, 67f, IMAGE_TYPE.BTN_NO_NORMAL, IMAGE_TYPE.BTN_NO_ACTIVE) || gui.isBackKeyPressed) {
			gui.isBackKeyPressed = false;
			PlayerPrefs.SetInt("ShowTournamentTeamSelectScreen", 0);
			Tournament_PopUp_Flag = false;
			GameStates.SetCurrent_State_TO(GAME_STATE.SELECT_TEAM_TOUR);
		}
	}

	private void SelectTeamTour() {
		gui.DrawTexture(0.0f, 0.0f, 960, 640, IMAGE_TYPE.TEX_COMMON_BG);
		gui.DrawTexture(112, 250, 753, 247, IMAGE_TYPE.TEX_TOURNAMENT_SELECT_TEAM_BG);
		// In a tournament the currency strip previews coins minus the tournament bet; otherwise
		// only the quick challenges header is drawn.
		if (isPlayingTournament) {
			gui.DrawTexture(121.0f, 70.0f, 502.0f, 62.0f, IMAGE_TYPE.TEX_TOURNAMENT_TEAM_TEXT);
			gui.DrawTexture(121.0f, 70.0f, 502.0f, 62.0f, IMAGE_TYPE.TEX_TOURNAMENT_TEAM_TEXT);
			gui.DrawTexture(498, 0, 681, 42, IMAGE_TYPE.TEX_STRIP_POWERUP);
			gui.Label(554f, 9.0f, 200f, 50f, "" + Total_Runs, 20, Color.white);
			gui.Label(698f, 9.0f, 200f, 50f, "" + SharedInstance.Total_PowerUp, 20, Color.white);
			gui.Label(695f, -2f, 250f, 50f, "" + (Total_Coins - bet_Tournament[BetIndex]), 20, Color.white, TextAnchor.MiddleCenter);
			gui.Label(931f, 9.0f, 250f, 50f, "" + Total_level, 20, Color.white);
		} else {
			gui.DrawTexture(121, 70, 502, 62, IMAGE_TYPE.TEX_QUICKCHALLENGES_TEAM_TEXT);
		}

		gui.BeginGroup(574, 364, 186, 21.75f, "");
		gui.DrawTexture(0, -21.75f * TournamentplayerTeamIndex, 186, 174, IMAGE_TYPE.TEX_COUNTRY_NAME_CENTER);
		gui.EndGroup();


		// Unlike quick match, only one team is chosen here, so the arrows just wrap within 0..7
		// with no index to skip.
		if (gui.Button(492, 332, 90, 90, IMAGE_TYPE.BTN_BLACK_LEFTARROW_NORMAL, IMAGE_TYPE.BTN_BLACK_LEFTARROW_ACTIVE)) {
			if (TournamentplayerTeamIndex == 0)
				TournamentplayerTeamIndex = 7;
			else
				TournamentplayerTeamIndex--;
		}
		if (gui.Button(747, 332, 90, 90, IMAGE_TYPE.BTN_BLACK_RIGHTARROW_NORMAL, IMAGE_TYPE.BTN_BLACK_RIGHTARROW_ACTIVE)) {
			if (TournamentplayerTeamIndex == 7)
				TournamentplayerTeamIndex = 0;
			else
				TournamentplayerTeamIndex++;
		}

		if (gui.Button(113, 530, 163, 68, IMAGE_TYPE.BTN_BACK_NORMAL, IMAGE_TYPE.BTN_BACK_ACTIVE, true, null, "")) {
			// Leaving an active tournament ends and resets it before the main menu.
			if (isPlayingTournament) {
				isPlayingTournament = false;
				resetTournament();
			}
			GameStates.SetCurrent_State_TO(GAME_STATE.MAIN_MENU);
		}
		if (gui.Button(670, 530, 211, 68, IMAGE_TYPE.BTN_CONTINUE_NORMAL, IMAGE_TYPE.BTN_CONTINUE_ACTIVE, true, null, "")) {
			Debug.Log ("Continue5");
			// A tournament is reset and set up afresh before the group table; otherwise quick
			// challenges open with both swipe selectors back at their first option.
			if (isPlayingTournament) {
				resetTournament();
				setTournamentParameters();
				GameStates.SetCurrent_State_TO(GAME_STATE.GROUP_POINTS_TABLE);
			} else {
				GameStates.SetCurrent_State_TO(GAME_STATE.QUICK_CHALLANGES);
				SwipeControl2.SharedInstance.currentValue = 0;
				SwipeScrollableObjects1.currentSelectedOption = 0;
			
			}
		}
	}

	/// <summary>
	/// Resets the group points table.
	/// </summary>
	private void ResetGroupsPointTable()
	{
		// Zeroes the 4 × 4 group table in memory only; saveGroupTable must be called to persist
		// it.
		for (int i = 0; i < 4; i++)
		{
			for (int j = 0; j < 4; j++)
			{
				GroupTable[i, j] = 0;
			}
		}
	}

	private void saveGroupTable()
	{
		for (int i = 0; i < 4; i++)
		{
			for (int j = 0; j < 4; j++)
			{
				// Keys join both single-digit indices, e.g. row 2, column 3 gives GroupTable23, so
				// all sixteen keys are distinct.
				string key = "GroupTable" + i + j;
				PlayerPrefs.SetInt(key, GroupTable[i,j]);
			}
		}
	}

	private void getGroupTableData()
	{
		for (int i = 0; i < 4; i++)
		{
			for (int j = 0; j < 4; j++)
			{
				string key = "GroupTable" + i + j;
				// Keys never saved read back as 0, so loading before any save gives an empty
				// table.
				GroupTable[i, j] = PlayerPrefs.GetInt(key);
			}
		}
	}

}
