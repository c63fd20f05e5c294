/*
 * Draws the end-of-match result screen for a win, a loss or a tie through the gui wrapper, and
 * moves the game on when OK is pressed. Aftergamedecision redraws the whole screen on each call,
 * counts the shown coin total up in steps from getCoinCounter kept in count, and builds the share
 * message. Its OK button resets the saved prefs for the mode just played and calls skipButton.
 * skipButton routes by mode: tournaments advance round and win counts in PlayerPrefs and update
 * the group table, and other modes reset in-game values and load the MainMenu scene. InningsEnd is
 * a separate screen shown between the innings of a batting-and-bowling match.
 */
using UnityEngine;
using System;

public partial class GameManager : MonoBehaviour
{
	/// <summary>
	/// result screen code start
	/// </summary>
	void Aftergamedecision()
	{
		

		// The main-menu ad is destroyed while the result screen shows and is brought back by
		// ShowMainMenu when OK is accepted below.
		AdmobAdapter.Instance.DestroyMainMenu ();
		float okButtonX = 0;
		float okButtonY = 0;

		// Raises the stop flag and stops every coroutine running on this MonoBehaviour, so no
		// match coroutine keeps running under the result screen.
		stopAllCoroutine = true;

		StopAllCoroutines();

		// The three outcomes are win, loss and tie; a tie wins over isPlayerTeamWin, since both of
		// the first two branches need isMatchDraw false.
		if (isPlayerTeamWin && !isMatchDraw) {
			if (TieTexture_Camera == null) {
				// The coin sound plays only in the call that first finds TieTexture_Camera; later
				// calls see the field already set and skip it, so repeated redraws do not replay
				// the sound.
				TieTexture_Camera = GameObject.Find ("TieTexture_Camera");
				if (TieTexture_Camera != null) {
					MySound.playSound (SOUND_CLIP.COINS_COLLECT, TieTexture_Camera.transform, false);
				}
			}

			
			gui.DrawTexture (-25, 0, 960, 640, IMAGE_TYPE.TEX_WEEKLY_TOUR_BG);
			if (IPLEventManager.Instance.CurrentPlayingObjective != IPLEventManager.Objective.ThreeOversMatch) {

				gui.DrawTexture (0, 504, 960, 124, IMAGE_TYPE.TEX_YOUWIN_COINS);
			}
			
			gui.Label (300 + TempX, 176 + TempY, 500, 500, "YOU WON !", 65, myOrangeColor);

			gui.DrawTexture (506, 2, 471, 37, IMAGE_TYPE.TEX_STRIP_MAINMENU_POWERUP);
			gui.Label (562, 9, 250, 50, "" + SharedInstance.Total_Runs, 20, Color.white);
			gui.Label (704, 9, 200, 50, "" + SharedInstance.Total_PowerUp, 20, Color.white);
			gui.Label (935, 9, 250, 50, "" + Total_level, 20, Color.white);

			// The three-overs objective shows up to three stars in a row 70 px apart instead of
			// the coin breakdown; a count of 0 or any value above 3 draws none.
			if(IPLEventManager.Instance.CurrentPlayingObjective == IPLEventManager.Objective.ThreeOversMatch){
				int stars = IPLEventManager.Instance.getIPLDisplayStars (IPLEventManager.Instance.CurrentPlayingMatch, IPLEventManager.Instance.CurrentPlayingObjectiveTypeNumber, IPLEventManager.Instance.CurrentPlayingObjectiveNumber);

				if (stars == 0) {

				} else if (stars == 1) {
					gui.DrawTexture (300, 536, 62, 62, IMAGE_TYPE.STAR_ICONS);
				} else if (stars == 2) {
					gui.DrawTexture (300, 536, 62, 62, IMAGE_TYPE.STAR_ICONS);
					gui.DrawTexture (370, 536, 62, 62, IMAGE_TYPE.STAR_ICONS);
				} else if (stars == 3) {
					gui.DrawTexture (300, 536, 62, 62, IMAGE_TYPE.STAR_ICONS);
					gui.DrawTexture (370, 536, 62, 62, IMAGE_TYPE.STAR_ICONS);
					gui.DrawTexture (440, 536, 62, 62, IMAGE_TYPE.STAR_ICONS);
				}
			}

			
			// Every other objective shows the bat sprite, the coin count-up and the
			// run-times-multiplier breakdown.
			if (IPLEventManager.Instance.CurrentPlayingObjective != IPLEventManager.Objective.ThreeOversMatch) {
				gui.BeginGroup (83, 516, 22, 27, "");
				// The group clips a 22 px window of a 66 px strip, and BatNo shifts it 22 px per
				// step; BatNo 1 draws x from -22, showing the second image.
				gui.DrawTexture (-BatNo * 22, 0, 66, 27, IMAGE_TYPE.TEX_SPRITE_BAT);
				gui.EndGroup ();

				// Each call adds one step to count, and the label shows the smaller of count and
				// Total_Coins, so the figure rises to the total and then holds.
				count += getCoinCounter (Total_Coins);
				gui.Label (700, -2, 250, 50, "" + (count < Total_Coins ? count : Total_Coins), 20, Color.white, TextAnchor.MiddleCenter);

				RewardGiven = 2 * getCoinCounter (Total_Coins);

				if (isPlayingTournament) {
					gui.Label (266, 575, 500, 30, "" + PlayerPrefs.GetInt (DataPrefix + "BetValue") * 2, 19, Color.white);
					if (isPlayerBatting) {
						// Total reward shown while batting is runs times multiplier plus twice the
						// bet; for example 40 runs, multiplier 3 and a bet of 100 read 120 + 200 =
						// 320.
						gui.Label (269, 602, 500, 30, "" + ((CurrentMatchRuns * BatPowerMultiplier) + (PlayerPrefs.GetInt (DataPrefix + "BetValue") * 2)), 19, Color.white);
						gui.Label (156, 545, 500, 30, "" + CurrentMatchRuns, 19, Color.white);
						// When the CoinsAdded pref is 1, the multiplier is recalculated before it
						// is drawn; otherwise the stored BatPowerMultiplier is shown as is. The OK
						// button sets the pref back to 0.
						if (PlayerPrefs.GetInt (DataPrefix + "CoinsAdded") == 1) {
							CalculateBatPowerMultiplier ();
							gui.Label (82, 545, 500, 30, "" + BatPowerMultiplier, 19, Color.white);
							gui.Label (280, 546, 500, 30, "" + (CurrentMatchRuns * BatPowerMultiplier), 19, Color.white);
						} else {
							gui.Label (82, 545, 500, 30, "" + BatPowerMultiplier, 19, Color.white);
							gui.Label (280, 546, 500, 30, "" + (CurrentMatchRuns * BatPowerMultiplier), 19, Color.white);
						}
					} else {
						// When the player bowled, the runs margin TargetRuns minus
						// CurrentMatchRuns stands in for runs; target 150 and 130 scored give 20,
						// times the multiplier, plus twice the bet.
						gui.Label (269, 602, 500, 30, "" + ((TargetRuns - CurrentMatchRuns) * BatPowerMultiplier + (PlayerPrefs.GetInt (DataPrefix + "BetValue") * 2)), 19, Color.white);
						gui.Label (156, 545, 500, 30, "" + (TargetRuns - CurrentMatchRuns), 19, Color.white);
						if (PlayerPrefs.GetInt (DataPrefix + "CoinsAdded") == 1) {
							CalculateBatPowerMultiplier ();
							gui.Label (82, 545, 500, 30, "" + BatPowerMultiplier, 19, Color.white);
							gui.Label (280, 546, 500, 30, "" + ((TargetRuns - CurrentMatchRuns) * BatPowerMultiplier), 19, Color.white);
						} else {
							gui.Label (82, 545, 500, 30, "" + BatPowerMultiplier, 19, Color.white);
							gui.Label (280, 546, 500, 30, "" + ((TargetRuns - CurrentMatchRuns) * BatPowerMultiplier), 19, Color.white);
						}
					}
				} else {
					gui.Label (266, 575, 500, 30, "" + PlayerPrefs.GetInt (DataPrefix + "BetValue") * 2, 19, Color.white);
					if (isPlayerBatting) {
						if (PlayerPrefs.GetInt (DataPrefix + "CoinsAdded") == 1) {
							CalculateBatPowerMultiplier ();
							gui.Label (82, 545, 500, 30, "" + BatPowerMultiplier, 19, Color.white);
							gui.Label (280, 546, 500, 30, "" + (CurrentMatchRuns * BatPowerMultiplier), 19, Color.white);
						} else {
							gui.Label (82, 545, 500, 30, "" + BatPowerMultiplier, 19, Color.white);
							gui.Label (280, 546, 500, 30, "" + (CurrentMatchRuns * BatPowerMultiplier), 19, Color.white);
						}
						gui.Label (156, 545, 500, 30, "" + CurrentMatchRuns, 19, Color.white);
						gui.Label (269, 602, 500, 30, "" + ((CurrentMatchRuns * BatPowerMultiplier) + (PlayerPrefs.GetInt (DataPrefix + "BetValue") * 2)), 19, Color.white);
					} else {
						gui.Label (269, 602, 500, 30, "" + (((TargetRuns - CurrentMatchRuns) * BatPowerMultiplier) + (PlayerPrefs.GetInt (DataPrefix + "BetValue") * 2)), 19, Color.white);
						gui.Label (156, 545, 500, 30, "" + (TargetRuns - CurrentMatchRuns), 19, Color.white);
						if (PlayerPrefs.GetInt (DataPrefix + "CoinsAdded") == 1) {
							CalculateBatPowerMultiplier ();
							gui.Label (82, 545, 500, 30, "" + BatPowerMultiplier, 19, Color.white);
							gui.Label (280, 546, 500, 30, "" + ((TargetRuns - CurrentMatchRuns) * BatPowerMultiplier), 19, Color.white);
						} else {
							gui.Label (82, 545, 500, 30, "" + BatPowerMultiplier, 19, Color.white);
							gui.Label (280, 546, 500, 30, "" + ((TargetRuns - CurrentMatchRuns) * BatPowerMultiplier), 19, Color.white);
						}
					}
				}
			}
			// The page-like button only reacts while neither share flag is set, so it stays inert
			// while the share confirmation flow is active.
			if ( gui.Button (680, 510, 100,100, IMAGE_TYPE.BTN_FB_NORMAL, IMAGE_TYPE.BTN_FB_ACTIVE, false, null, "")  &&!isFBShare && !isAllowFbShare) {
				FlurryIntegration.SharedInstance.LogEventsFlurry("" + ANALYTICS_EVENTS.FACEBOOK_PAGE_LIKE);
				try {
					Application.OpenURL ("https://fanpage.example/cricket");
				} catch (Exception e) {
					Debug.Log ("Exception in FB OpenURL"+e);
				}
			}
			if (IPLEventManager.Instance.CurrentPlayingObjective != IPLEventManager.Objective.ThreeOversMatch) {
				// The reward-doubler video button disappears once isResultScreenVideoShown is
				// true; OK clears that flag for the next result screen.
				if (!isResultScreenVideoShown && gui.Button (800, 510, 162, 79, IMAGE_TYPE.BTN_QUICKCHALLENGE_VIDEO_NORMAL, IMAGE_TYPE.BTN_QUICKCHALLENGE_VIDEO_ACTIVE, false, null, "") && !isFBShare && !isAllowFbShare) {					
					AdmobAdapter.Instance.ShowRewardedAtRewardDoubler ();
				}
			}


			
			okButtonY = 510;
			// Players logged in through Facebook get the OK button moved left to leave room for
			// the share button drawn at x 856.
			if (PlayerPrefs.GetInt ("isLoginAsFacebookUser") == 1) {
				
				okButtonX = 475;
			} else {	
				
				okButtonX = 530;
				
			}
			if (PlayerPrefs.GetInt ("isLoginAsFacebookUser") == 1) {
				
				gui.Label (870, 514, 200, 200, "SHARE", 18, Color.white);
				if (gui.Button (856, 547, 75, 71, IMAGE_TYPE.BTN_FB_DECISION_NORMAL, IMAGE_TYPE.BTN_FB_DECISION_ACTIVE, false, null, "") && !isFBShare && !isAllowFbShare) {
					
					// Sets only isAllowFbShare; the confirmation popup below needs isFBShare as
					// well, so it appears only once isFBShare is also set to true.
					isFBShare = false;
					isAllowFbShare = true;
					FlurryIntegration.SharedInstance.LogEventsFlurry("" + ANALYTICS_EVENTS.FACEBOOK_POST);
					
				}
				
			}
		
		
		} else if (!isPlayerTeamWin && !isMatchDraw) {
			gui.DrawTexture (506, 2, 471, 37, IMAGE_TYPE.TEX_STRIP_MAINMENU_POWERUP);
			// IPL and weekly tournament losses show the running series score from their own prefs
			// and a "Keep Scoring" message instead of "YOU LOST".
			if (isPlayingIPL) {
				gui.DrawTexture (33.2f, 0, 960, 640, IMAGE_TYPE.TEX_WEEKLY_TOUR_BG);
				gui.Label (308.5f, 173, 700, 500, "Your Total  Cricket Unlimited Score  " + PlayerPrefs.GetInt ("IPLCurrentMatchRunsSET"), 35, Color.white);
				gui.Label (295.6f, 219, 600, 500, "Keep Scoring!!!", 55, myOrangeColor);

				gui.Label (700, -2, 250, 50, "" + Total_Coins, 20, Color.white, TextAnchor.MiddleCenter);
				gui.Label (562, 9, 250, 50, "" + PlayerPrefs.GetInt ("IPLCurrentMatchRunsSET"), 20, Color.white);
				gui.Label (704, 9, 200, 50, "" + IPL_Total_PowerUp, 20, Color.white);
				gui.Label (935, 9, 250, 50, "6", 20, Color.white);

				okButtonX = 389.2f;
				okButtonY = 510;
			} else if (isPlayingWeekly_Tournament) {
				gui.DrawTexture (33.2f, 0, 960, 640, IMAGE_TYPE.TEX_WEEKLY_TOUR_BG);
				gui.Label (308.5f, 173, 700, 500, "Your Total Score  " + PlayerPrefs.GetInt ("WCurrentMatchRunsSET"), 35, Color.white);
				gui.Label (295.6f, 219, 600, 500, "Keep Scoring!!!", 55, myOrangeColor);

				gui.Label (700, -2, 250, 50, "" + Total_Coins, 20, Color.white, TextAnchor.MiddleCenter);
				gui.Label (562, 9, 250, 50, "" + PlayerPrefs.GetInt ("Weekly_Tournament_TotalRuns"), 20, Color.white);
				gui.Label (704, 9, 200, 50, "" + SharedInstance.Weekly_Total_PowerUp, 20, Color.white);
				gui.Label (935, 9, 250, 50, "" + Total_level, 20, Color.white);

				okButtonX = 389.2f;
				okButtonY = 510;

			} else {
				// A plain loss uses the lose art and the same coin count-up as a win.
				gui.DrawTexture (125, 0, 724, 235, IMAGE_TYPE.TEX_LOSE);
				gui.DrawTexture (223, 233, 380, 365, IMAGE_TYPE.TEX_LOSE1);
				gui.Label (347, 55, 285, 65, "YOU LOST", 65, myBlueColor);

				okButtonX = 420;
				okButtonY = 522;

				count += getCoinCounter (Total_Coins);
				gui.Label (700, -2, 250, 50, "" + (count < Total_Coins ? count : Total_Coins), 20, Color.white, TextAnchor.MiddleCenter);
				gui.Label (562, 9, 250, 50, "" + SharedInstance.Total_Runs, 20, Color.white);
				gui.Label (704, 9, 200, 50, "" + SharedInstance.Total_PowerUp, 20, Color.white);
				gui.Label (935, 9, 250, 50, "" + Total_level, 20, Color.white);

			}

		}
		// A tie draws its background and tie badge after any earlier branch, with OK placed at
		// 413, 450.
		if (isMatchDraw) {
			
			gui.DrawTexture (0, 0, 960, 640, IMAGE_TYPE.TEX_COMMON_BG);

			
			gui.DrawTexture (0, 0, 960, 640, IMAGE_TYPE.TEX_LOSE);
			gui.DrawTexture (395, 50, 154, 78, IMAGE_TYPE.TEX_MATCH_TIE);
			
			okButtonX = 413;
			okButtonY = 450;
		
		
		}

		// Win margins appear only for plain matches and for tournament rounds below index 4.
		// Wickets are 10 minus those lost, so 3 down reads "BY 7 WICKETS"; runs are TargetRuns
		// minus CurrentMatchRuns.
		if(!isMatchDraw && !isPlayingTournament && !isPlayingWeekly_Tournament && !isPlayingIPL ){
			if(isPlayerTeamWin){
				if (isPlayerBatting) {
					gui.Label (327, 252, 300, 75, " BY " + (10 - WicketCount) + " WICKETS", 28, Color.white, TextAnchor.MiddleLeft);
				} else {
					gui.Label (344, 252, 300, 75, " BY " + (TargetRuns - CurrentMatchRuns) + " RUNS", 28, Color.white, TextAnchor.MiddleLeft);
				}
			}else{
				// On a loss the margin belongs to the winning opponent, so the wicket form is used
				// when the player was not batting, the reverse of the win case.
				if (!isPlayerBatting) {
					gui.Label (390, 108, 300, 75, " BY " + (10 - WicketCount) + " WICKETS", 28, Color.white, TextAnchor.MiddleLeft);
				} else {
					gui.Label (407, 108, 300, 75, " BY " + (TargetRuns - CurrentMatchRuns) + " RUNS", 28, Color.white, TextAnchor.MiddleLeft);
				}
			}
		}else if(isPlayingTournament && playerTournamentRoundIndex < 4 && !isMatchDraw && !isPlayingWeekly_Tournament && !isPlayingIPL){
			if(isPlayerTeamWin){
				if (isPlayerBatting) {
					gui.Label (349, 252, 300, 75, " BY " + (10 - WicketCount) + " WICKETS", 28, Color.white, TextAnchor.MiddleLeft);
				} else {
					gui.Label (344, 252, 300, 75, " BY " + (TargetRuns - CurrentMatchRuns) + " RUNS", 28,Color.white,TextAnchor.MiddleLeft);
				}
			}else{
				if (!isPlayerBatting) {
					gui.Label (412, 108, 300, 75, " BY " + (10 - WicketCount) + " WICKETS", 20, Color.white, TextAnchor.MiddleLeft);
				} else {
					gui.Label (407, 108, 300, 75, " BY " + (TargetRuns - CurrentMatchRuns) + " RUNS", 28, Color.white, TextAnchor.MiddleLeft);
				}
			}
		}


		// The share text uses the normal team indices for plain matches and the tournament indices
		// for tournaments; tied, weekly and IPL matches leave faceBookPostMsg unchanged.
		if(!isMatchDraw && !isPlayingTournament && !isPlayingWeekly_Tournament && !isPlayingIPL){
			if(isPlayerTeamWin){
				if (isPlayerBatting) {
					faceBookPostMsg = "I am playing Cricket Unlimited 2017 and  I won by playing "+Teams_lowerCase[playerTeamIndex]+" team and defeated "+
						Teams_lowerCase[opponentTeamIndex]+" by "+(10 - WicketCount)+" wickets.";
				} else {
					faceBookPostMsg = "I am playing Cricket Unlimited 2017 and I won by playing "+Teams_lowerCase[playerTeamIndex]+" team and defeated "+
						Teams_lowerCase[opponentTeamIndex]+" by "+(TargetRuns - CurrentMatchRuns)+" runs.";
				}
			}else{
				if (!isPlayerBatting) {
					faceBookPostMsg = "I am playing Cricket Unlimited 2017 and I lost by playing "+Teams_lowerCase[playerTeamIndex]+" team and  "+
						Teams_lowerCase[opponentTeamIndex]+" Won by "+(10 - WicketCount)+" wickets.";
				} else {
					faceBookPostMsg = "I am playing Cricket Unlimited 2017 and I lost by playing "+Teams_lowerCase[playerTeamIndex]+" team and  "+
						Teams_lowerCase[opponentTeamIndex]+" Won by "+(TargetRuns - CurrentMatchRuns)+" runs.";
				}
			}
		}else if(isPlayingTournament && !isMatchDraw && !isPlayingWeekly_Tournament && !isPlayingIPL){
			if(isPlayerTeamWin){
				if (isPlayerBatting) {
					faceBookPostMsg = "I am playing Cricket Unlimited 2017 and I won by playing "+Teams_lowerCase[TournamentplayerTeamIndex]+" team and defeated "+
						Teams_lowerCase[TournamentOppenentTeamIndex]+" by "+(10 - WicketCount)+" wickets.";
				} else {
					faceBookPostMsg = "I am playing Cricket Unlimited 2017 and I won by playing "+Teams_lowerCase[TournamentplayerTeamIndex]+" team and defeated "+
						Teams_lowerCase[TournamentOppenentTeamIndex]+" by "+(TargetRuns - CurrentMatchRuns)+" runs.";
				}
			}else{
				if (!isPlayerBatting) {
					faceBookPostMsg = "I am playing Cricket Unlimited 2017 and I lost by playing "+Teams_lowerCase[TournamentplayerTeamIndex]+" team and  "+
						Teams_lowerCase[TournamentOppenentTeamIndex]+" Won by "+(10 - WicketCount)+" wickets.";
				} else {
					faceBookPostMsg = "I am playing Cricket Unlimited 2017 and I lost by playing "+Teams_lowerCase[TournamentplayerTeamIndex]+" team and  "+
						Teams_lowerCase[TournamentOppenentTeamIndex]+" Won by "+(TargetRuns - CurrentMatchRuns)+" runs.";
				}
			}
		}
		

		// The OK button is not drawn while a level is loading, which keeps a second press from
		// acting during the MainMenu load.
		if(!Application.isLoadingLevel)
		if(gui.Button(okButtonX,okButtonY,162,79,IMAGE_TYPE.BTN_OK_NORMAL,IMAGE_TYPE.BTN_OK_ACTIVE,false,null,"")) {

			// OK does nothing while the insufficient-coins or tournament-lose popup is up, so that
			// popup has to be dismissed first.
			if (!TournamentLoseFlag && !store_popup_insufficient_coins) {
				AdmobAdapter.Instance.ShowMainMenu ();
				isResultScreenVideoShown = false;
				AdmobAdapter.Instance.isFreeCoinsAdShown = false;
				AdmobAdapter.Instance.isDoubleAdShown = false;

				// Leaving a three-overs objective sets isPlayingIPL2017 before the mode prefs are
				// reset.
				if (IPLEventManager.Instance.CurrentPlayingObjective == IPLEventManager.Objective.ThreeOversMatch) {
					isPlayingIPL2017 = true;
				}
				if (isMatchDraw) {
					FlurryIntegration.SharedInstance.LogEventsFlurry ("" + ANALYTICS_EVENTS.MATCH_TIE);
				}
					
				PlayerPrefs.SetInt (DataPrefix + "CoinsAdded", 0);
				// Each mode clears its own saved-match popup pref and match prefs: weekly also
				// zeroes its run tally, IPL marks the current T20 as played, and other modes reset
				// the normal match prefs.
				if (isPlayingWeekly_Tournament) {
					PlayerPrefs.SetInt ("WisShowGameSaveDataPopup", 0);
					CurrentMatchRuns = 0;
					PlayerPrefs.SetInt ("WCurrentMatchRunsSET", 0);
					ResetWeeklyMatchPrefs ();
				} else if (isPlayingIPL) {
					PlayerPrefs.SetInt ("IPLisShowGameSaveDataPopup", 0);
					PlayerPrefs.SetString ("isPlayedCurrentT20", "yes");					
					ResetWeeklyMatchPrefs ();
				} else {					
					PlayerPrefs.SetInt (DataPrefix + "isShowGameSaveDataPopup", 0);
					IngameFlag = true;
					ResetNormalMatchPrefs ();
				}

				IngameFlag = false;

				// Hides the first child of DuckObject when that object exists in the scene.
				if (GameObject.Find ("DuckObject") != null) {
					GameObject.Find ("DuckObject").transform.GetChild (0).gameObject.SetActive (false);
				}
				// skipButton runs after the prefs reset and decides the next state or scene.
				skipButton ();
			}
		}
		
		
		// The popups are drawn after the result screen in the same call. This one first clears the
		// other store popup flags so only the insufficient-coins popup is shown.
		if(store_popup_insufficient_coins) {
			GameObject.Find ("DuckObject").transform.GetChild (0).gameObject.SetActive (false);
			store_popup = false;
			store_popup_success = false;
			store_popup_Not_Succesfull = false;
			PopUp_Insufficient_Coins();
		}
		
		if(TournamentLoseFlag){
			GameObject.Find ("DuckObject").transform.GetChild (0).gameObject.SetActive (false);
			Tournament_Lose_PopUp();
		}

		// The confirmation needs both share flags; the share button sets only isAllowFbShare.
		if(isFBShare && isAllowFbShare ){
			FaceBook_Confirmation_PopUp();
		}
	}

