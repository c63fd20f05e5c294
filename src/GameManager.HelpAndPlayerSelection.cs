/*
 * Draws the game's help pages, a game-center stub and the screens that choose batsmen and bowlers,
 * each method drawing one screen per GUI pass and changing the game through
 * GameStates.SetCurrent_State_TO when a button is hit. The help pages keep their page number in
 * helpCount and share one ImageDisplay prefab instance, which the paths back to the chooser or out
 * of help destroy by its clone name. The selection screens read the PlayerPrefs key
 * isPlayerBatting to decide which team is listed and whether rows can be tapped. They consume the
 * one-shot selectBatsman or selectBowler flag on their first pass. Touch drags move the scroll
 * positions that the scroll views read back on the next pass.
 */
using UnityEngine;
using System.Collections;
using System;

public partial class GameManager : MonoBehaviour {

//-------------------------------------------------------------
//					 HELP
//-------------------------------------------------------------

	public void help()
	{
		// The background is drawn first so that every help page draws over it.
		gui.DrawTexture(0, 0, 960, 640, IMAGE_TYPE.TEX_COMMON_BG);

		// In fun mode helpCount is forced to 3 on every pass, so only the fun-mode guide can be
		// shown there.
		if (isFunMode) {
			helpCount = 3;
		}

		// helpCount 0 is the chooser, 1 the batting guide, 2 the bowling guide and 3 the fun-mode
		// guide.
		switch (helpCount)
		{
			case 0: //0 ->Bowling and batting Selection
			
				gui.DrawTexture(0,0,960,533, IMAGE_TYPE.TEX_GUIDE_1);
				// maxValue is the last zero-based swipe page, one less than totalScreens: 8
				// batting screens give pages 0 to 7.
				if(gui.Button(112,179,240,265, IMAGE_TYPE.BTN_HELP_BAT_NORMAL,IMAGE_TYPE.BTN_HELP_BAT_ACTIVE,false,null,""))
				{
					helpCount = 1;

					// An instantiated prefab is named "ImageDisplay(Clone)", which is the name the
					// close and back paths look up to destroy it.
					Instantiate(Resources.Load("Prefabs/ImageDisplay") as GameObject);
					ImageDisplay.SharedInstance.totalScreens = 8;

					SwipeControl1.SharedInstance.maxValue = 7;
				}
				
				if(gui.Button(613,199,244,246, IMAGE_TYPE.BTN_HELP_BOWL_NORMAL,IMAGE_TYPE.BTN_HELP_BOWL_ACTIVE,false,null,""))
				{
					helpCount = 2;
					
					Instantiate(Resources.Load("Prefabs/ImageDisplay") as GameObject);
					// Starts the swipe on the first of the 5 bowling screens, whose pages run from
					// 0 to 4.
					SwipeControl1.SharedInstance.currentValue = 0;
					ImageDisplay.SharedInstance.totalScreens = 5;

					SwipeControl1.SharedInstance.maxValue = 4;
				}
				
				// The close button or the hardware back key leaves help. The back-key flag is
				// cleared so that the next screen does not react to the same press.
				if(gui.Button(796,578,130,43, IMAGE_TYPE.BTN_HELP_CLOSE_NORMAL,IMAGE_TYPE.BTN_HELP_CLOSE_ACTIVE,false,null,"") || gui.isBackKeyPressed )
				{
					helpCount = 0;
					gui.isBackKeyPressed = false;
					GameObject.Destroy(GameObject.Find("ImageDisplay(Clone)"));
				
				
					// A match controller means help was opened from a match. Time scale goes back
					// to 1 and the previous state is restored, except that a previous state of
					// HELP becomes INGAME so that help does not reopen itself.
					if(InGamecontroller.SharedInstance != null)
					{
						setTimeScale(1.0f);
						if(GameStates.previousState == GAME_STATE.HELP)
						{
							GameStates.SetCurrent_State_TO(GAME_STATE.INGAME);
						}
						else
						{
							GameStates.SetCurrent_State_TO(GameStates.previousState);
						}
						
						
						// Only the first tutorial flag found set is cleared, checked in the order
						// bowling, batting, fun mode.
						if(InGamecontroller.SharedInstance.showBowlingTutorial)
						{
							InGamecontroller.SharedInstance.showBowlingTutorial = false;
						}
						else if(InGamecontroller.SharedInstance.showBattingtutorial)
						{
							InGamecontroller.SharedInstance.showBattingtutorial = false;
						}
						else if(InGamecontroller.SharedInstance.showFunModeTutorial)
						{
							InGamecontroller.SharedInstance.showFunModeTutorial = false;
						}
					}
					else
					{
						// Without a match controller, help was opened from the menus.
						GameStates.SetCurrent_State_TO(GAME_STATE.MAIN_MENU);
					}
				}
			break;
			
			case 1: // Batting
			
				 // battingTutorial handles the back key and its own Back button, which return to
				 // the chooser.
				 battingTutorial();
				
				// This close button does not check the back key; battingTutorial deals with it.
				if(gui.Button(796,578,130,43, IMAGE_TYPE.BTN_HELP_CLOSE_NORMAL,IMAGE_TYPE.BTN_HELP_CLOSE_ACTIVE,false,null,""))
				{
					helpCount = 0;
					GameObject.Destroy(GameObject.Find("ImageDisplay(Clone)"));
					
					if(InGamecontroller.SharedInstance != null)
					{
						setTimeScale(1.0f);								
						// Same return rule as on the chooser page, written as a single expression.
						GameStates.SetCurrent_State_TO(GameStates.previousState == GAME_STATE.HELP ? GAME_STATE.INGAME : GameStates.previousState);
						
						if(InGamecontroller.SharedInstance.showBowlingTutorial)
						{
							InGamecontroller.SharedInstance.showBowlingTutorial = false;
						}
						else if(InGamecontroller.SharedInstance.showBattingtutorial)
						{
							InGamecontroller.SharedInstance.showBattingtutorial = false;
						}
						else if(InGamecontroller.SharedInstance.showFunModeTutorial)
						{
							InGamecontroller.SharedInstance.showFunModeTutorial = false;
						}
					}
					else
					{
						GameStates.SetCurrent_State_TO(GAME_STATE.MAIN_MENU);
					}
						
				}
			break;
			
			case 2: // Bowling
				
				 // bowlingTutorial handles the back key and its own Back button, as
				 // battingTutorial does on page 1.
				 bowlingTutorial();
				
				if(gui.Button(796,578,130,43, IMAGE_TYPE.BTN_HELP_CLOSE_NORMAL,IMAGE_TYPE.BTN_HELP_CLOSE_ACTIVE,false,null,"") )
				{
					helpCount = 0;
					GameObject.Destroy(GameObject.Find("ImageDisplay(Clone)"));
					
					if(InGamecontroller.SharedInstance != null)
					{
						setTimeScale(1.0f);								
						GameStates.SetCurrent_State_TO(GameStates.previousState == GAME_STATE.HELP ? GAME_STATE.INGAME : GameStates.previousState);
						
						if(InGamecontroller.SharedInstance.showBowlingTutorial)
						{
							InGamecontroller.SharedInstance.showBowlingTutorial = false;
						}
						else if(InGamecontroller.SharedInstance.showBattingtutorial)
						{
							InGamecontroller.SharedInstance.showBattingtutorial = false;
						}
						else if(InGamecontroller.SharedInstance.showFunModeTutorial)
						{
							InGamecontroller.SharedInstance.showFunModeTutorial = false;
						}
					}
					else
					{
						GameStates.SetCurrent_State_TO(GAME_STATE.MAIN_MENU);
					}
				}
			break;

			case 3: // fun mode

				funModeTutorial();

				// Closing the fun-mode guide only restores the previous state; time scale,
				// helpCount and the tutorial flags are left as they are.
				if (gui.Button(796, 578, 130, 43, IMAGE_TYPE.BTN_HELP_CLOSE_NORMAL, IMAGE_TYPE.BTN_HELP_CLOSE_ACTIVE, false, null, "")) {
					GameStates.SetCurrent_State_TO(GameStates.previousState);
				}
				break;
		}
	}
	
