/*
 * Switches the game between its play modes by setting DataPrefix, the mode flags and the persisted
 * weekly-tournament flag, then moving GameStates to the next screen, often only when Total_Coins
 * reaches that mode's entry threshold. The quick-match, tournament and fun branches run only when
 * DataPrefix already holds that mode's letter and its PlayerPrefs selection flag is 1. It also
 * awards coins from the sub-challenge star counters and objective flags on InGamecontroller.
 * Finally, it sends map/reduce requests that total supporters and daily runs per registered team.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System;
public partial class GameManager : MonoBehaviour
{

	#region IPL Server Loader
	//time-table
	public static string GroupATeamTime
	{
		get;set;
	}
	public static string GroupBTeamTime
	{
		get;set;
	}
	#endregion

	#region Points Calculation
	
	/// <summary>
	/// The first tier that matches wins, checked 1, then 2, then 3 stars, so Ten=3 with Eleven=1
	/// adds only 1000 coins.
	/// </summary>
	private void Group_3_SubChallenges()
	{
		if(InGamecontroller.SharedInstance.SC1_Ten_StarCounter==1 ||
		   InGamecontroller.SharedInstance.SC1_Eleven_StarCounter==1||
		   InGamecontroller.SharedInstance.SC1_Tweleve_StarCounter==1||
		   InGamecontroller.SharedInstance.SC1_Thirteen_StarCounter==1||
		   InGamecontroller.SharedInstance.SC1_Fourteen_StarCounter==1||
		   InGamecontroller.SharedInstance.SC1_Fifteen_StarCounter==1)
		{
			Total_Coins+=1000;
		}
		else if(InGamecontroller.SharedInstance.SC1_Ten_StarCounter==2 ||
		        InGamecontroller.SharedInstance.SC1_Eleven_StarCounter==2 ||
		        InGamecontroller.SharedInstance.SC1_Tweleve_StarCounter==2 ||
		        InGamecontroller.SharedInstance.SC1_Thirteen_StarCounter==2 ||
		        InGamecontroller.SharedInstance.SC1_Fourteen_StarCounter==2 ||
		        InGamecontroller.SharedInstance.SC1_Fifteen_StarCounter==2 )
		{
			Total_Coins+=2000;
		}
		
		else if(InGamecontroller.SharedInstance.SC1_Ten_StarCounter==3 ||
		        InGamecontroller.SharedInstance.SC1_Eleven_StarCounter==3 ||
		        InGamecontroller.SharedInstance.SC1_Tweleve_StarCounter==3 ||
		        InGamecontroller.SharedInstance.SC1_Thirteen_StarCounter==3 ||
		        InGamecontroller.SharedInstance.SC1_Fourteen_StarCounter==3 ||
		        InGamecontroller.SharedInstance.SC1_Fifteen_StarCounter==3 ) 
		{
			Total_Coins+=3000;
		}
		
		Debug.Log (" **********Group_3_SubChallengess");
		// The objective rewards are assigned, not added: a flag that is false leaves that field at
		// whatever value it already held.
		if(InGamecontroller.SharedInstance.primaryObj)
		{
			primaryCoins=1000;
		}
		if(InGamecontroller.SharedInstance.secondaryObj1)
		{
			secondary1Coins=1000;
		}
		if(InGamecontroller.SharedInstance.secondaryObj2)
		{
			secondary2Coins=1000;
		}
	}
	#endregion

	public void LoadSelectedPlayMode()
	{
		if(DataPrefix.Equals("Q") && PlayerPrefs.GetInt("QuickMatchSelected")==1)
		{
			DataPrefix="Q";
			isInsufficientBal2=false;
			IngameFlag=false;
			isVunglePlayedForFreeCoins=false;
			isFunMode=false;
			isPlayingWeekly_Tournament=false;
			PlayerPrefs.SetInt("isPlayingWeekly_Tournament", (isPlayingWeekly_Tournament)?1:0);
			
			isPlayingIPL=false;
			
			// Quick match needs at least 100 coins; below that the player goes back to the main
			// menu.
			if(Total_Coins >= 100)
			{
				GameStates.SetCurrent_State_TO(GAME_STATE.SELECT_TEAM);	
			}else
			{
				GameStates.SetCurrent_State_TO(GAME_STATE.MAIN_MENU);	
			}
			
		}else if(DataPrefix.Equals("T") && PlayerPrefs.GetInt("TournamentSelected")==1)
		{
			DataPrefix="T";
			isInsufficientBal2=false;
			IngameFlag=false;
			isVunglePlayedForFreeCoins=false;
			isPlayingWeekly_Tournament=false;
			isFunMode=false;
			PlayerPrefs.SetInt("isPlayingWeekly_Tournament", (isPlayingWeekly_Tournament)?1:0);
			isPlayingIPL=false;
			
			// Bets are reset before the coin check, so they are cleared even when the player
			// cannot afford the tournament.
			ResetBets();
			// A tournament needs at least 1000 coins.
			if(Total_Coins >= 1000)
			{
				isPlayingTournament = true;
				// Keys are prefixed with the mode letter, so these write "TisBattingOnly" and the
				// like, fixing the tournament to batting plus bowling.
				PlayerPrefs.SetInt(DataPrefix+"isBattingOnly", 0 );
				PlayerPrefs.SetInt(DataPrefix+"isBowlingOnly", 0 );
				PlayerPrefs.SetInt(DataPrefix+"isBattingBowling", 1);
				
				PlayerPrefs.SetInt("ShowTournamentTeamSelectScreen", 0);
				
				if(PlayerPrefs.GetInt("ShowTournamentTeamSelectScreen") == 0)
				{	
					
					Tournament_PopUp_Flag=false;
					GameStates.SetCurrent_State_TO(GAME_STATE.SELECT_TEAM_TOUR);	
					
				}else
				{
					if(Store.SharedInstance.isUnLock(STORE.JUMP_TO_SEMIFINAL))
					{
						setJumpToSemiFinal_From_Menu();
					}
					
					setTournamentParameters();
					Tournament_PopUp_Flag=true;
					
					// Rounds 0 to 2 show the group points table; round 3 and above go to the
					// knockout match screen.
					if(SharedInstance.playerTournamentRoundIndex < 3)
					{			
						GameStates.SetCurrent_State_TO(GAME_STATE.GROUP_POINTS_TABLE);	
					}else
					{
						GameStates.SetCurrent_State_TO(GAME_STATE.TOUR_TEAMS_MATCH);	
					}
				}
			}else
			{
				GameStates.SetCurrent_State_TO(GAME_STATE.MAIN_MENU);	
			}
		}else if(DataPrefix.Equals("H") && PlayerPrefs.GetInt("isFunModeSET")==1)
		{
			DataPrefix="H";
			isVunglePlayedForFreeCoins=false;
			isPlayingWeekly_Tournament=false;
			PlayerPrefs.SetInt("isPlayingWeekly_Tournament", (isPlayingWeekly_Tournament)?1:0);
			isPlayingTournament = false;
			isPlayingIPL=false;
			
			isInsufficientBal2=false;
			IngameFlag=false;
			// No screen change happens here; whatever follows is left to setFunModeParameters.
			setFunModeParameters();
		}
	}
	public void LoadWeeklyTournament()
	{
		DataPrefix="W";
		isVunglePlayedForFreeCoins=false;
		IngameFlag=false;
		isFunMode=false;
		
		isPlayingTournament = false;
		isPlayingWeekly_Tournament = true;
		PlayerPrefs.SetInt("isPlayingWeekly_Tournament", (isPlayingWeekly_Tournament)?1:0);
		isPlayingIPL=false;
		// The weekly tournament needs at least 5000 coins; terms acceptance is reset so the TERMS
		// screen must be accepted again.
		if(Total_Coins >= 5000)
		{
			GameStates.SetCurrent_State_TO(GAME_STATE.TERMS);	
			isAcceptedTerms = false;
		}else
		{
			GameStates.SetCurrent_State_TO(GAME_STATE.MAIN_MENU);	
		}
	}
	
	
	/// <summary>
	/// Unlike the other modes there is no coin check: IPL mode is always entered and the player
	/// lands on the main menu.
	/// </summary>
	public void LoadIPL_Tournament()
	{
		DataPrefix="IPL";
		isVunglePlayedForFreeCoins=false;
		IngameFlag=false;
		isFunMode=false;
		isPlayingTournament = false;
		isPlayingWeekly_Tournament = false;
		PlayerPrefs.SetInt("isPlayingWeekly_Tournament", (isPlayingWeekly_Tournament)?1:0);
		isPlayingIPL=true;
		GameStates.SetCurrent_State_TO(GAME_STATE.MAIN_MENU);	
		
		
	}
	
	
	
	public void UpdateTimeFromServer()
	{
		
	}
	public void GetTimeTableOfIPL()
	{
		
	}
	/// <summary>
	/// Tags which aggregate a map/reduce result belongs to, so one request method can serve several
	/// totals.
	/// </summary>
	public enum TypeOfMapReduceRequest
	{
		TOTALDAILYRUNS,
		TOTALSUPPORTER,
		TOURNAMENTTOTALSCORE,
		
	}
	// This functin Calls all the map requests which are used for finding DailyRun Request and also for support repot-card in IPL tournament
	public void CallMapRequest()
	{
		// Each request groups records by registeredTeam and sums one field, count for supporters
		// and dailyRuns for daily runs; any exception is only logged, so a failed first request
		// also skips the second.
		try
		{
			//To knows each Team's supporters so that we can report our status
			SharedInstance.FindObjectByMapReduce("function map(){ emit(this.registeredTeam,this.count);}", "function sum(registeredTeam, count){        return Array.sum(count);}", TypeOfMapReduceRequest.TOTALSUPPORTER);
			
			//To knows records of Individual players who played Daily Runs.
			SharedInstance.FindObjectByMapReduce("function map(){ emit(this.registeredTeam,this.dailyRuns);}", "function sum(registeredTeam, dailyRuns){        return Array.sum(dailyRuns);}", TypeOfMapReduceRequest.TOTALDAILYRUNS);
			
		}catch(Exception e)
		{
			Debug.Log("Exception occur"+e.Message);
		}
		
	}
	
	public void CallBeforeSettingT20_FIXTURE_SCREEN() 
	{
		
	}
	/// <summary>
	/// There is no yield, so the work runs as soon as the method is called and the caller gets null
	/// rather than an enumerator.
	/// </summary>
	public IEnumerator Loader()
	{
		// With more than one group team the fixture screen starts at the top (0); with one or none
		// it is offset down by 34.12.
		if(groupTeams.Count > 1)
		{
			T20_FIXTURE_SCREEN_YPos = 0.0f;
		}
		else{
			T20_FIXTURE_SCREEN_YPos = 34.12f ;
		}
		UpdateTimeFromServer();
		return null;
	}
	
	public void PostIPLDataToServer()
	{
	}
	
	public void PostTotalRunIplToServer()
	{
	}
	
	/// <summary>
	/// Every '/' becomes '_', e.g. "a/b/c" gives "a_b_c".
	/// </summary>
	public static string ReplaceString(string p)
	{
		StringBuilder builder = new StringBuilder(p);
		builder.Replace('/', '_');
		return builder.ToString();
	}
	
	public void FindObjectByMapReduce(string mapFunction,string reduceFunction,TypeOfMapReduceRequest requestType)
	{
	}
	public void AddPopupMessage(string message, float duration)
	{
	}
}