	/// <summary>
	/// Shows a posted-score message over a dimmed background. Its OK clears both share flags, which
	/// closes it and lets the like, video and share buttons respond again.
	/// </summary>
	private void FaceBook_Confirmation_PopUp() {
		gui.DrawTexture(0, 0, 960, 640 , IMAGE_TYPE.TEX_PAUSE_MENU_BG);
		gui.Label(285,230,385,100,"You Have Successfully Posted Your Score On FaceBook",24,Color.white,TextAnchor.MiddleCenter);
		
		if(gui.Button(407,420,162,79,IMAGE_TYPE.BTN_OK_NORMAL,IMAGE_TYPE.BTN_OK_ACTIVE,false,null,"")) {

			isFBShare = false;
			isAllowFbShare = false;

		}
	}
  
  
	/// <summary>
	/// Clears the win-screen flags, logs the outcome and picks what follows. When none of the three
	/// match-mode flags is set, nothing past the log runs.
	/// </summary>
	private void skipButton(){
		
		isCoinsAdded = false;
		CallWinOnce = false;
		showWinScreen = false;
		
		if(isPlayerTeamWin){FlurryIntegration.SharedInstance.LogEventsFlurry(""+ANALYTICS_EVENTS.YOUWIN);}else{FlurryIntegration.SharedInstance.LogEventsFlurry(""+ANALYTICS_EVENTS.YOULOSE);}
		
		// In tournaments the win count is raised before the round checks, so the win just played
		// counts toward reaching the semi-final.
		if(isBattingBowling){
			if(isPlayingTournament){ //if tournament
				if(isPlayerTeamWin){
					updateTournamentWinCount();
				}
				// Group rounds (index 0 and 1) advance whether won or lost and update the table.
				// Each tournament step needs 1000 coins to continue; below that the
				// insufficient-coins popup is raised, after the round index has already moved on.
				if(playerTournamentRoundIndex < 2 ){ //grouping rounds
					setGroupTablePoints();
					updateTournamentRoundIndex();
					setTournamentParameters();
					if(Total_Coins >= 1000){
						GameObject.Find ("DuckObject").transform.GetChild (0).gameObject.SetActive (false);
						GameStates.SetCurrent_State_TO(GAME_STATE.GROUP_POINTS_TABLE);						
					}else{
						store_popup_insufficient_coins = true;
					}
				}else if(playerTournamentWinCount >= 2 && playerTournamentRoundIndex == 2 ){//semi-final round
					updateTournamentRoundIndex();
					setTournamentParameters();
					if(Total_Coins >= 1000){ 
						GameObject.Find ("DuckObject").transform.GetChild (0).gameObject.SetActive (false);
						GameStates.SetCurrent_State_TO(GAME_STATE.TOUR_TEAMS_MATCH);
					}else{
						store_popup_insufficient_coins = true;
					}
					FlurryIntegration.SharedInstance.LogEventsFlurry(""+ANALYTICS_EVENTS.SEMIFINAL);
				}else if(isPlayerTeamWin && playerTournamentRoundIndex == 3 ){//final round
					updateTournamentRoundIndex();
					setTournamentParameters();
					if(Total_Coins >= 1000){ 
						GameObject.Find ("DuckObject").transform.GetChild (0).gameObject.SetActive (false);
						GameStates.SetCurrent_State_TO(GAME_STATE.TOUR_TEAMS_MATCH);
					}else{
						store_popup_insufficient_coins = true;
					}
					FlurryIntegration.SharedInstance.LogEventsFlurry(""+ANALYTICS_EVENTS.FINAL_MATCH);
				}else if(playerTournamentRoundIndex >= 4){
					TournamentLoseFlag = false;
					resetTournament();
					// The final is over: back to the main menu, as after the lose popup.
					GameStates.SetCurrent_State_TO(GAME_STATE.MAIN_MENU);
					Application.LoadLevel("MainMenu");
				}else{
					// Any other tournament case, such as a lost round 3 or fewer than 2 wins at
					// round 2, raises the lose popup on the next redraw.
					TournamentLoseFlag = true;
				}
			}else{ // non tournament
				GameStates.SetCurrent_State_TO(GAME_STATE.MAIN_MENU);
				resetInGameVariables();
				Application.LoadLevel("MainMenu");
			}
		}else if( isBattingOnly || isBowlingOnly){
			GameStates.SetCurrent_State_TO(GAME_STATE.MAIN_MENU);
			resetInGameVariables();
			Application.LoadLevel("MainMenu");
		}
	}