	/// <summary>
	/// Shows the bowling guide page under header icons, with the bowling icon in its active look.
	/// </summary>
	void bowlingTutorial()
	{
		// During a match the back key is ignored. Each pass while the flag is set shows the notice
		// and counts up timeCounter, so the notice stays for 81 passes and then the flag and
		// counter are cleared.
		if(InGamecontroller.SharedInstance != null && gui.isBackKeyPressed)
		{
			timeCounter ++;
			gui.Label(348,50,500,200,"Back key is disabled",24,SharedInstance.myBlueColor);
		}
		if (timeCounter > 80) {
			gui.isBackKeyPressed = false;
			timeCounter = 0;
		}
		

		gui.DrawTexture (735, 27, 80, 79, IMAGE_TYPE.TEX_HELP_BATTING_NORMAL);
		gui.DrawTexture (862, 27, 70, 81, IMAGE_TYPE.TEX_HELP_BOWLING_ACTIVE);

		gui.DrawTexture(0, 55, 960, 509, IMAGE_TYPE.TEX_GUIDE_2);
		
		// && binds tighter than ||, so this reads (no controller and Back tapped) or (no
		// controller and back key). Inside a match gui.Button is never called, so the Back button
		// is not even drawn.
		if(InGamecontroller.SharedInstance == null && gui.Button(18,578,130,43, IMAGE_TYPE.BTN_BACK_HELP_NORMAL,IMAGE_TYPE.BTN_BACK_HELP_ACTIVE,false,null,"") || InGamecontroller.SharedInstance == null && gui.isBackKeyPressed )
		{
			gui.isBackKeyPressed = false;
			GameObject.Destroy(GameObject.Find("ImageDisplay(Clone)"));
			
			helpCount = 0;
		}
	}
	/// <summary>
	/// Mirror of bowlingTutorial with the batting icon in its active look.
	/// </summary>
	void battingTutorial()
	{
		if(InGamecontroller.SharedInstance != null && gui.isBackKeyPressed)
		{
			timeCounter ++;
			gui.Label(348,50,500,200,"Back key is disabled",24,SharedInstance.myBlueColor);
		}
		if (timeCounter > 80) {
			gui.isBackKeyPressed = false;
			timeCounter = 0;
		}
		
		gui.DrawTexture (735, 27, 80, 79, IMAGE_TYPE.TEX_HELP_BATTING_ACTIVE);
		gui.DrawTexture (862, 27, 70, 81, IMAGE_TYPE.TEX_HELP_BOWLING_NORMAL);

		gui.DrawTexture(0, 55, 960, 509, IMAGE_TYPE.TEX_GUIDE_2);

		if(InGamecontroller.SharedInstance == null && gui.Button(18,578,130,43, IMAGE_TYPE.BTN_BACK_HELP_NORMAL,IMAGE_TYPE.BTN_BACK_HELP_ACTIVE,false,null,"") || InGamecontroller.SharedInstance == null && gui.isBackKeyPressed )
		{
			gui.isBackKeyPressed = false;
			GameObject.Destroy(GameObject.Find("ImageDisplay(Clone)"));
			
			helpCount = 0;
		}
	}

	/// <summary>
	/// Draws a panel and the fun-mode guide image over it; it handles no input.
	/// </summary>
	void funModeTutorial()
	{
		gui.DrawTexture (74, 48, 814, 508, IMAGE_TYPE.TEXT_HITPLAY_BG);
		gui.DrawTexture(160, 95, 670, 386, IMAGE_TYPE.TEX_GUIDE_10);
	}

	/// <summary>
	/// Placeholder screen with only a Back button to the main menu.
	/// </summary>
	private void GameCenter()
	{
		gui.DrawTexture(0,0,960,640, IMAGE_TYPE.TEX_COMMON_BG);
		
		if(gui.Button(113,530,163,68, IMAGE_TYPE.BTN_BACK_NORMAL,IMAGE_TYPE.BTN_BACK_ACTIVE,false,null,""))
		{
			GameStates.SetCurrent_State_TO(GAME_STATE.MAIN_MENU);
		}
	}
	
