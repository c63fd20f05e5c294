/*
 * Handles the tournament flow, the settings screen and the coin and run totals after a match, all
 * inside the shared GameManager partial class. Tournament progress is kept in PlayerPrefs: the
 * round index, the win count and the semifinal and final opponent slots, where -1 means no slot
 * has been drawn yet. setTournamentParameters reads the round, works out the player's group, and
 * then lets GetTournamentOpponentTeam choose the opponent and the ground. Rounds 0–2 come from the
 * team's schedule string, round 3 draws a semifinal slot, round 4 draws a final slot, and any
 * later round resets the tournament. The settings screen is an immediate-mode GUI drawn on every
 * GUI pass: Cancel reloads the saved values, and Save stores them and returns through the
 * WaitForTap coroutine.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine.EventSystems;
using System.Text;

public partial class GameManager : MonoBehaviour {
	
	/// <summary>
	/// Builds one Player_Details per '#'-separated name, matching by position against three other
	/// '#'-separated strings for the same team; each of those must have at least as many entries as
	/// the name list, or indexing throws. Example: names "A#B" with batting "RH#LH" gives player 0
	/// as RH and player 1 as LH.
	/// </summary>
	List<Player_Details> GetTeamInfo(int TeamIndex)
	{
		List<Player_Details> Team_Info = new List<Player_Details>();
		char[] delimiterChars = {'#'};
		
		String Data;
		
		Data = Team[ TEAMS[TeamIndex] as string];
		string[] Split_data = Data.Split(delimiterChars);
		
		Data = BatsMan_Type[ TEAMS[TeamIndex] as string];
		string[] Split_BatsMan_Data = Data.Split(delimiterChars);
		
		Data = Bowler_Bowling_Type[ TEAMS[TeamIndex] as string];
		string[] Split_Bowler_Bowling_Data = Data.Split(delimiterChars);
		
		Data = Bowler_Type[ TEAMS[TeamIndex] as string];
		string[] Split_Bowler_Data = Data.Split(delimiterChars);
		
		for(int i = 0;i < Split_data.Length;i++)
		{
			Player_Details player = new Player_Details();

			player.PlayerId = i;
			player.Name = Split_data[i];
			player.BatsmanTypeLabel = Split_BatsMan_Data[i];
		
			// Any label other than exactly "RH", including an empty one, is treated as
			// left-handed.
			if(player.BatsmanTypeLabel.Equals("RH"))
				player.batsManType = BATSMAN_TYPE.RH;
			else 
				player.batsManType = BATSMAN_TYPE.LH;

			player.BowlerBowlingTypeLabel = Split_Bowler_Bowling_Data[i];

			// A label other than Fast, Medium or Spin leaves BowlerBowlingType at its default
			// value.
			switch(Split_Bowler_Bowling_Data[i])
			{
				case "Fast":
					player.BowlerBowlingType = BOWLER_TYPE.FAST_BOWLER;
				break;
				
				case "Medium":
					player.BowlerBowlingType = BOWLER_TYPE.MEDIUM_FAST_BOWLER;
				break;
				
				case "Spin":
					player.BowlerBowlingType = BOWLER_TYPE.SPIN_BOWLER;
				break;
			}

			// Anything other than exactly "Right-Hand" maps to left hand.
			if(Split_Bowler_Data[i].Equals("Right-Hand"))
				player.BowlerHandType = BOWLER_HAND_TYPE.RIGHT_HAND;
			else
				player.BowlerHandType = BOWLER_HAND_TYPE.LEFT_HAND;
	
			Team_Info.Add(player);

		}
		return Team_Info;
	}

	public void setTournamentParameters()
	{
		// GetInt returns 0 for a missing key, so a fresh install starts at round 0 with no wins.
		playerTournamentRoundIndex = PlayerPrefs.GetInt("playerTournamentRoundIndex");
		playerTournamentWinCount = PlayerPrefs.GetInt("playerTournamentWinCount");

		PlayerPrefs.SetInt("TournamentplayerTeamIndex" , TournamentplayerTeamIndex);

		// The flag must be set before GetTournamentOpponentTeam runs, because that method picks
		// the player and opponent groups from it. The stored pref is inverted: 0 means group A and
		// 1 means group B.
		if(Group_A.Contains(TEAMS[TournamentplayerTeamIndex]))
		{
			isPlayerInGroupA = true;
			PlayerPrefs.SetInt("isPlayerInGroupA" , 0);
			playerTeamGroupIndex = Group_A.IndexOf(TEAMS[TournamentplayerTeamIndex]);
		}
		else
		{
			isPlayerInGroupA = false;
			PlayerPrefs.SetInt("isPlayerInGroupA" , 1);
			playerTeamGroupIndex = Group_B.IndexOf(TEAMS[TournamentplayerTeamIndex]);
		}

		// This call also sets TourGroundIndex, so the ground must be saved after it, not before.
		TournamentOppenentTeamIndex = GetTournamentOpponentTeam((string)TEAMS[TournamentplayerTeamIndex]);

		PlayerPrefs.SetInt( DataPrefix + "GroundIndex" , TourGroundIndex);
		PlayerPrefs.SetInt("TournamentOppenentTeamIndex" , TournamentOppenentTeamIndex);
	}

	/// <summary>
	/// Returns an index into TEAMS. Rounds 0–2 read the schedule, rounds 3–4 use the opponent-group
	/// slot saved in prefs, and any other round resets the tournament.
	/// </summary>
	int GetTournamentOpponentTeam(string playerTeam)
	{
		System.Collections.ArrayList Opponent_group = isPlayerInGroupA ? Group_B : Group_A;
		
		// Group stage: fields 0–2 of the team's schedule string are the three group opponents, and
		// fields 3–5 are the grounds for those rounds. Example: in round 1 the opponent is field 1
		// and the ground is field 4.
		if(playerTournamentRoundIndex <= 2)
		{
			String Data = Matches[playerTeam];
			string[] Split_data = Data.Split(new char[] {'#'});
			
			TourGroundIndex = GROUND.IndexOf(Split_data[playerTournamentRoundIndex+3]); 
			
			System.Collections.ArrayList playerGroup = isPlayerInGroupA ? Group_A : Group_B;

			opponentTeamGroupIndex = playerGroup.IndexOf(Split_data[playerTournamentRoundIndex]);
			// Records the two schedule entries not played this round, as positions within the
			// player's group: round 0 gives fields 1 and 2, round 1 gives 2 and 0, round 2 gives 0
			// and 1.
			switch(playerTournamentRoundIndex)
			{
			case 0:
				otherGroupTeam_1 = playerGroup.IndexOf(Split_data[1]);
				otherGroupTeam_2 = playerGroup.IndexOf(Split_data[2]);
				break;
			case 1:
				otherGroupTeam_1 = playerGroup.IndexOf(Split_data[2]);
				otherGroupTeam_2 = playerGroup.IndexOf(Split_data[0]);
				break;
			case 2:
				otherGroupTeam_1 = playerGroup.IndexOf(Split_data[0]);
				otherGroupTeam_2 = playerGroup.IndexOf(Split_data[1]);
				break;
			}

			// Clears the knockout picks during the group stage so the semifinal and final are
			// drawn fresh.
			PlayerPrefs.SetInt("SemiFinalTeamIndex" , -1);
			PlayerPrefs.SetInt("FinalTeamIndex" , -1);

			return TEAMS.IndexOf(Split_data[playerTournamentRoundIndex]);
		}
		
		else if(playerTournamentRoundIndex == 3) // SEMI FInal
		{
			// A stored slot other than -1 is reused, so re-entering round 3 gives the same
			// opponent and ground as before.
			if(PlayerPrefs.GetInt("SemiFinalTeamIndex") == -1)
			{
				FlurryIntegration.SharedInstance.LogEventsFlurry(""+ANALYTICS_EVENTS.SEMIFINAL);
				// Random.Range on integers returns 0–99, so "<= 50" matches 51 of 100 values. The
				// first half (slots 0–1) is picked slightly more often than the second half (slots
				// 2–3).
				if(UnityEngine.Random.Range(0,100) <= 50)
				{
					selectFromPart1(Opponent_group);	
				}
				else
				{
					selectFromPart2(Opponent_group);
				}
				
				
				// Slots 0–1 play on ground 0 and slots 2–3 on ground 2.
				if(PlayerPrefs.GetInt("SemiFinalTeamIndex") <= 1)
				{
					TourGroundIndex = 0;
				}
				else
				{
					TourGroundIndex = 2;
				}
				return TEAMS.IndexOf(Opponent_group[PlayerPrefs.GetInt("SemiFinalTeamIndex")]);
			}	
			else
			{
				if(PlayerPrefs.GetInt("SemiFinalTeamIndex") <= 1)
				{
					TourGroundIndex = 0;
				}
				else
				{
					TourGroundIndex = 2;
				}

				return TEAMS.IndexOf(Opponent_group[PlayerPrefs.GetInt("SemiFinalTeamIndex")]);
			}
		}
		
		else if(playerTournamentRoundIndex == 4) // FInal
		{
			// The final is always on ground 1. Its opponent comes from the half the semifinal did
			// not use: a semifinal slot of 0–1 leads to a final slot of 2–3, and the reverse.
			TourGroundIndex = 1;
			if(PlayerPrefs.GetInt("FinalTeamIndex") == -1)
			{
				if(PlayerPrefs.GetInt("SemiFinalTeamIndex") <= 1)
				{
					selectFromFinalPart2();
				}
				else
				{
					SelectFromFinalPart1();
				}

				return TEAMS.IndexOf(Opponent_group[PlayerPrefs.GetInt("FinalTeamIndex")]);
			}
			else
			{
				return TEAMS.IndexOf(Opponent_group[PlayerPrefs.GetInt("FinalTeamIndex")]);
			}
		}
		
		else
		{	
			// Any round index above 4 (after the final) clears the tournament state and returns
			// team 0.
			resetTournament();
			return 0; // Return zero so we get redirect to team selection
		}
	}
	/// <summary>
	/// Clears the saved team, the round, the knockout picks and the win count, sets the in-memory
	/// counters back to zero, then calls ResetGroupsPointTable.
	/// </summary>
	void resetTournament()
	{
		PlayerPrefs.SetInt("TournamentplayerTeamIndex" , 0);
		PlayerPrefs.SetInt("ShowTournamentTeamSelectScreen" , 0);
		PlayerPrefs.SetInt("playerTournamentRoundIndex" , 0);
		PlayerPrefs.SetInt("SemiFinalTeamIndex" , -1);
		
		PlayerPrefs.SetInt("FinalTeamIndex" , -1);
		PlayerPrefs.SetInt("playerTournamentRoundIndex" , 0);
		PlayerPrefs.SetInt("playerTournamentWinCount" , 0);

		playerTournamentWinCount = 0;
		playerTournamentRoundIndex = 0;

	
		ResetGroupsPointTable();

	}

	/// <summary>
	/// Stores semifinal slot 0 or 1 (51/49 odds, for the reason noted at the draw above).
	/// </summary>
	void selectFromPart1(System.Collections.ArrayList Group)
	{
		if(UnityEngine.Random.Range(0,100) <= 50)
		{
			PlayerPrefs.SetInt("SemiFinalTeamIndex" , 0);
		}
		
		else
		{
			PlayerPrefs.SetInt("SemiFinalTeamIndex" , 1);
		}
		
	}

	/// <summary>
	/// Stores semifinal slot 2 or 3 with the same odds.
	/// </summary>
	void selectFromPart2(System.Collections.ArrayList Group)
	{
		if(UnityEngine.Random.Range(0,100) <= 50)
		{
			PlayerPrefs.SetInt("SemiFinalTeamIndex" , 2);
		}
		
		else
		{
			PlayerPrefs.SetInt("SemiFinalTeamIndex" , 3);
		}
	}



	/// <summary>
	/// Stores final slot 0 or 1.
	/// </summary>
	void SelectFromFinalPart1()
	{
		if(UnityEngine.Random.Range(0,100) <= 50)
		{
			PlayerPrefs.SetInt("FinalTeamIndex" , 0);
		}
		
		else
		{
			PlayerPrefs.SetInt("FinalTeamIndex" , 1);
		}
	}
	/// <summary>
	/// Stores final slot 2 or 3.
	/// </summary>
	void selectFromFinalPart2()
	{
		if(UnityEngine.Random.Range(0,100) <= 50)
		{
			PlayerPrefs.SetInt("FinalTeamIndex" , 2);
		}
		
		else
		{
			PlayerPrefs.SetInt("FinalTeamIndex" , 3);
		}
	}


	/// <summary>
	/// Adds this award to the running total and saves it. The in-game controller receives only this
	/// award, not the total.
	/// </summary>
	public void updateTotalcoinsEarned(int coinsEarned)
	{
		TotalCoinsEarned += coinsEarned;
		PlayerPrefs.SetInt("TotalCoinsEarned",TotalCoinsEarned);
		if(InGamecontroller.SharedInstance!=null){
			InGamecontroller.SharedInstance.CurrentCoinsEarned = coinsEarned;
		}
	}
	/// <summary>
	/// Parks the panel at x -724; moveOut -1 tells Update to leave it still.
	/// </summary>
	public void setSettingParameters()
	{
		setX = -724f;

		moveOut = -1;
	}

	/// <summary>
	/// With moveOut 1, setX moves toward 0 by 100 each frame and is clamped there, and moveOut
	/// stays 1. With moveOut 0 it moves back to -724 and then sets -1. Example: from -724, the
	/// eighth frame reaches 76 and is clamped to 0.
	/// </summary>
	void Update()
	{
		if(moveOut == 1)
		{
			setX += 100;
			
			if(setX >= 0f)
			{
				setX = 0f; 
			}
		}

		else if(moveOut == 0)
		{
			setX -= 100;
			
			if(setX <= -724f)
			{
				setX = -724f; 
				moveOut = -1;
			}
		}
	}
	/// <summary>
	/// Drawn on every GUI pass; each gui.Button returns true only on the pass where it is clicked.
	/// </summary>
	public void settings() 
	{
		gui.DrawTexture( 0 , 0 , 960f  , 640f , IMAGE_TYPE.TEX_COMMON_BG);
		gui.DrawTexture( 0 , 0 , 960f  , 640f , IMAGE_TYPE.TEX_SETTINGS_BG);

		// Greys out the camera and control rows while in a match but not batting, in fun mode, or
		// when bowling is starting or play is ready. The matching check further down sets
		// GUI.enabled back to true under the same condition.
		if(InGamecontroller.SharedInstance != null)
		{
			if(!InGamecontroller.SharedInstance.isPlayerBatting || GameManager.SharedInstance.isFunMode || InGamecontroller.SharedInstance.currentState == INGAME_STATES.START_BOWLING 
			   || InGamecontroller.SharedInstance.currentState == INGAME_STATES.READY_TO_PLAY)
				{
					GUI.enabled = false;
				}
		}
		/////////// camera
		if(gui.Button(108, 172, 90, 90 , IMAGE_TYPE.BTN_BLACK_LEFTARROW_NORMAL , IMAGE_TYPE.BTN_BLACK_LEFTARROW_ACTIVE))
		{
			// cameraCount cycles through 0 and 1; any nonzero value means the back view.
			cameraCount--;
			
			if(cameraCount < 0)
			{
				cameraCount = 1;
			}
			
			isBackview = cameraCount != 0;
			
			if(CameraManager.SharedInstance != null && !isFunMode)
			{
				CameraManager.SharedInstance.setCurrentCameraTypeTo(CAMERA_TYPES.SHOW_PITCH);
			}
		}
		
		if(gui.Button(371, 172 , 90 , 90 , IMAGE_TYPE.BTN_BLACK_RIGHTARROW_NORMAL , IMAGE_TYPE.BTN_BLACK_RIGHTARROW_ACTIVE) )
		{
			cameraCount++;
			
			if(cameraCount > 1)
			{
				cameraCount = 0;
			}
			
			isBackview = cameraCount != 0;
			
			if(CameraManager.SharedInstance != null && !isFunMode)
			{
				CameraManager.SharedInstance.setCurrentCameraTypeTo(CAMERA_TYPES.SHOW_PITCH);
			}
		}
		
		gui.BeginGroup( 203 , 206 , 162 , 21 , "");
		// The group clips the view to one 162-wide cell of a two-cell strip, and the offset
		// -162×index brings the chosen cell into view. Fun mode always shows cell 1.
		gui.DrawTexture( -162 * (isFunMode ? 1 : cameraCount) , 0 , 324 , 21 , IMAGE_TYPE.TEX_CAMERA_SPRITE);
		gui.EndGroup();
		
		////////// controls
		if(gui.Button(521, 172, 90, 90, IMAGE_TYPE.BTN_BLACK_LEFTARROW_NORMAL, IMAGE_TYPE.BTN_BLACK_LEFTARROW_ACTIVE))
		{
			// controlCount cycles through 0–2, matching the three 177-wide cells of the 531-wide
			// strip.
			controlCount--;
			
			if(controlCount < 0)
			{
				controlCount = 2;
			}
		}
		
		if(gui.Button(784, 172, 90, 90 , IMAGE_TYPE.BTN_BLACK_RIGHTARROW_NORMAL, IMAGE_TYPE.BTN_BLACK_RIGHTARROW_ACTIVE))
		{
			controlCount++;
			
			if(controlCount > 2)
			{
				controlCount = 0;
			}
		}
		
		gui.BeginGroup( 609 , 206 , 177 , 21 , "");
		gui.DrawTexture( -177 * (isFunMode ? 1 : controlCount) , 0 , 531 , 21 , IMAGE_TYPE.TEX_CONTROLS_SPRITE);
		gui.EndGroup();
		
		if(InGamecontroller.SharedInstance != null)
		{
			if(!InGamecontroller.SharedInstance.isPlayerBatting || GameManager.SharedInstance.isFunMode || InGamecontroller.SharedInstance.currentState == INGAME_STATES.START_BOWLING 
			   || InGamecontroller.SharedInstance.currentState == INGAME_STATES.READY_TO_PLAY)
			{
				// Plates drawn over the clipped labels to mark the disabled rows.
				gui.DrawTexture( 203 , 206 , 162 , 21 ,  IMAGE_TYPE.TEX_DISABLEPLATE) ;
				gui.DrawTexture( 609 , 206 , 177 , 21 , IMAGE_TYPE.TEX_DISABLEPLATE);
				GUI.enabled = true;
			}
		}
		///////// SOUND
		if(gui.Button(108, 296, 90, 90 , IMAGE_TYPE.BTN_BLACK_LEFTARROW_NORMAL, IMAGE_TYPE.BTN_BLACK_LEFTARROW_ACTIVE))
		{
			// soundCount 1 means on: Save passes soundCount == 1 to MySound, and Cancel maps a
			// saved soundON of 0 to 1.
			soundCount--;
			
			if(soundCount < 0)
			{
				soundCount = 1;
			}
		}
		
		if(gui.Button(371, 296, 90, 90 , IMAGE_TYPE.BTN_BLACK_RIGHTARROW_NORMAL, IMAGE_TYPE.BTN_BLACK_RIGHTARROW_ACTIVE))
		{
			soundCount++;
			
			if(soundCount > 1)
			{
				soundCount = 0;
			}
		}   
		
		gui.BeginGroup( 258 , 329 , 44 , 20 , "");
		gui.DrawTexture( -44 * soundCount , 0 , 88 , 20 , IMAGE_TYPE.TEX_SOUND_SPRITE) ;
		gui.EndGroup();
		
		///////// COMMENTARY
		
		if(gui.Button(521,296, 90 , 90 , IMAGE_TYPE.BTN_BLACK_LEFTARROW_NORMAL, IMAGE_TYPE.BTN_BLACK_LEFTARROW_ACTIVE))
		{
			commentraryCount--;
			
			if(commentraryCount < 0)
			{
				commentraryCount = 1;
			}
		}
		
		if(gui.Button(784, 296, 90, 90 , IMAGE_TYPE.BTN_BLACK_RIGHTARROW_NORMAL, IMAGE_TYPE.BTN_BLACK_RIGHTARROW_ACTIVE))
		{
			commentraryCount++;
			
			if(commentraryCount > 1)
			{
				commentraryCount = 0;
			}
		}
		
		gui.BeginGroup( 674 , 329 , 44 , 20 , "");
		gui.DrawTexture( -44 * commentraryCount , 0 , 88 , 20 , IMAGE_TYPE.TEX_SOUND_SPRITE) ;
		gui.EndGroup();
		
		// Cancel or the back key throws away the edits by reloading every value from prefs.
		if(gui.Button(111, 532, 165, 69 , IMAGE_TYPE.BTN_SETTINGS_CANCEL_NORMAL, IMAGE_TYPE.BTN_SETTINGS_CANCEL_ACTIVE) || gui.isBackKeyPressed ) 
		{
			// Clears the flag so the same key press is not handled again on the next pass.
			gui.isBackKeyPressed = false;
			
			setTimeScale(1f);
			
			if(!isFunMode)
			{
				// The camera is saved as cameraCount + 1 and loaded by subtracting 1. A missing
				// key gives -1, which counts as the back view.
				cameraCount = PlayerPrefs.GetInt("cameraCount") - 1;
				controlCount = PlayerPrefs.GetInt("controlCount");
				isBackview = cameraCount != 0;
				
				if(isBackview)
				{
					FlurryIntegration.SharedInstance.LogEventsFlurry(""+ANALYTICS_EVENTS.CAMERA_BACK_VIEW);
				}
				else
				{
					FlurryIntegration.SharedInstance.LogEventsFlurry(""+ANALYTICS_EVENTS.CAMERA_FRONT_VIEW);
				}
			}
			
			soundCount = (PlayerPrefs.GetInt("soundON") == 0) ? 1 : 0;
			commentraryCount = (PlayerPrefs.GetInt("commentaryON") == 0) ? 1 : 0;
			
			Debug.Log("Loaded Level " + Application.loadedLevelName); 
			
			// With no in-game controller the settings screen was opened from the menu, so it
			// returns there; otherwise it returns to the match.
			if(InGamecontroller.SharedInstance == null)
			{
				GameStates.SetCurrent_State_TO(GAME_STATE.MAIN_MENU);
			}
			else
			{
				GameStates.SetCurrent_State_TO(GAME_STATE.INGAME);
			}
		}
		
		// Save applies sound and commentary, stores the camera and control choices unless in fun
		// mode, and returns half a second later through WaitForTap.
		if(gui.Button(621, 532, 258, 69, IMAGE_TYPE.BTN_SETTINGS_SAVE_NORMAL, IMAGE_TYPE.BTN_SETTINGS_SAVE_ACTIVE))
		{
			setTimeScale(1f);
			
			MySound.SharedInstance.setSoundMode(soundCount == 1);
			MySound.SharedInstance.setCommentaryMode(commentraryCount == 1);
			
			if(!isFunMode)
			{
				PlayerPrefs.SetInt("cameraCount" , cameraCount + 1);
				
				// 0 is swipe, 1 is tap buttons, 2 is joystick; exactly one mode flag, or none for
				// swipe, is left true.
				switch(controlCount)
				{
					case 0:
					isButtonMode = false;
					isJoyStickMode = false;
					FlurryIntegration.SharedInstance.LogEventsFlurry(""+ANALYTICS_EVENTS.SWIPE_TO_HIT);
					break;

					case 1:
					isButtonMode = true;
					isJoyStickMode = false;
					FlurryIntegration.SharedInstance.LogEventsFlurry(""+ANALYTICS_EVENTS.TAP_TO_HIT);
					break;

					case 2:
					isButtonMode = false;
					isJoyStickMode = true;	
					FlurryIntegration.SharedInstance.LogEventsFlurry(""+ANALYTICS_EVENTS.JOYSTICK_CONTROL);
					break;
				}

				PlayerPrefs.SetInt("controlCount" , controlCount);
				if(isBackview)
				{
					FlurryIntegration.SharedInstance.LogEventsFlurry(""+ANALYTICS_EVENTS.CAMERA_BACK_VIEW);
				}
				else
				{
					FlurryIntegration.SharedInstance.LogEventsFlurry(""+ANALYTICS_EVENTS.CAMERA_FRONT_VIEW);
				}
			}
									
			PlayerPrefs.SetInt("LiveScoreON" , LiveScoreCount);
			
			StartCoroutine(WaitForTap());
		}
	}

	/// <summary>
	/// Clears the login, weekly-tournament and reward prefs. The conditions on the first and last
	/// login checks are exact opposites and nothing in between changes them, so exactly one of
	/// those branches runs: it either marks the IPL match as played or returns to the main menu.
	/// </summary>
	void settingsLogOut() 
	{
		if(PlayerPrefs.GetInt("isTodayMatchLogin") == 1 && PlayerPrefs.GetInt("isLoginAsGuest") == 0 && isPlayingIPL )
		{
			PlayerPrefs.SetString("isPlayedCurrentT20","yes");
			IGameLoading._loadingManager.SetLoaderForIPL(true);
			isUserAllowToLogOut = true;
		}

		PlayerPrefs.SetInt("UniqueUser" , 0);
		
		PlayerPrefs.SetInt("UserPreviousIPlRuns" , 0);
		IsIPLRewarded = false;
		PlayerPrefs.SetInt("isLoginAsFacebookUser" , 0);
		PlayerPrefs.SetString("NewFacebookUser","yes");
		PlayerPrefs.SetString("isSucessfulLogin","no");
		PlayerPrefs.SetString("ServerLoginCredit","no");
		PlayerPrefs.SetString("CheckFirstTimeForUser","no");
		PlayerPrefs.SetString("PrevLoginFbID","0");
		PlayerPrefs.SetInt("WCurrentMatchRunsSET",0);
		PlayerPrefs.SetInt("Weekly_Tournament_TotalRuns",0);
		PlayerPrefs.SetInt("WTotal_PowerUp",0);
		if(PlayerPrefs.GetInt("isTodayMatchLogin") != 1 || PlayerPrefs.GetInt("isLoginAsGuest") == 1 || !isPlayingIPL )
		{
			GameStates.SetCurrent_State_TO(GAME_STATE.MAIN_MENU);
		}
		
		issavedata = false;
		PlayerPrefs.SetString("firstTimeUser","yes");
		// Each sound is stopped only if the object it plays on still exists.
		if(Camera.main != null)
		{
			MySound.StopSound(SOUND_CLIP.MAIN_MENU , Camera.main.transform);
		}
		
		if(InGamecontroller.SharedInstance != null)
		{
			MySound.StopSound(SOUND_CLIP.INGAME_CROWD_MUSIC , InGamecontroller.SharedInstance.transform);
		}
		PlayerPrefs.SetInt("WisShowGameSaveDataPopup",0);
		IngameFlag = false;
		
		ResetNormalMatchPrefs();
		ResetWeeklyMatchPrefs();

		if(PlayerPrefs.GetString("ServerLoginCredit") == "yes")
		{
			PlayerPrefs.SetString("ServerLoginCredit","no");
			PlayerPrefs.SetString("CheckFirstTimeForUser","no");
		}
		else
		{
			PlayerPrefs.SetString("ServerLoginCredit","no");
			PlayerPrefs.SetString("CheckFirstTimeForUser","no");
		}
		
		isTryToConnectServer = false;
		GetRewardCoinsInfo();
	}
	
	/// <summary>
	/// WaitForSeconds follows the time scale, so Save calls setTimeScale(1f) first to make the
	/// half-second pause real. Music resumes only when the soundON pref is 0.
	/// </summary>
	IEnumerator WaitForTap() 
	{
		yield return new WaitForSeconds(0.5f);

		Debug.Log("Loaded Level " + Application.loadedLevelName);
		
		bool soundON = PlayerPrefs.GetInt("soundON") == 0;
		bool commentaryON = PlayerPrefs.GetInt("commentaryON") == 0;
		
		if(soundON)
		MySound.SharedInstance.ResumeSound();
		
		if(InGamecontroller.SharedInstance == null)
		{
			GameStates.SetCurrent_State_TO(GAME_STATE.MAIN_MENU);
		}
		else
		{
			GameStates.SetCurrent_State_TO(GAME_STATE.INGAME);
		}
	}
	
	/// <summary>
	/// Sets the menu state before loading the MainMenu scene.
	/// </summary>
	IEnumerator WaitForTapToMainMenu() 
	{
		yield return new WaitForSeconds(0.9f);
		
		GameStates.SetCurrent_State_TO(GAME_STATE.MAIN_MENU);
		
		Application.LoadLevel("MainMenu");
	}
	
	/// <summary>
	/// Switches back to the match after the given delay.
	/// </summary>
	IEnumerator WaitForTapToInGame(float waitTime) 
	{
		yield return new WaitForSeconds(waitTime);
		
		GameStates.SetCurrent_State_TO(GAME_STATE.INGAME);
	}

	/// <summary>
	/// Placeholder screen; Back returns to whatever state opened it.
	/// </summary>
	public void MultiPlayer() 
	{
		gui.DrawTexture( 0 , 0 , 960f  , 640f , IMAGE_TYPE.TEX_COMING_SOON);
		if(gui.Button(113f, 530f, 163f, 68f, IMAGE_TYPE.BTN_BACK_NORMAL, IMAGE_TYPE.BTN_BACK_ACTIVE))
		{
			GameStates.SetCurrent_State_TO(GameStates.previousState);
		}
		
	}
	
	/// <summary>
	/// Back also hides the loading indicator if a loading manager exists.
	/// </summary>
	public void LeaderBoard()
	{		
		gui.DrawTexture( 0 , 0 , 960f  , 640f , IMAGE_TYPE.TEX_COMMON_BG);
		
		if(gui.Button(111f, 531f, 163f, 68f, IMAGE_TYPE.BTN_BACK_NORMAL, IMAGE_TYPE.BTN_BACK_ACTIVE))
		{
			GameStates.SetCurrent_State_TO(GameStates.previousState);
			
			if(IGameLoading._loadingManager != null)
			{
				IGameLoading._loadingManager.SetLoader(false);
			}
		}
		
		gui.DrawTexture( 210 , 39  , 291 , 31 , IMAGE_TYPE.TEX_LEADERBOARD_TEXT);
		gui.DrawTexture( 100 , 15  , 84 , 85 , IMAGE_TYPE.BTN_LEADERBOARD_NORMAL);
		
		gui.DrawTexture( 33 , 119 , 861 , 66 ,  IMAGE_TYPE.TEX_LEADERBOARD_POWERSTRIP);
		gui.DrawTexture( 33 , 187 , 861 , 362 ,  IMAGE_TYPE.TEX_LEADERBOARD_FRAME);
		
	
	}
	 
	/// <summary>
	/// The bats are checked in order and a later "true" overrides an earlier one: with Bat1 and
	/// Bat2 both "true" it ends at multiplier 8 and BatNo 2. If none is "true", the previous values
	/// stay.
	/// </summary>
	public void GetBatIcon()
	{
		if(Bat0.Equals("true"))
		{
			BatPowerMultiplier = 2;
			BatNo = 0;
		}
		if(Bat1.Equals("true"))
		{
			BatPowerMultiplier = 4;
			BatNo = 1;
		}
		if(Bat2.Equals("true"))
		{
			BatPowerMultiplier = 8;
			BatNo = 2;
		}
	}

	
	/// <summary>
	/// Sets the bat multiplier as GetBatIcon does, then applies the match result by mode. IPL and
	/// weekly matches change no coins here; other matches add the reward to Total_Coins.
	/// </summary>
	public void GetBatCoins()
	{
		Debug.Log("GetBatCoins");
		if(Bat0.Equals ("true"))
		{
			BatPowerMultiplier= 2;
			BatNo = 0;

		}
		if(Bat1.Equals ("true"))
		{
			BatPowerMultiplier= 4;
			BatNo = 1;
		}
		if(Bat2.Equals ("true"))
		{
			BatPowerMultiplier= 8;
			BatNo = 2;
		}
		if(isPlayingIPL)
		{
			PostTotalRunIplToServer();

			PlayerPrefs.SetString("isPlayedCurrentT20","yes");
			PostIPLDataToServer();
		}
		else if(isPlayingWeekly_Tournament)
		{
			// Weekly: adds the saved match runs to the stored weekly total.
			CurrentMatchRuns = PlayerPrefs.GetInt("WCurrentMatchRunsSET");
			Weekly_Tournament_TotalRuns = PlayerPrefs.GetInt("Weekly_Tournament_TotalRuns") + CurrentMatchRuns;
			CurrentMatchRuns = 0;
			PlayerPrefs.SetInt("Weekly_Tournament_TotalRuns",Weekly_Tournament_TotalRuns);
		}
		else if(isPlayingTournament)
		{
			// A draw refunds the bet. A win pays double the bet plus runs times the multiplier,
			// and a final win adds 1000 and a star. Example: bet 100, 40 runs, multiplier 4 gives
			// 200+160=360, or 1360 for the final.
			if(isMatchDraw)
			{
				
				Total_Coins+=PlayerPrefs.GetInt(DataPrefix+"BetValue");
			}
			else if(isPlayerTeamWin && !isMatchDraw)
			{
				if(playerTournamentRoundIndex >= 4)//final wins
				{
					Total_Coins += (PlayerPrefs.GetInt(DataPrefix+"BetValue") * 2) + ( CurrentMatchRuns * BatPowerMultiplier) + 1000;
					StarCount ++ ;
				}
				else{
					if(isPlayerBatting)
					{				
						Total_Coins += (PlayerPrefs.GetInt(DataPrefix+"BetValue") * 2) + ( CurrentMatchRuns * BatPowerMultiplier);
					}
					else
					{				
						// When the player bowled, the run bonus uses TargetRuns minus
						// CurrentMatchRuns. Example: target 120, 90 runs, multiplier 2 gives 60.
						Total_Coins += (PlayerPrefs.GetInt(DataPrefix+"BetValue") * 2) + ( (TargetRuns - CurrentMatchRuns) * BatPowerMultiplier);
					}
				}
			}
		}
		else
		{
			if(isMatchDraw)
			{
				Total_Coins+=PlayerPrefs.GetInt(DataPrefix+"BetValue");
			}
			else if(isPlayerTeamWin && !isMatchDraw)
			{
				if(isPlayerBatting)
				{		
					Total_Coins += PlayerPrefs.GetInt(DataPrefix+"BetValue") * 2 + ( CurrentMatchRuns * BatPowerMultiplier);
				}
				else
				{				
					Total_Coins += (PlayerPrefs.GetInt(DataPrefix+"BetValue") * 2) + ( (TargetRuns - CurrentMatchRuns) * BatPowerMultiplier);
				}
			}
		}
		

		// The coin total is saved under "Initial_coin" and read straight back.
		PlayerPrefs.SetInt("Initial_coin",Total_Coins);
		Total_Coins = PlayerPrefs.GetInt("Initial_coin");
		// Logs the weekly reward event once the reward coins reach a positive target.
		if(PlayerPrefs.GetInt("CurrentRewardCoins") >= PlayerPrefs.GetInt("ToEarnRewardMoney") && PlayerPrefs.GetInt("ToEarnRewardMoney") > 0)
		{	
			FlurryIntegration.SharedInstance.LogEventsFlurry(""+ANALYTICS_EVENTS.WEEKLY_TOURNAMENT_2000RUNS_COMPLETE);
			
		}
		
	}


	/// <summary>
	/// Must be called during a GUI pass; star counts outside 1–3 draw nothing.
	/// </summary>
	public void GetAchievementsStar()
	{
		
		switch(StarCount)
		{
		case 1:
			gui.Label(10 , 20, 200 , 200 , "One Star Rated");
			break;
		case 2:
			gui.Label(10 , 20, 200 , 200 , "Two Star Rated");
			break;
		case 3:
			gui.Label(10 , 20, 200 , 200 , "Three Star Rated");
			break;				
			
		default : 
			break;
		}
		
	}
	
	/// <summary>
	/// Bowling-only matches add no runs. The star is added on every call while the total is above
	/// 5000, not only once.
	/// </summary>
	public void GetTotalRuns()
	{		
		if(isBattingOnly)
		{
			Total_Runs = Total_Runs + CurrentMatchRuns ; 
		}
		else if(isBowlingOnly)
		{

		}
		else if (isBattingBowling)
		{
			GetTotalRuns_isBattingBowling();
		}

		PlayerPrefs.SetInt("Total_Runs",Total_Runs);
		
		if(Total_Runs > 5000)
			StarCount ++ ;
		
	}

	public void GetTotalRuns_isBattingBowling()
	{
		if(isPlayerBatting)
		{
			// for Batting
			Total_Runs = Total_Runs + CurrentMatchRuns ; 
		}
		else
		{
			// When the player bowled, the total gains TargetRuns - 1. Example: a target of 150
			// adds 149.
			Total_Runs = Total_Runs  + (TargetRuns - 1); 
		}
	}
}