	/// <summary>
	/// Reads the saved index, not the field, adds one and saves it; a saved 1 becomes 2 in both the
	/// field and PlayerPrefs.
	/// </summary>
	private void updateTournamentRoundIndex(){
		playerTournamentRoundIndex = PlayerPrefs.GetInt("playerTournamentRoundIndex");
		playerTournamentRoundIndex ++;
		PlayerPrefs.SetInt("playerTournamentRoundIndex",playerTournamentRoundIndex);
	}

	/// <summary>
	/// Same pattern for wins: the saved count plus one is stored in the field and in PlayerPrefs.
	/// </summary>
	private void updateTournamentWinCount(){
		playerTournamentWinCount = PlayerPrefs.GetInt("playerTournamentWinCount");
		playerTournamentWinCount ++;
		PlayerPrefs.SetInt("playerTournamentWinCount",playerTournamentWinCount);
	}

	/// <summary>
	/// Sets 3 wins and round 2, which passes the semi-final check in skipButton, asks for the
	/// tournament team select screen and calls Store.SharedInstance.Lock with JUMP_TO_SEMIFINAL.
	/// </summary>
	private void setJumpToSemiFinal_from_MatchEnd(){ //Jump to semi-final match
		PlayerPrefs.SetInt("ShowTournamentTeamSelectScreen",1);
		playerTournamentWinCount = 3;
		PlayerPrefs.SetInt("playerTournamentWinCount",playerTournamentWinCount);
		playerTournamentRoundIndex = 2;
		PlayerPrefs.SetInt("playerTournamentRoundIndex",playerTournamentRoundIndex);
		Store.SharedInstance.Lock(STORE.JUMP_TO_SEMIFINAL);
	}