	/// <summary>
	/// The figures at the top of the batsman and bowler screens, and the notice that the back key
	/// is disabled there.
	/// </summary>
	void SelectScreenFigures()
	{
		// Unlike the help guides, this shows the notice for any back-key press, whether or not a
		// match controller exists.
		if(gui.isBackKeyPressed)
		{
			timeCounter ++;
			gui.Label(348,50,500,200,"Back key is disabled",24,SharedInstance.myBlueColor);
		}
		if (timeCounter > 80) {
			gui.isBackKeyPressed = false;
			timeCounter = 0;
		}

		if(InGamecontroller.SharedInstance != null)
		{
			gui.Label( 609, 41, 400, 100,"EXTRAS : "+InGamecontroller.SharedInstance.TotalGameExtras,18,myGrayColor);
			// Overs read as completed overs, then good balls in the current one: 3 overs and 4
			// balls give "OVERS : 3.4".
			gui.Label( 726, 41, 400, 100,"OVERS : "+InGamecontroller.SharedInstance.NoOfOversDone+"."+InGamecontroller.SharedInstance.goodBallCnt,18,myGrayColor);
			gui.Label( 848, 41, 400, 100,"RUNS : "+InGamecontroller.SharedInstance.CurrentMatchRuns,18,myGrayColor);
		}
		else
		{
			// Before a match controller exists, all three figures show zero.
			gui.Label( 609, 41, 400, 100,"EXTRAS : 0",18,myGrayColor);
			gui.Label( 726, 41, 400, 100,"OVERS : 0.0",18,myGrayColor);
			gui.Label( 848, 41, 400, 100,"RUNS : 0",18,myGrayColor);
		}
	}
	
	/// <summary>
	/// Chooses the next batsman after a wicket. When the opponent bats, the pick is random and the
	/// state changes by itself after a delay. When the player bats, the first available player is
	/// preselected and a tap or Continue confirms.
	/// </summary>
	private void BatsmanSelectScreen()
	{
		gui.DrawTexture(0,0,960,640,IMAGE_TYPE.TEX_COMMON_BG);

		SelectScreenFigures();
		
		if(PlayerPrefs.GetInt(DataPrefix+"isPlayerBatting") == 0)
		{
			gui.BeginGroup (43,25,215,55.75f, "");
			// Only one 55.75-high band of the 446-high name strip shows through the group.
			// Shifting the strip up by 55.75 per team index selects a band, so index 2 shifts it
			// by 111.5.
			gui.DrawTexture(0,-55.75f*opponentTeamIndex,215,446, IMAGE_TYPE.TEX_COUNTRY_NAME_CENTER_171x112);
			gui.EndGroup();
			
			gui.DrawTexture(51,111,309,27, IMAGE_TYPE.TEX_CHOOSE_BATSMAN );
		
			// selectBatsman is one-shot: the first pass of this screen consumes it, and Continue
			// sets it again for the next wicket.
			if(selectBatsman)
			{
				selectBatsman = false;
				if(Player_Available == null)
				{
					// Player_Available is a shared list that is rebuilt here and set back to null
					// once the pick is made.
					Player_Available = new System.Collections.ArrayList();
				}
				for(int j = 0 ; j < OpponentTeam.Count ; j++)
				{
					if(OpponentTeam[j].isAvailable)
					{
						Player_Available.Add(OpponentTeam[j]);
					}
				}
				// Range with integer bounds excludes the maximum, so this gives 0 to Count-1. With
				// no available player, Range(0,0) gives 0 and the ArrayList indexer throws.
				BatsManIndex = UnityEngine.Random.Range(0,Player_Available.Count);
				// The list position is replaced by the player's PlayerId, which the list windows
				// then use as an index into the team list.
				BatsManIndex = ((Player_Details)Player_Available[BatsManIndex]).PlayerId;
				
				BatsmanScript.SharedInstance.setBatsManDetailsObject();
				// Each plate row is 34 px below the previous one: index 3 gives y + 102.
				BatsMan_Selected_plate_y = y + BatsManIndex*34;

				Debug.Log(" B3 ");
				// Moves to SELECT_OPENER if an over also ended, otherwise to INGAME, after a delay
				// of 4.
				setGameStateAfter(OverChange ? GAME_STATE.SELECT_OPENER : GAME_STATE.INGAME ,4);
				Player_Available.Clear();
				Player_Available = null;
			}
			
			gui.BeginGroup (19,111,920,529, "");
			OpponentListWindowAfterOut(0);
			gui.EndGroup();
			
			
			SetScroll_Position();
		}
		else
		{


			if(selectBatsman)
			{
				if(Player_Available == null)
				{
					Player_Available = new System.Collections.ArrayList();
				}
				
				// Always reads 11 entries, so PlayerTeam must hold at least 11 players.
				for(int j = 0 ; j < 11 ; j++)
				{
					Debug.Log("PlayerId : "+PlayerTeam[j].PlayerId+" isAvailable "+PlayerTeam[j].isAvailable);
					if(PlayerTeam[j].isAvailable)
					{
						Player_Available.Add(PlayerTeam[j]);
					}
				}
				

				// Preselects the first available player; this throws if none is available.
				BatsManIndex = ((Player_Details)Player_Available[0]).PlayerId;
				BatsMan_Selected_plate_y = y + BatsManIndex*34;
				selectBatsman = false;
				Player_Available.Clear();
				Player_Available = null;

				// In IPL or tournament play the screen does not wait for Continue and runs the
				// same steps at once.
				if(isPlayingIPL || isPlayingTournament)
				{
					SetScroll_Position();
					
					selectBatsman = true;
	
					if(PlayerPrefs.GetInt(DataPrefix+"isPlayerBatting") == 1)
					{
						BatsmanScript.SharedInstance.setBatsManDetailsObject();
					}
					
					
					// Stops every coroutine running on this GameManager before the in-game state
					// is reset and the state changes.
					stopAllCoroutine = true ;
					StopAllCoroutines();
					InGamecontroller.SharedInstance.setCurrentInGameStateTo(INGAME_STATES.SHOW_PITCH);
					Debug.Log("  B1 ");
					GameStates.SetCurrent_State_TO(OverChange ? GAME_STATE.SELECT_OPENER : GAME_STATE.INGAME);
				}


			}
			gui.BeginGroup (19,111,920,529, "");
			PlayerListWindowAfterOut(0);
			gui.EndGroup();
			
			
			gui.BeginGroup (43,25,215,55.75f, "");
			gui.DrawTexture(0,-55.75f*playerTeamIndex,215,446, IMAGE_TYPE.TEX_COUNTRY_NAME_CENTER_171x112);
			gui.EndGroup();
			
			gui.DrawTexture(51,111,309,27, IMAGE_TYPE.TEX_CHOOSE_BATSMAN );
		}
		

		// Continue confirms the choice. Batsman details are set here only when the player bats,
		// because the opponent's pick already set them.
		if(gui.Button(747,80,211,68, IMAGE_TYPE.BTN_CONTINUE_NORMAL,IMAGE_TYPE.BTN_CONTINUE_ACTIVE,false,null,""))
		{
			Debug.Log("Continue12");
			SetScroll_Position();
			
			selectBatsman = true;
			
			if(PlayerPrefs.GetInt(DataPrefix+"isPlayerBatting") == 1)
			{
				BatsmanScript.SharedInstance.setBatsManDetailsObject();
			}
			
			
			stopAllCoroutine = true ;
			StopAllCoroutines();
			InGamecontroller.SharedInstance.setCurrentInGameStateTo(INGAME_STATES.SHOW_PITCH);
			Debug.Log("B2");
			// An over change leads to opener selection, except in IPL or weekly tournament play.
			GameStates.SetCurrent_State_TO(OverChange && !isPlayingIPL && !isPlayingWeekly_Tournament ? GAME_STATE.SELECT_OPENER: GAME_STATE.INGAME);
		}
		
		touchZone_PlayerAfterOut = new Rect(0, 0, 920 ,529);

		// Scrolling uses a one-finger drag inside the 920 by 529 list zone.
		if (Input.touchCount != 1)
			return;
		
		Touch touch = Input.touches[0];
		if(touch.phase == TouchPhase.Moved)
		{
			if(gui.Contains_POS(touchZone_PlayerAfterOut))
			{
				
				// deltaTime is scaled, so with a time scale of 0 the drag would move nothing; time
				// is restarted first.
				if(Time.timeScale == 0)
				{
					Time.timeScale = 1;
				}
				// A drag of 10 px in a 0.02 s frame moves the list by 10 × 0.02 × 20 = 4.
				scrollPosition_PlayerAfterOut.y += touch.deltaPosition.y * Time.deltaTime * 20;
			}
		}
		
	}
	
	/// <summary>
	/// Turns a touch into a list row. The y value is flipped from the bottom-origin touch space,
	/// the scroll offset is added and the margins are subtracted. For example, touch y 440 gives
	/// 200, plus a scroll of 100 gives 300, minus margins of 50 and 10 gives 240, and a row height
	/// of 80 gives row 3. The result is capped at numRows (numRows itself included) but not kept
	/// from going below 0.
	/// </summary>
	int TouchToRowIndex_PlayerAfterOut(Vector2 touchPos) {
		float adjustedTouchPos = 640 - touchPos.y;
		adjustedTouchPos += scrollPosition_PlayerAfterOut.y;
		adjustedTouchPos -= windowMargin_PlayerAfterOut.y;
		adjustedTouchPos -= listMargin_PlayerAfterOut.y;
		
		int index = (int)(adjustedTouchPos / rowSize_PlayerAfterOut.y);
		index = Mathf.Min(index, numRows_PlayerAfterOut);
		
		return index;
	}
	
	/// <summary>
	/// After-out list of the player's team. The 1230-high content scrolls inside a 467-high view,
	/// and the header shows the batsman and the runner.
	/// </summary>
	void PlayerListWindowAfterOut(int windowID)
	{
		
		Rect rect_window = new Rect(-32,63,967,467);
		Rect rect_content = new Rect(0,0,80,1230);
		scrollPosition_PlayerAfterOut = GUI.BeginScrollView(rect_window, scrollPosition_PlayerAfterOut, rect_content,false,false);
		
			gui.DrawTexture(20,0,919,261, IMAGE_TYPE.TEX_BATSMAN_SCREEN );
			
			gui.Label( 55, 60, 250, 75,PlayerTeam[BatsManIndex].Name, 30, myOrangeColor);
			gui.Label( 111, 116, 600, 75,PlayerTeam[BatsManIndex].batsManType == BATSMAN_TYPE.RH ? "Right Handed": "Left Handed" , 22, myGrayColor);
			gui.Label( 111, 164, 600, 75,PlayerTeam[BatsManIndex].BatsmanRuns +" Runs", 22, myGrayColor);
			gui.Label( 111, 211, 600, 75,PlayerTeam[BatsManIndex].BallsPlayed+" Balls", 22, myGrayColor);

			gui.Label( 618, 60, 250, 75,PlayerTeam[RunnerIndex].Name, 30, myOrangeColor);
			gui.Label( 686, 116, 600, 75,PlayerTeam[RunnerIndex].batsManType == BATSMAN_TYPE.RH ? "Right Handed": "Left Handed" , 22, myGrayColor);
			gui.Label( 686, 164, 600, 75,PlayerTeam[RunnerIndex].BatsmanRuns +" Runs", 22, myGrayColor);
			gui.Label( 686, 211, 600, 75,PlayerTeam[RunnerIndex].BallsPlayed+" Balls", 22, myGrayColor);
			
			gui.DrawTexture(19,264,920,971,IMAGE_TYPE.TEX_PLAYER_LIST);
			gui.DrawTexture( 620 ,285, 213,39, IMAGE_TYPE.TEX_BAT_SPRITE );
						
			// Rows are 82 px apart starting at 370, so the eleventh row (i = 10) sits at 1190,
			// inside the 1230 content.
			for(int i = 0 ; i < 11 ; i++)
			{
					// Yellow for out players takes precedence over orange for the two batsmen at
					// the crease.
					gui.Label( 69, i*82+370, 250, 75,PlayerTeam[i].Name, 22, PlayerTeam[i].isOut ? myYellowColor : BatsManIndex == i || RunnerIndex == i ? myOrangeColor : myGrayColor);
					gui.Label( 612, i*82+370, 200, 75,PlayerTeam[i].batsManType == BATSMAN_TYPE.RH ? "Right": "Left" ,18, PlayerTeam[i].isOut ? myYellowColor : BatsManIndex == i || RunnerIndex == i ? myOrangeColor : myGrayColor);
					gui.Label( 715, i*82+370, 200, 75,string.Empty+PlayerTeam[i].BatsmanRuns, 18, PlayerTeam[i].isOut ? myYellowColor : BatsManIndex == i || RunnerIndex == i ? myOrangeColor : myGrayColor);
					gui.Label( 815, i*82+370, 200, 75,string.Empty+PlayerTeam[i].BallsPlayed, 18, PlayerTeam[i].isOut ? myYellowColor : BatsManIndex == i || RunnerIndex == i ? myOrangeColor : myGrayColor);

					
					if(PlayerTeam[i].isOut)
					{
						gui.Label( 390, i*82+370, 175, 75,string.Empty+PlayerTeam[i].outStatus, 14, myYellowColor);
					}
					else if(  !PlayerTeam[i].isAvailable)
					{
						gui.Label( 403, i*82+370, 175, 75,"Not out", 14, myGrayColor);
					}
					
					// Only available players can be tapped. A tap changes the batsman only; the
					// runner stays.
					if(PlayerTeam[i].isAvailable && gui.Button( 50 , i*82+370-22, 860 ,75 ,string.Empty, GUIStyle.none ))
					{
						BatsMan_Selected_plate_y = i*82+370;
						BatsManIndex = i;
					}

			}
		
		GUI.EndScrollView();
	}
	