	/// <summary>
	/// Sets 3 wins and round 3 directly, without the team-select pref or the store call.
	/// </summary>
	private void setJumpToSemiFinal_From_Menu(){ //Store fast Jump to semi-final match
		playerTournamentWinCount = 3;
		PlayerPrefs.SetInt("playerTournamentWinCount",playerTournamentWinCount);
		playerTournamentRoundIndex = 3;
		PlayerPrefs.SetInt("playerTournamentRoundIndex",playerTournamentRoundIndex);
	}

	// #end of result screen code#






	private void Tournament_Lose_PopUp(){
		// Its OK clears TournamentLoseFlag, resets the tournament and loads MainMenu.
		gui.DrawTexture(0, 0, 960, 640 , IMAGE_TYPE.TEX_QUIT_GAME_BG);
		gui.Label(300,210,350,150,"You Are Not Qualified For Next Round",24,Color.white,TextAnchor.UpperCenter);
		
		if(gui.Button(440,350,121,67,IMAGE_TYPE.BTN_OK_ACTIVE,IMAGE_TYPE.BTN_OK_NORMAL,false,null,"")) {
			TournamentLoseFlag = false;
			resetTournament();
			GameStates.SetCurrent_State_TO(GAME_STATE.MAIN_MENU);
			Application.LoadLevel("MainMenu");
		}
	}