	/// <summary>
	/// Opponent version of the after-out list. It has as many rows as OpponentTeam, no tap targets
	/// and no yellow for out players.
	/// </summary>
	void OpponentListWindowAfterOut(int windowID)
	{
		
		Rect rect_window = new Rect(-32,63,967,467);
		Rect rect_content = new Rect(0,0,80,1230);
		scrollPosition_PlayerAfterOut = GUI.BeginScrollView(rect_window, scrollPosition_PlayerAfterOut, rect_content,false,false);
			
			gui.DrawTexture(20,0,919,261, IMAGE_TYPE.TEX_BATSMAN_SCREEN );
			
			gui.Label( 55, 60, 250, 75,OpponentTeam[BatsManIndex].Name, 30, myOrangeColor);
			gui.Label( 111, 116, 600, 75,OpponentTeam[BatsManIndex].batsManType == BATSMAN_TYPE.RH ? "Right Handed": "Left Handed" , 22, myGrayColor);
			gui.Label( 111, 164, 600, 75,OpponentTeam[BatsManIndex].BatsmanRuns +" Runs", 22, myGrayColor);
			gui.Label( 111, 211, 600, 75,OpponentTeam[BatsManIndex].BallsPlayed+" Balls", 22, myGrayColor);

			gui.Label( 618, 60, 250, 75,OpponentTeam[RunnerIndex].Name, 30, myOrangeColor);
			gui.Label( 686, 116, 600, 75,OpponentTeam[RunnerIndex].batsManType == BATSMAN_TYPE.RH ? "Right Handed": "Left Handed" , 22, myGrayColor);
			gui.Label( 686, 164, 600, 75,OpponentTeam[RunnerIndex].BatsmanRuns +" Runs", 22, myGrayColor);
			gui.Label( 686, 211, 600, 75,OpponentTeam[RunnerIndex].BallsPlayed+" Balls", 22, myGrayColor);
			
			gui.DrawTexture(19,264,920,971,IMAGE_TYPE.TEX_PLAYER_LIST);
			gui.DrawTexture( 620 ,285, 213,39, IMAGE_TYPE.TEX_BAT_SPRITE );
						
			for(int i = 0 ; i < OpponentTeam.Count ; i++)
			{
					gui.Label( 69, i*82 + 370, 250, 75,OpponentTeam[i].Name, 22, BatsManIndex == i || RunnerIndex == i ? myOrangeColor : myGrayColor);
					gui.Label( 612, i*82 + 370, 200, 75,OpponentTeam[i].batsManType == BATSMAN_TYPE.RH ? "Right": "Left" ,18, BatsManIndex == i || RunnerIndex == i ? myOrangeColor : myGrayColor);
					gui.Label( 715, i*82 + 370, 200, 75,string.Empty+OpponentTeam[i].BatsmanRuns, 18, BatsManIndex == i || RunnerIndex == i ? myOrangeColor : myGrayColor);
					gui.Label( 815, i*82 + 370, 200, 75,string.Empty+OpponentTeam[i].BallsPlayed, 18, BatsManIndex == i || RunnerIndex == i ? myOrangeColor : myGrayColor);

					
					if(OpponentTeam[i].isOut)
					{
						gui.Label( 420, i*82 + 370, 175, 75,string.Empty+OpponentTeam[i].outStatus, 14, myGrayColor);
					}
					else if(!OpponentTeam[i].isAvailable)
					{
						gui.Label( 420, i*82 + 370, 175, 75,string.Empty+OpponentTeam[i].outStatus, 14, myGrayColor);
					}
			}
		
		GUI.EndScrollView();
	}

	/// <summary>
	/// Start-of-innings batsman choice, with openers defaulting to team positions 0 and 1. When the
	/// opponent bats, its openers are taken as they are and the state changes after a delay of 1.2.
	/// When the player bats, the toggle and taps on rows choose.
	/// </summary>
	private void StartBatsmanSelectScreen()
	{
		gui.DrawTexture(0,0,960,640,IMAGE_TYPE.TEX_COMMON_BG);

		if(gui.isBackKeyPressed)
		{
			timeCounter ++;
			gui.Label(348,50,500,200,"Back key is disabled",24,SharedInstance.myBlueColor);
		}
		if (timeCounter > 80) {
			gui.isBackKeyPressed = false;
			timeCounter = 0;
		}

		{
			// The innings has not started, so the figures are fixed at zero.
			gui.Label( 609, 41, 400, 100,"EXTRAS : 0",18,myGrayColor);
			gui.Label( 726, 41, 400, 100,"OVERS : 0.0",18,myGrayColor);
			gui.Label( 848, 41, 400, 100,"RUNS : 0",18,myGrayColor);
		}
		
		if(PlayerPrefs.GetInt(DataPrefix+"isPlayerBatting") == 0)
		{
			if(selectBatsman)
			{
				BatsManIndex = 0;
				RunnerIndex = 1;
				
				BatsmanScript.SharedInstance.setBatsManDetailsObject();
				BatsMan_Selected_plate_y = y + BatsManIndex*34;
				Runner_Selected_plate_y = y + RunnerIndex*34;
				setGameStateAfter(GAME_STATE.INGAME,1.2f);
				selectBatsman = false;
			}
			
			SetScroll_Position();
			// The opponent list is drawn through gui.Window with id 0, not inside a group as the
			// player list is.
			gui.Window(0, 19,111,920,529, OpponentListWindow, "" , GUIStyle.none);
			gui.BeginGroup (43,25,215,55.75f, "");
			
			gui.DrawTexture(0,-55.75f*opponentTeamIndex,215,446, IMAGE_TYPE.TEX_COUNTRY_NAME_CENTER_171x112);
			gui.EndGroup();
			
			gui.DrawTexture(51,111,309,27, IMAGE_TYPE.TEX_CHOOSE_BATSMAN );
		}
		else
		{
			if(selectBatsman)
			{
				BatsManIndex = 0;
				RunnerIndex = 1;
				BatsMan_Selected_plate_y = y + BatsManIndex*34;
				Runner_Selected_plate_y = y + RunnerIndex*34;
				selectBatsman = false;
			}
			// The toggle returns its new value on each pass; storing it back keeps the choice
			// between opener and runner.
			selectOpener = gui.ToggleButton( 560,107,237,35, IMAGE_TYPE.BTN_SELECT_OPENER,IMAGE_TYPE.BTN_SELECT_RUNNER_UP,selectOpener,this.transform);
			
			gui.BeginGroup (19,111,920,529, "");
			PlayerListWindow(0);
			gui.EndGroup();
			
			gui.BeginGroup (43,25,215,55.75f, "");
			gui.DrawTexture(0,-55.75f*playerTeamIndex,215,446, IMAGE_TYPE.TEX_COUNTRY_NAME_CENTER_171x112);
			gui.EndGroup();
			
			gui.DrawTexture(51,111,309,27, IMAGE_TYPE.TEX_CHOOSE_BATSMAN );
			
		}

		if(gui.Button(747,80,211,68, IMAGE_TYPE.BTN_CONTINUE_NORMAL,IMAGE_TYPE.BTN_CONTINUE_ACTIVE,false,null,""))
		{
			Debug.Log("Continue13");
			SetScroll_Position();
			
			selectBatsman = true;
			
			if(PlayerPrefs.GetInt(DataPrefix+"isPlayerBatting") == 1)
			{
				BatsmanScript.SharedInstance.setBatsManDetailsObject();
			}
			// Stops every coroutine on this GameManager, including any delayed state change still
			// pending, before the state changes.
			stopAllCoroutine = true ;
			StopAllCoroutines();
			// At the start of an innings the match resumes with the batsman entering the ground
			// rather than at the pitch view.
			InGamecontroller.SharedInstance.setCurrentInGameStateTo(INGAME_STATES.BATSMAN_ENTERING_GROUND);
			
			GameStates.SetCurrent_State_TO(GAME_STATE.INGAME);
		}
		
		// Same drag scrolling as the after-out screen, applied to the start-of-innings list.
		touchZone_Player = new Rect(0, 0, 920 ,529);
		
		if (Input.touchCount != 1)
			return;
		
		Touch touch = Input.touches[0];
		if(touch.phase == TouchPhase.Moved)
		{
			if(gui.Contains_POS(touchZone_Player))
			{
				
				if(Time.timeScale == 0)
				{
					Time.timeScale = 1;
				}
				scrollPosition_Player.y += touch.deltaPosition.y * Time.deltaTime * 20;
			}
		}
		
	}
	
	/// <summary>
	/// Same row mapping as TouchToRowIndex_PlayerAfterOut, using the start-of-innings scroll,
	/// margins and row count.
	/// </summary>
	int TouchToRowIndex_Player(Vector2 touchPos) {
		float adjustedTouchPos = 640 - touchPos.y;
		adjustedTouchPos += scrollPosition_Player.y;
		adjustedTouchPos -= windowMargin_Player.y;
		adjustedTouchPos -= listMargin_Player.y;
		
		int index = (int)(adjustedTouchPos / rowSize_Player.y);
		index = Mathf.Min(index, numRows_Player);
		
		return index;
	}
	