	/// <summary>
	/// GroupTable columns are wins, losses, draws and points: a win gives 2 points and a draw 1 to
	/// each side. The two other group teams are simulated after the player's result is added.
	/// </summary>
	private void setGroupTablePoints(){
		if( isPlayerTeamWin){
			GroupTable[playerTeamGroupIndex,0]++;
			GroupTable[playerTeamGroupIndex,3]+=2;
			GroupTable[opponentTeamGroupIndex,1]++;
		}else if(isMatchDraw){
			GroupTable[playerTeamGroupIndex,2]++;
			GroupTable[opponentTeamGroupIndex,2]++;
			GroupTable[playerTeamGroupIndex,3]+=1;
			GroupTable[opponentTeamGroupIndex,3]+=1;
		}else if(!isPlayerTeamWin){
			GroupTable[playerTeamGroupIndex,1]++;
			GroupTable[opponentTeamGroupIndex,0]++;
			GroupTable[opponentTeamGroupIndex,3]+=2;
		}
		
		// Random.Range(0,100) gives 0 to 99, so a simulated team wins 60 times in 100, and only if
		// the win keeps it level or below the player: player 4 and team 2 allow it, team 4 does
		// not. Otherwise it takes a loss.
		if( UnityEngine.Random.Range(0,100) < 60 && (GroupTable[otherGroupTeam_1,3] + 2) <= GroupTable[playerTeamGroupIndex,3] ){
			GroupTable[otherGroupTeam_1,0]++;
			GroupTable[otherGroupTeam_1,3]+=2;
		}else{
			GroupTable[otherGroupTeam_1,1]++;
		}
		if( UnityEngine.Random.Range(0,100) < 60  && (GroupTable[otherGroupTeam_2,3]  + 2) <= GroupTable[playerTeamGroupIndex,3] ){
			GroupTable[otherGroupTeam_2,0]++;
			GroupTable[otherGroupTeam_2,3]+=2;
		}else{
			GroupTable[otherGroupTeam_2,1]++;
		}
		
		//STORE GROUP TABLE
		saveGroupTable();
	}