	/// <summary>
	/// Start-of-innings line-up of the player's team: the opener and the runner on top, then every
	/// player. A tap on a row puts that player at the end the toggle above the list names (opener
	/// while selectOpener is set, runner otherwise); the two ends never take the same player.
	/// </summary>
	void PlayerListWindow(int windowID)
	{
		
		Rect rect_window = new Rect(-32,63,967,467);
		Rect rect_content = new Rect(0,0,80,1230);
		scrollPosition_Player = GUI.BeginScrollView(rect_window, scrollPosition_Player, rect_content,false,false);
		
			gui.DrawTexture(20,0,919,261, IMAGE_TYPE.TEX_BATSMAN_SCREEN );
			
			gui.Label( 55, 60, 250, 75,PlayerTeam[BatsManIndex].Name, 30, myOrangeColor);
			gui.Label( 111, 116, 600, 75,PlayerTeam[BatsManIndex].batsManType == BATSMAN_TYPE.RH ? "Right Handed": "Left Handed" , 22, myGrayColor);
			gui.Label( 111, 164, 600, 75,PlayerTeam[BatsManIndex].BatsmanRuns +" Runs", 22, myGrayColor);
			gui.Label( 111, 211, 600, 75,PlayerTeam[BatsManIndex].BallsPlayed+" Balls", 22, myGrayColor);

			gui.Label( 618, 60, 250, 75,PlayerTeam[RunnerIndex].Name, 30, myOrangeColor);
			gui.Label( 686, 116, 600, 75,PlayerTeam[RunnerIndex].batsManType == BATSMAN_TYPE.RH ? "Right Handed": "Left Handed" , 22, myGrayColor);
			gui.Label( 686, 164, 600, 75,PlayerTeam[RunnerIndex].BatsmanRuns +" Runs", 22, myGrayColor);
			gui.Label( 686, 211, 600, 75,PlayerTeam[RunnerIndex].BallsPlayed+" Balls", 22, myGrayColor);
			
			gui.DrawTexture(19,264,920,971,IMAGE_TYPE.TEX_PLAYER_LIST);
			gui.DrawTexture( 620 ,285, 213,39, IMAGE_TYPE.TEX_BAT_SPRITE );
						
			// Rows run over the whole PlayerTeam list here, not a fixed 11.
			for(int i = 0 ; i < PlayerTeam.Count ; i++)
			{
					gui.Label( 69, i*82+370, 250, 75,PlayerTeam[i].Name, 22, BatsManIndex == i || RunnerIndex == i ? myOrangeColor : myGrayColor);
					gui.Label( 612, i*82+370, 200, 75,PlayerTeam[i].batsManType == BATSMAN_TYPE.RH ? "Right": "Left" ,18, BatsManIndex == i || RunnerIndex == i ? myOrangeColor : myGrayColor);
					gui.Label( 715, i*82+370, 200, 75,string.Empty+PlayerTeam[i].BatsmanRuns, 18, BatsManIndex == i || RunnerIndex == i ? myOrangeColor : myGrayColor);
					gui.Label( 815, i*82+370, 200, 75,string.Empty+PlayerTeam[i].BallsPlayed, 18, BatsManIndex == i || RunnerIndex == i ? myOrangeColor : myGrayColor);

					// Same invisible 75-high hit area as the after-out list, 22 px above the row's
					// label.
					if(gui.Button( 50 , i*82+370-22, 860 ,75 ,string.Empty, GUIStyle.none ))
					{
						if(selectOpener && RunnerIndex != i)
						{
							BatsMan_Selected_plate_y = i*82+370;
							BatsManIndex = i;
						}
						else if(!selectOpener && BatsManIndex != i)
						{
							Runner_Selected_plate_y = i*82+370;
							RunnerIndex = i;
						}
					}
			}
		
		GUI.EndScrollView();
	}
	
	/// <summary>
	/// Start-of-innings line-up of the opponent, drawn through gui.Window: the same list as after a
	/// wicket, whose rows have no tap targets.
	/// </summary>
	void OpponentListWindow(int windowID)
	{
		OpponentListWindowAfterOut(windowID);
	}
	
	/// <summary>
	/// Shown after each over that leaves the innings going. Only players with a bowling type whose
	/// isBowlerAvailable is still set (cleared once their OverCount reaches OverLimit) can bowl it.
	/// The opponent's bowler is drawn at random and the match goes on by itself after 4 seconds;
	/// the player's side starts on its first available bowler and a tap on a row changes it.
	/// </summary>
	private void BowlerSelectScreen()
	{
		gui.DrawTexture(0,0,960,640,IMAGE_TYPE.TEX_COMMON_BG);

		SelectScreenFigures();
		
		// The player batting means the opponent bowls.
		if(PlayerPrefs.GetInt(DataPrefix+"isPlayerBatting") == 1)
		{
			// selectBowler is one-shot like selectBatsman: the over end (or Continue) sets it and
			// the first frame of this screen consumes it.
			if(selectBowler)
			{
				selectBowler = false;
				// Only players with a bowling type and overs left are candidates.
				Player_Available = GetAvailableBowlers(OpponentTeam);
				// The random pick is stored as the bowler's PlayerId; an empty candidate list
				// makes the indexer throw.
				BowlerIndex = ((Player_Details)Player_Available[UnityEngine.Random.Range(0,Player_Available.Count)]).PlayerId;
				BowlerScript.SharedInstance.SetBowlerDetailsObject();
				Bowler_Selected_plate_y = y + BowlerIndex*34;
				// The over change is settled once the next over has its bowler.
				OverChange = false;
				// Starts play again after a delay of 4 without waiting for Continue.
				setGameStateAfter(GAME_STATE.INGAME ,4);
				Player_Available.Clear();
				Player_Available = null;
			}
			
			gui.BeginGroup (19,111,920,529, "");
			OpponentBowlerListWindow(0);
			gui.EndGroup();
			
			gui.BeginGroup (43,25,215,55.75f, "");
			gui.DrawTexture(0,-55.75f*opponentTeamIndex,215,446, IMAGE_TYPE.TEX_COUNTRY_NAME_CENTER_171x112);
			gui.EndGroup();
		}
		else
		{
			if(selectBowler)
			{
				selectBowler = false;
				Player_Available = GetAvailableBowlers(PlayerTeam);
				// The player's side starts on its first available bowler in line-up order.
				BowlerIndex = ((Player_Details)Player_Available[0]).PlayerId;
				Bowler_Selected_plate_y = y + BowlerIndex*34;
				Player_Available.Clear();
				Player_Available = null;
			}
			
			gui.BeginGroup (19,111,920,529, "");
			PlayerBowlerListWindow(0);
			gui.EndGroup();
			
			gui.BeginGroup (43,25,215,55.75f, "");
			gui.DrawTexture(0,-55.75f*playerTeamIndex,215,446, IMAGE_TYPE.TEX_COUNTRY_NAME_CENTER_171x112);
			gui.EndGroup();
		}
		
		// Drawn after the list so the heading stays on top of it.
		gui.Label(51,104,400,40, "CHOOSE BOWLER", 26, myOrangeColor);

		// Continue sets the bowler details for whichever side bowls and clears the over change. It
		// then returns to the pitch view.
		if(gui.Button(747,80,211,68, IMAGE_TYPE.BTN_CONTINUE_NORMAL,IMAGE_TYPE.BTN_CONTINUE_ACTIVE,false,null,""))
		{
			SetScroll_Position();
			
			selectBowler = true;
			OverChange = false;
			BowlerScript.SharedInstance.SetBowlerDetailsObject();
			
			stopAllCoroutine = true ;
			StopAllCoroutines();
			InGamecontroller.SharedInstance.setCurrentInGameStateTo(INGAME_STATES.SHOW_PITCH);
			GameStates.SetCurrent_State_TO(GAME_STATE.INGAME);
		}
		
		// Same drag scrolling, applied to the bowler list.
		touchZone_PlayerBowling = new Rect(0, 0, 920 ,529);

		if (Input.touchCount != 1)
			return;
		
		Touch touch = Input.touches[0];
		if(touch.phase == TouchPhase.Moved)
		{
			if(gui.Contains_POS(touchZone_PlayerBowling))
			{
				if(Time.timeScale == 0)
				{
					Time.timeScale = 1;
				}
				scrollPosition_PlayerBowling.y += touch.deltaPosition.y * Time.deltaTime * 20;
			}
		}
	}
	
	/// <summary>
	/// Players of the team, in line-up order, who have a bowling type and overs left.
	/// </summary>
	ArrayList GetAvailableBowlers(System.Collections.Generic.List<Player_Details> team)
	{
		// An empty list is returned when no player qualifies.
		ArrayList bowlers = new ArrayList();
		for(int j = 0 ; j < team.Count ; j++)
		{
			if(team[j].BowlerBowlingType != BOWLER_TYPE.NONE && team[j].isBowlerAvailable)
			{
				bowlers.Add(team[j]);
			}
		}
		return bowlers;
	}
	
	void PlayerBowlerListWindow(int windowID)
	{
		// Only the player's own bowlers can be tapped.
		BowlerListWindow(PlayerTeam, true);
	}
	
	void OpponentBowlerListWindow(int windowID)
	{
		// The opponent's bowlers are only shown.
		BowlerListWindow(OpponentTeam, false);
	}
	
	/// <summary>
	/// The bowlers of a team in the rows of the bowling score card. Bowlers out of overs are yellow
	/// and the chosen one orange; only bowlers with overs left can be tapped, and only when
	/// canPick is set.
	/// </summary>
	void BowlerListWindow(System.Collections.Generic.List<Player_Details> team, bool canPick)
	{
		// The content height of 971 matches the score-card texture, so the whole card can be
		// scrolled into view.
		Rect rect_window = new Rect(-32,63,967,467);
		Rect rect_content = new Rect(0,0,80,971);
		scrollPosition_PlayerBowling = GUI.BeginScrollView(rect_window, scrollPosition_PlayerBowling, rect_content,false,false);
		
			gui.DrawTexture(19,0,920,971,IMAGE_TYPE.TEX_PLAYER_LIST);
			gui.DrawTexture(350,19,213,39,IMAGE_TYPE.TEX_BALL_SPRITE);
			
			// row counts only listed bowlers, so players without a bowling type leave no gaps.
			int row = 0;
			for(int i = 0 ; i < team.Count ; i++)
			{
				if(team[i].BowlerBowlingType == BOWLER_TYPE.NONE)
				{
					continue;
				}
				// Rows are 80 px apart, with the name 25 px below the figures as on the score card.
				float rowY = y + row*80 + 203 - 255;
				// Yellow for a bowler out of overs takes precedence over orange for the chosen
				// one.
				Color rowColor = !team[i].isBowlerAvailable ? myYellowColor : BowlerIndex == i ? myOrangeColor : myGrayColor;
				gui.Label( 69, rowY + 25, 250, 75, team[i].Name, 22, rowColor);
				// Any bowling type other than the two fast kinds is labelled Spin.
				gui.Label( 275, rowY, 200, 75, team[i].BowlerBowlingType == BOWLER_TYPE.FAST_BOWLER ? "Fast" : team[i].BowlerBowlingType == BOWLER_TYPE.MEDIUM_FAST_BOWLER ? "Medium Fast" : "Spin", 18, rowColor, TextAnchor.MiddleCenter);
				gui.Label( 392, rowY, 200, 75, team[i].BowlerRuns + " Runs", 18, rowColor, TextAnchor.MiddleCenter);
				gui.Label( 505, rowY, 200, 75, team[i].Wickets + " Wickets", 18, rowColor, TextAnchor.MiddleCenter);
				gui.Label( 628, rowY, 200, 75, team[i].Maidens + " Maidens", 18, rowColor, TextAnchor.MiddleCenter);
				gui.Label( 740, rowY, 200, 75, team[i].OverCount + " Overs", 18, rowColor, TextAnchor.MiddleCenter);
				
				if(canPick && team[i].isBowlerAvailable && gui.Button( 50 , rowY, 860 ,75 ,string.Empty, GUIStyle.none ))
				{
					// BowlerIndex takes the team-list position here, while the automatic picks
					// store a PlayerId.
					Bowler_Selected_plate_y = (int)rowY;
					BowlerIndex = i;
				}
				row++;
			}
		
		GUI.EndScrollView();
	}

}