	/// <summary>
	/// Step of the coin count-up on the result screen: a fiftieth of the total, at least 1, so the
	/// count reaches any total in about 50 frames (1000 coins count up 20 a frame).
	/// </summary>
	int getCoinCounter(int totalCoins)
	{
		return Mathf.Max(1, totalCoins / 50);
	}

	/// <summary>
	/// Clears the match values GameManager keeps when a match is left for the main menu, so the
	/// next match starts on its openers and the next result screen counts its coins up from zero.
	/// </summary>
	public void resetInGameVariables()
	{
		count = 0;
		RewardGiven = 0;
		CurrentMatchRuns = 0;
		TargetRuns = 0;
		WicketCount = 0;
		CurrentCoinsEarned = 0;
		ballsRemaining = 0;
		totalNumberOfFour = 0;
		totalNumberOfSix = 0;
		isPlayerTeamWin = false;
		isMatchDraw = false;
		isYouWin = false;
		isQuickChallengeWin = false;
		BatsManIndex = 0;
		// Batsman index 0 with runner 1 puts the first two of the order back at the crease.
		RunnerIndex = 1;
		BowlerIndex = 0;
		selectBatsman = true;
		selectBowler = true;
		selectOpener = true;
		OverChange = false;
		TempBattingTeam = null;
		TempBowlingTeam = null;
		SetScroll_Position();
	}

	/// <summary>
	/// End of the first innings of a batting-and-bowling match. The controller still holds the
	/// first innings' figures here; Continue hands over to SetInningEndVariables, which sets the
	/// target to that total plus one and swaps the sides.
	/// </summary>
	void InningsEnd()
	{
		gui.DrawTexture (0, 0, 960, 640, IMAGE_TYPE.TEX_COMMON_BG);
		// Without a live InGamecontroller only the background is drawn.
		if (InGamecontroller.SharedInstance == null) {
			return;
		}
		InGamecontroller controller = InGamecontroller.SharedInstance;
		// The target is one more than the first-innings total, so 45 runs set a target of 46.
		int target = controller.CurrentMatchRuns + 1;

		gui.Label (0, 40, 960, 75, "INNINGS END", 55, myOrangeColor, TextAnchor.MiddleCenter);

		// Team names are rows of 31.875 px on a 255 px sheet, one per team index.
		gui.BeginGroup (334, 150, 291, 31.875f, "");
		// The first name shown is the side that batted first, the second the side that now chases.
		gui.DrawTexture (0, -31.875f * (controller.isPlayerBatting ? playerTeamIndex : opponentTeamIndex), 291, 255, IMAGE_TYPE.TEX_COUNTRYNAME_INNINGS_LEFT);
		gui.EndGroup ();
		// For example, 45 runs for 3 wickets after 2 overs and 4 balls reads "45 / 3  (2.4 OVERS)".
		gui.Label (0, 195, 960, 60, controller.CurrentMatchRuns + " / " + controller.WicketCount + "  (" + controller.NoOfOversDone + "." + controller.goodBallCnt + " OVERS)", 34, Color.white, TextAnchor.MiddleCenter);
		gui.Label (0, 275, 960, 70, "TARGET : " + target, 45, myOrangeColor, TextAnchor.MiddleCenter);

		gui.BeginGroup (334, 365, 291, 31.875f, "");
		gui.DrawTexture (0, -31.875f * (controller.isPlayerBatting ? opponentTeamIndex : playerTeamIndex), 291, 255, IMAGE_TYPE.TEX_COUNTRYNAME_INNINGS_LEFT);
		gui.EndGroup ();
		// With 45 scored and a 5-over match this reads "NEED 46 RUNS IN 5 OVERS".
		gui.Label (0, 405, 960, 60, "NEED " + target + " RUNS IN " + controller.TotalOversToPlay + " OVERS", 30, Color.white, TextAnchor.MiddleCenter);

		// SetInningEndVariables ends on the match's START_BATSMAN_SELECT_SCREEN state, which opens
		// the batsman screen of the second innings.
		if (gui.Button (375, 530, 211, 68, IMAGE_TYPE.BTN_CONTINUE_NORMAL, IMAGE_TYPE.BTN_CONTINUE_ACTIVE, false, null, "")) {
			// Scroll position and opener selection are reset before the controller swaps the
			// sides.
			SetScroll_Position ();
			selectOpener = true;
			controller.SetInningEndVariables ();
		}
	}
}
