/*
 * Keeps the event's match schedule and each player's progress on every match's objectives, and
 * turns that progress into stars, points and a leaderboard score. The persistent singleton
 * downloads the schedule JSON, then builds one IPLMatch component per schedule entry and sets the
 * primary and secondary start timestamps. Later per-match updates are routed to the match indexed
 * by their match number. Game code reports attempts, achievements and completions through the
 * update methods, which write the values onto the match's primary objective or one of its four
 * secondary objectives and save them. Star totals are then recomputed across all matches, stored
 * and submitted.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using System;
using CMiniJSON;
using JetFuel.GooglePlayGameServices;

public class IPLEventManager : MonoBehaviour
{
	/// <summary>
	/// Objective kinds, held only as the currently playing objective; the scoring code below
	/// indexes objectives by number instead.
	/// </summary>
	public enum Objective
	{
		None,
		ThreeOversMatch,
		SixObjective,
		FourObjective,
		MaxRunInOver,
		MaxRunInLastOver}
	;

	/// <summary>
	/// Stage of a match; getBonusFactor maps it to the star multiplier (2, 3 or 5).
	/// </summary>
	public enum MATCH_TYPE
	{
		LEAGUE,
		QUALIFIER,
		FINAL}
	;

	static IPLEventManager sInstance;
	int mCurrentlySelectedTeam;


	// useed storing and retriving data
	Objective mCurrentPlayingObjective;
	int mCurrentPlayingObjectiveNumber;
	int mCurrentPlayingObjectiveTypeNumber;


	/// <summary>
	/// Starts at 1 until game code sets it.
	/// </summary>
	int mCurrentPlayingMatch = 1;
	/// <summary>
	/// Set only after a schedule body parsed as a JSON object.
	/// </summary>
	public bool scheduledataRecieved;
	/// <summary>
	/// Top-level schedule object; its entry count is the number of matches, and it is null until a
	/// schedule has been received.
	/// </summary>
	Dictionary<string,object> iplScheduleData;
	Dictionary<string,object> perMatchDataRecieved;
	Dictionary<string,object> perMatchDataObjs;
	Dictionary<string,object> perMatchDataSingleObj;
	/// <summary>
	/// Match components in schedule order; a match number is always its index here.
	/// </summary>
	List<IPLMatch> iplMatchList = new List<IPLMatch> ();
	IPLMatch iplMatchObj;
	/// <summary>
	/// 54000 seconds, that is 15 hours, returned by getSecondaryValidTime.
	/// </summary>
	int secondaryObjectiveValidSecs = 54000;
	int m_IPLEventsTotalStars;
	public int eventIndex;



	// Use this for initialization

	void Awake()
	{
		// The first instance survives scene loads and becomes Instance; any later copy destroys
		// its own GameObject, so only one manager exists after Awake.
		if (sInstance == null) 
		{
			DontDestroyOnLoad (gameObject);
			sInstance = this; 
		}
		else
		{
			Destroy(gameObject);
		}
	} 

	void Start()
	{
		Debug.Log(" IPLEventManager start");
	}


	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Null until the first Awake has run.
	/// </summary>
	public static IPLEventManager Instance
	{
		get{ return sInstance; }
	}



	public int CurrentPlayingMatch
	{
		get{ return mCurrentPlayingMatch; }
		set{ mCurrentPlayingMatch = value; }
	}	

	public int CurrentlySelectedTeam
	{
		get{return mCurrentlySelectedTeam;}
		set{ mCurrentlySelectedTeam = value;}
	}

	//   ============= use it for data storage when stored in database =====


	public Objective CurrentPlayingObjective
	{
		get{ return mCurrentPlayingObjective; }
		set{ mCurrentPlayingObjective = value; }
	}	

	public int CurrentPlayingObjectiveNumber
	{
		get{ return mCurrentPlayingObjectiveNumber; }
		set{ mCurrentPlayingObjectiveNumber= value; }
	}	

	public int CurrentPlayingObjectiveTypeNumber
	{
		get{ return mCurrentPlayingObjectiveTypeNumber; }
		set{ mCurrentPlayingObjectiveTypeNumber= value; }
	}	


	// calling ipl schedule

	public IEnumerator callMatchSchedule()
	{
		// Coroutine; it must be run with StartCoroutine so the yield waits for the download.
		string scheduleURL = "https://downloads.example/match_info/prod/matches.json";

		WWW www = new WWW(scheduleURL);
		yield return www;
		// A body that is not a JSON object (an error page) is handled as a failed request.
		if (!string.IsNullOrEmpty(www.text) && Json.Deserialize(www.text) is Dictionary<string,object>)
		{
			Debug.Log(" schdeuluye "+www.text);
			string response = www.text;
			// The body is parsed again inside iplEventJson, which replaces the schedule and builds
			// the match list.
			scheduledataRecieved = true;
			Instance.iplEventJson(response);
		}
		else 
		{
			
			Debug.Log(" Schdule error ");
			// On an empty or non-object body the flag stays false and the game manager is told the
			// connection failed.
			GameManager.SharedInstance.ipl2017InternetLost();

		}
	}

	/// <summary>
	/// Fetches one match's update file; unlike the schedule, a failed fetch is only logged.
	/// </summary>
	public IEnumerator callUpdatedData(int matchNo)
	{

		string updateDataURL = "https://downloads.example/match_info/prod/match"+matchNo+".json";
		Debug.Log("updateDataResult" + updateDataURL);
		WWW www = new WWW(updateDataURL);
		yield return www;
		if (!string.IsNullOrEmpty(www.text) && Json.Deserialize(www.text) is Dictionary<string,object>)
		{
			string response = www.text;
			Debug.Log(" match update "+response);
			Instance.setdataAfterUpdatedResultsRecieved(response);
		}
		else 
		{
			Debug.Log(" Schdule error ");
		}
	}

	public void iplEventJson(string strResponse)  // json from net containing oly parents events
	{
		// A body that is not a JSON object leaves iplScheduleData null, and loadIPLMatch then
		// fails when it counts the matches.
		iplScheduleData = Json.Deserialize(strResponse) as Dictionary<string,object>;
		Debug.Log("  iplScheduleDataiplScheduleData ");
		loadIPLMatch();

	}

	public void setdataAfterUpdatedResultsRecieved(string response)
	{
		// Expects a "MatchUpdate" object with an "objective0" entry holding the match number; a
		// missing key throws before any match is changed.
		perMatchDataRecieved = Json.Deserialize(response) as Dictionary<string,object>;
		perMatchDataObjs = perMatchDataRecieved["MatchUpdate"] as Dictionary<string,object>;

		perMatchDataSingleObj = perMatchDataObjs["objective0"] as Dictionary<string,object>;
		int matchNo = int.Parse(perMatchDataSingleObj[IPLPrimaryObjective.matchNoIdentifier].ToString());

		// The whole MatchUpdate object is passed on, so the match can read all its objectives from
		// it.
		updateMatchRecieved(matchNo,perMatchDataObjs);

	}

	public void updateMatchRecieved(int matchNo,Dictionary<string,object> dict)
	{
		// matchNo is a list index, so it must lie within the loaded schedule.
		iplMatchList[matchNo].updatePrimaryObjective(matchNo,dict);
	}

	public Dictionary<string,object> getIPLScheduleRef()
	{
		return iplScheduleData;
	}

	/// <summary>
	/// Must run after iplScheduleData is set; calling it again appends a second set of components
	/// and list entries.
	/// </summary>
	public void loadIPLMatch()
	{
		Debug.Log(" getNoOfIPLMatches "+getNoOfIPLMatches());
		for (int i=0; i<getNoOfIPLMatches(); i++) {

			iplMatchObj = gameObject.AddComponent<IPLMatch>();

			iplMatchObj.iplMatchNo = i;
			// init runs first because the timestamp setters below read the primary objective's
			// date and time strings.
			iplMatchObj.initIPLMatch (iplMatchObj.iplMatchNo);
			iplMatchList.Add (iplMatchObj);
			
			setMatchStartTimestamps (iplMatchObj.iplMatchNo);
			// Secondary start times are taken from the primary's end, so the primary must be
			// initialised before this call.
			setSecondaryStartTimestamps (iplMatchObj.iplMatchNo);
			iplMatchObj.addMatchTimers (iplMatchObj.iplMatchNo);
			
		}

		// Restores the last persisted total; it is recomputed only when updateTotalStars runs.
		Instance.IPLEventsTotalStars  = PlayerPrefsPlus.GetInt ("totalStars");


	}

	public void setMatchStartTimestamps(int match)
	{
		iplMatchList[match].iplPrimaryObjective.startTimeInTimestamp = Instance.getIPLPrimaryObjectiveStartTimeStamp(match);
	}

	public void setSecondaryStartTimestamps(int match)
	{
		// All four secondary objectives get the same start: the primary objective's end timestamp.
		for (int secondaryNo=0; secondaryNo<4; secondaryNo++) 
		{
			iplMatchList[match].listIplSecondaryObjective[secondaryNo].startTimeInTimestamp = Instance.getIPLPrimaryObjectiveEndTimeStamp(match);
		}
	}
		

	public int getNoOfIPLMatches()
	{
		return iplScheduleData.Count;
	}

	public int getNoOfIPLMatchObjectives()
	{
		// One primary plus four secondary objectives per match; updateTotalStars relies on this
		// count.
		return 5;
	}
		
	public string getIPLTeamAName(int matchNo)
	{
		return iplMatchList [matchNo].iplPrimaryObjective.teamA;
	}

	public string getIPLTeamBName(int matchNo)
	{
		return iplMatchList [matchNo].iplPrimaryObjective.teamB;
	}

	public string getIPLMatchStartTime(int matchNo)
	{
		return iplMatchList [matchNo].iplPrimaryObjective.startTime;
	}

	public string getIPLMatchStartDate(int matchNo)
	{
		return iplMatchList [matchNo].iplPrimaryObjective.startDate;
	}

	public string getIPLMatchDisplayStartDate(int matchNo)
	{
		// Date strings use "##" as separator; this swaps it for "-" for display only.
		return iplMatchList [matchNo].iplPrimaryObjective.startDate.Replace("##","-");
	}

	public string getIPLMatchEndTime(int matchNo)
	{
		return iplMatchList [matchNo].iplPrimaryObjective.endTime;
	}

	public string getIPLMatchEndDate(int matchNo)
	{
		return iplMatchList [matchNo].iplPrimaryObjective.endDate;
	}

	public string getIPLMatchResult(int matchNo)
	{
		return iplMatchList [matchNo].iplPrimaryObjective.resultTeamWon;
	}

	/// <summary>
	/// teamNo 0 selects team A; any other value selects team B. This reads secondary objective 0,
	/// while the three methods below read objectives 1, 2 and 3.
	/// </summary>
	public int getIPLMatchSixesTarget(int matchNo, int teamNo)
	{
		int targetReturn=0;
		if(teamNo == 0)
		{
			targetReturn = iplMatchList [matchNo].listIplSecondaryObjective [0].targetTeamA;
		}
		else
		{
			targetReturn = iplMatchList [matchNo].listIplSecondaryObjective [0].targetTeamB;
		}

		return targetReturn;
	}

	public int getIPLMatchesFoursTarget(int matchNo, int teamNo)
	{
		int targetReturn=0;

		if(teamNo == 0)
		{
			targetReturn = iplMatchList [matchNo].listIplSecondaryObjective [1].targetTeamA;
		}
		else
		{
			targetReturn = iplMatchList [matchNo].listIplSecondaryObjective [1].targetTeamB;
		}

		return targetReturn;
	}

	public int getIPLMatchesMaxRunsInOverTarget(int matchNo,int teamNo)
	{
		int targetReturn=0;

		if(teamNo == 0)
		{
			targetReturn = iplMatchList [matchNo].listIplSecondaryObjective [2].targetTeamA;
		}
		else
		{
			targetReturn = iplMatchList [matchNo].listIplSecondaryObjective [2].targetTeamB;
		}

		return targetReturn;
	}

	public int getIPLMatchesMaxRunsInLastOverTarget(int matchNo,int teamNo)
	{
		int targetReturn=0;

		if(teamNo == 0)
		{
			targetReturn = iplMatchList [matchNo].listIplSecondaryObjective [3].targetTeamA;
		}
		else
		{
			targetReturn = iplMatchList [matchNo].listIplSecondaryObjective [3].targetTeamB;
		}

		return targetReturn;
	}

	public string getWinningTeam(int matchNo)
	{
		return iplMatchList [matchNo].iplPrimaryObjective.resultTeamWon;
	}

	public bool isMatchTeamDecided(int matchNo)
	{
		// A match whose either side is still "TBD" counts as undecided.
		if(iplMatchList [matchNo].iplPrimaryObjective.teamA.Equals ("TBD") || iplMatchList [matchNo].iplPrimaryObjective.teamB.Equals ("TBD") )
		{
			return false;
		}
		return true;
	}

	public bool isMatchResultDecided(int matchNo)
	{
		// Both "TBD" and "Tie" count as undecided, so a tie never settles a prediction.
		if( iplMatchList[matchNo].iplPrimaryObjective.resultTeamWon.Equals ("TBD") || iplMatchList[matchNo].iplPrimaryObjective.resultTeamWon.Equals ("Tie")  )
		{
			return false;
		}
		return true;
	}

	public int getIPLPrimaryObjectiveStartTimeStamp(int matchNo)
	{
		Debug.Log(" matchNo "+matchNo);
		string stringDate = iplMatchList[matchNo].iplPrimaryObjective.startDate;
		string stringTime = iplMatchList[matchNo].iplPrimaryObjective.startTime;
		Debug.Log (" date "+ stringDate + "  "+stringTime);
		// Dates and times are parsed in the schedule's own string formats; the getter on the end
		// side does the same with the end fields.
		Timer timer = new Timer ();
		return timer.getTimeStampFromStringInput (stringDate, stringTime);
	}

	public int getSecondaryValidTime()
	{
		return secondaryObjectiveValidSecs;
	}

	public int getMatchNo(int matchNo)
	{
		return iplMatchList[matchNo].iplPrimaryObjective.dataMatchNo;
	}

	public int IPLEventsTotalStars
	{
		get{return m_IPLEventsTotalStars;}
		set{ m_IPLEventsTotalStars = value;}
	}


	/// <summary>
	/// Combines the match's lock flag with isMatchResultDecided; it does not read any secondary
	/// objective.
	/// </summary>
	public bool isSecondaryObjectiveLocked(int matchNo)
	{
		return !iplMatchList[matchNo].secondaryObjectiveLocked && isMatchResultDecided(matchNo);
	}
		
	public int getIPLPrimaryObjectiveEndTimeStamp(int matchNo)
	{
		Debug.Log(" matchNo ### "+matchNo);
		string stringDate = iplMatchList[matchNo].iplPrimaryObjective.endDate;
		string stringTime = iplMatchList[matchNo].iplPrimaryObjective.endTime;
		Debug.Log (" date "+ stringDate + "  "+stringTime);
		Timer timer = new Timer ();
		return timer.getTimeStampFromStringInput (stringDate, stringTime);
	}

	/// <summary>
	/// objType 0 selects the primary objective and ignores objNo; any other objType uses objNo as
	/// the secondary index 0 to 3. The getters below follow the same rule.
	/// </summary>
	public int getStars(int matchNo,int objNo,int objType)
	{
		if(objType == 0)
		{
			return iplMatchList [matchNo].iplPrimaryObjective.stars;
		}
		return iplMatchList [matchNo].listIplSecondaryObjective [objNo].stars;
	}

	public int getAttempts(int matchNo,int objNo,int objType)
	{
		if(objType == 0)
		{
			return iplMatchList [matchNo].iplPrimaryObjective.attempts;
		}
		return iplMatchList [matchNo].listIplSecondaryObjective [objNo].attempts;
	}

	public int getAchievedStatus(int matchNo,int objNo,int objType)
	{
		if(objType == 0)
		{
			return iplMatchList [matchNo].iplPrimaryObjective.achieved;
		}
		return iplMatchList [matchNo].listIplSecondaryObjective [objNo].achieved;
	}

	public int getPoints(int matchNo,int objNo,int objType)
	{
		if(objType == 0)
		{
			return iplMatchList [matchNo].iplPrimaryObjective.points;
		}
		return iplMatchList [matchNo].listIplSecondaryObjective [objNo].points;
	}

	/// <summary>
	/// Attempts of zero or less leave everything unchanged. Otherwise the attempts give display
	/// stars: 1 attempt gives 3, 2 gives 2, 3 gives 1, and 4 or more also give 1.
	/// </summary>
	public void updateRewards(int matchNo,int objType,int objNo,int attempts)
	{
		Debug.Log(attempts+" update rewards....... ");
		if (attempts <= 0) {
			return;
		}
		int displayStars = 0,tempStars = 0;

		if (attempts <= 3) {
			displayStars = 4 - attempts;
		} else {
			displayStars = 1;
		}

		tempStars = displayStars; // store the orignal no of stars;

		// Records the player's pick: selected team 0 is stored as 1, any other as 2, matching the
		// codes updateRewardsOnMatchComplete derives from the result.
		if(Instance.CurrentlySelectedTeam == 0)
		{
			iplMatchList[matchNo].iplPrimaryObjective.teamWon = 1;
		}
		else 
		{
			iplMatchList[matchNo].iplPrimaryObjective.teamWon = 2;
		}

		iplMatchList[matchNo].iplPrimaryObjective.saveObjective (matchNo);
		// The match state at the main match's completion is saved here. Its later bonus decisions
		// read this snapshot through getAtWinObjectiveState, not the live objectivesStates; a
		// secondary objective is judged on the state it is completed in.
		if(objType == 0)
			iplMatchList[matchNo].iplPrimaryObjective.atCompleteState = iplMatchList[matchNo].objectivesStates;


		if(objType == 0)
		{

			// The bonus is never left at 0, so stars are never wiped out by the multiplication in
			// updateStars.
			if(iplMatchList[matchNo].iplPrimaryObjective.iplbonus == 0)
			{
				iplMatchList[matchNo].iplPrimaryObjective.iplbonus = 1;
			}

			// Finishing during MATCH_END earns one time-based star with a time bonus of at least
			// 1.
			if(iplMatchList[matchNo].objectivesStates == IPLEventStates.MATCH_END)
			{
				iplMatchList[matchNo].iplPrimaryObjective.timebasedStars = 1;
				if(iplMatchList[matchNo].iplPrimaryObjective.iplTimebonus == 0)
				{
					iplMatchList[matchNo].iplPrimaryObjective.iplTimebonus = 1;
				}
			}


			if(Instance.getAtWinObjectiveState(matchNo,objNo,objType) == IPLEventStates.AFTER_OBJECTIVE_VALID_HOURS)
			{
				// After the valid hours, any bonus that has not already reached the match's full
				// factor drops back to 1.
				if(iplMatchList[matchNo].iplPrimaryObjective.iplbonus != getBonusFactor(matchNo))
				{
					iplMatchList[matchNo].iplPrimaryObjective.iplbonus = 1;
				}

				if(iplMatchList[matchNo].iplPrimaryObjective.iplTimebonus != getBonusFactor(matchNo))
				{
					iplMatchList[matchNo].iplPrimaryObjective.iplTimebonus = 1;
				}
			}


			iplMatchList[matchNo].iplPrimaryObjective.displayStars = tempStars;
			// Example: finished in MATCH_END on the first attempt, 3 display stars with 1 time
			// star, both bonuses 1, gives 3*1 + 1*1 = 4 stars.
			updateStars (matchNo,objNo,objType, tempStars, iplMatchList[matchNo].iplPrimaryObjective.timebasedStars, iplMatchList[matchNo].iplPrimaryObjective.iplbonus, iplMatchList[matchNo].iplPrimaryObjective.iplTimebonus);

		}
		else 
		{


			if(iplMatchList[matchNo].listIplSecondaryObjective[objNo].iplbonus == 0)
			{
				iplMatchList[matchNo].listIplSecondaryObjective[objNo].iplbonus = 1;
			}


			if(iplMatchList[matchNo].objectivesStates == IPLEventStates.MATCH_END)
			{
				iplMatchList[matchNo].listIplSecondaryObjective[objNo].timebasedStars = 1;

				// Unlike the primary objective, a secondary finished in MATCH_END gets the match's
				// full factor at once as its time bonus.
				iplMatchList[matchNo].listIplSecondaryObjective[objNo].iplTimebonus = getBonusFactor(matchNo);
			}


			if(iplMatchList[matchNo].objectivesStates == IPLEventStates.AFTER_OBJECTIVE_VALID_HOURS)
			{

				if(iplMatchList[matchNo].listIplSecondaryObjective[objNo].iplbonus != getBonusFactor(matchNo))
				{
					iplMatchList[matchNo].listIplSecondaryObjective[objNo].iplbonus = 1;
				}

				if(iplMatchList[matchNo].listIplSecondaryObjective[objNo].iplTimebonus != getBonusFactor(matchNo))
				{
					iplMatchList[matchNo].listIplSecondaryObjective[objNo].iplTimebonus = 1;
				}

			}

			iplMatchList[matchNo].listIplSecondaryObjective[objNo].displayStars = tempStars;


			updateStars (matchNo,objNo,objType, tempStars, iplMatchList[matchNo].listIplSecondaryObjective[objNo].timebasedStars, iplMatchList[matchNo].listIplSecondaryObjective[objNo].iplbonus, iplMatchList[matchNo].listIplSecondaryObjective[objNo].iplTimebonus);
		}
		// Every reward change ends with the grand total being recomputed and submitted.
		updateTotalStars ();

	}

	/// <summary>
	/// Settles one objective once the match result is known; an undecided or tied match leaves
	/// stars and lock unchanged.
	/// </summary>
	public void updateRewardsOnMatchComplete(int matchNo,int objNo, int objType)
	{
		int attempts = getAttempts (matchNo, objNo, objType);
		int displayStars = getStars(matchNo,objNo,objType);

		if(attempts == 0)
		{
			displayStars = 0;
		}

		Debug.Log("  STRS on completet "+displayStars);

		Debug.Log(" CurrentlySelectedTeam  "+CurrentlySelectedTeam + " W "+ isMatchResultDecided(matchNo)+"  ");
		Debug.Log (matchNo +" SAVEstate "+ Instance.getAtWinObjectiveState (matchNo, objNo, objType));
		if(isMatchResultDecided (matchNo) )
		{
			int selectedTeam = 0;


			string winningTeam = Instance.getWinningTeam (matchNo);
			// Any result other than "Team A" is taken as team B's win (code 2).
			if (winningTeam.Equals ("Team A")) {
			
				selectedTeam = 1;


			
			} else { selectedTeam = 2; }

			Debug.Log (iplMatchList [matchNo].iplPrimaryObjective.teamWon + " team won " + selectedTeam);


			if (iplMatchList [matchNo].iplPrimaryObjective.teamWon == selectedTeam) {

				Debug.Log (" IPLEventManager.Instance.getAtWinObjectiveState(matchNo,objNo,objType) " +Instance.getAtWinObjectiveState (matchNo, objNo, objType));
				// Only a correct pick whose primary was finished in MATCH_END raises all five
				// objectives' bonuses to the match factor. Example: league factor 2 turns the 3
				// display plus 1 time star into 3*2 + 1*2 = 8.
				if (Instance.getAtWinObjectiveState (matchNo, objNo, objType) == IPLEventStates.MATCH_END) {
					
					iplMatchList [matchNo].iplPrimaryObjective.iplbonus = getBonusFactor(matchNo);
					iplMatchList [matchNo].iplPrimaryObjective.iplTimebonus = getBonusFactor(matchNo);
					for(int i=0; i< 4;i++)
					{
						iplMatchList [matchNo].listIplSecondaryObjective[i].iplbonus = getBonusFactor(matchNo);
						iplMatchList [matchNo].listIplSecondaryObjective[i].iplTimebonus = getBonusFactor(matchNo);
					}
				}
				Debug.Log ("--------->bet won  BONUSSSS  " + displayStars);
				// The settled objective's own display stars, time stars and bonuses are passed, so
				// an objective never played settles to 0.
				updateStars (matchNo,objNo,objType, getIPLDisplayStars(matchNo,objType,objNo), getIPLTimeBasedStars(matchNo,objType,objNo), getIPLBonus(matchNo,objType,objNo), getIPLTimeBonus(matchNo,objType,objNo));

				updateTotalStars ();

			} else 
			{
				Debug.Log ("--------->bet lost  BONUSSSS  " + displayStars);

				// A wrong pick recomputes stars with the bonuses already stored, which
				// updateRewards keeps at 1 or above.
				updateStars (matchNo,objNo,objType, getIPLDisplayStars(matchNo,objType,objNo), getIPLTimeBasedStars(matchNo,objType,objNo), getIPLBonus(matchNo,objType,objNo), getIPLTimeBonus(matchNo,objType,objNo));


				updateTotalStars ();

			}
		
			// The lock is written on the primary objective whichever objective was settled.
			iplMatchList[matchNo].iplPrimaryObjective.starsLocked = 1;
			iplMatchList[matchNo].iplPrimaryObjective.saveObjective (matchNo);

		}

	}

	public void updateTotalStars()
	{
		int tempStars = 0;

		// Match j 0 is the primary; j 1 to 4 map to secondary 0 to 3. Example: two matches with 4
		// stars on each primary and nothing else give a total of 8.
		for (int i=0; i<getNoOfIPLMatches (); i++) {
			for (int j=0; j<getNoOfIPLMatchObjectives (); j++) {
				if (j == 0) {
					tempStars = tempStars + getStars (i, j, 0);
				} else
					tempStars = tempStars + getStars (i, j - 1, 1);
			}
		}

		IPLEventsTotalStars =  tempStars;
		// The total is persisted before submission, and loadIPLMatch restores it on the next
		// schedule load.
		PlayerPrefsPlus.StoreData ("totalStars", IPLEventsTotalStars);
		Debug.Log("Submitting Score to GPGS"+ tempStars);
		GameSocialAdapter.Instance.SubmitLeaderboardScore("LEADERBOARD_ID_PLACEHOLDER", tempStars);
		Debug.Log("Submitting Score to GPG S yessss"+ tempStars);
	}
 
	public void updateStars(int matchNo,int objNo,int objType, int dstars, int tstars, int bonusFactor, int timeBonusFactor)
	{
		Debug.Log(" updATE STARSS ");
		// Display stars and time stars are scaled by their own factors. Example: 2 display stars,
		// 0 time stars, bonus 3 give 6.
		int finalStars = dstars * bonusFactor + tstars * timeBonusFactor;
		if(objType == 0)
		{

			iplMatchList[matchNo].iplPrimaryObjective.stars = finalStars;
			// Each objective is saved as soon as its stars change.
			iplMatchList[matchNo].iplPrimaryObjective.saveObjective(matchNo);
		}
		else // secondary ojective
		{

			iplMatchList[matchNo].listIplSecondaryObjective[objNo].stars = finalStars;
			iplMatchList[matchNo].listIplSecondaryObjective[objNo].saveObjective(matchNo, objNo);

		}
	}

	public int getBonusFactor(int matchNo)
	{
		int bonusFactor = 0;
		MATCH_TYPE type = iplMatchList [matchNo].matchType;

		// Any value other than the three stages leaves the factor at 0.
		if (type == MATCH_TYPE.LEAGUE) {
			bonusFactor = 2;
		} else if (type == MATCH_TYPE.QUALIFIER) {
			bonusFactor = 3;
		} else if (type == MATCH_TYPE.FINAL) {
			bonusFactor = 5;
		}
		return bonusFactor;
	}

	public int getIPLBonus(int matchNo,int objType,int objNo)
	{
		if(objType == 0)
		{

			return iplMatchList[matchNo].iplPrimaryObjective.iplbonus;
		}

		return iplMatchList[matchNo].listIplSecondaryObjective[objNo].iplbonus;


	}

	public int getIPLTimeBonus(int matchNo,int objType,int objNo)
	{
		if(objType == 0)
		{

			return iplMatchList[matchNo].iplPrimaryObjective.iplTimebonus;
		}

		return iplMatchList[matchNo].listIplSecondaryObjective[objNo].iplTimebonus;
	}
 
	public int getIPLTimeBasedStars(int matchNo,int objType,int objNo)
	{
		if(objType == 0)
		{

			return iplMatchList[matchNo].iplPrimaryObjective.timebasedStars;
		}

		return iplMatchList[matchNo].listIplSecondaryObjective[objNo].timebasedStars;

	}


	public int getIPLDisplayStars(int matchNo,int objType,int objNo)
	{
		if(objType == 0)
		{
			return iplMatchList[matchNo].iplPrimaryObjective.displayStars;
		}

		return iplMatchList[matchNo].listIplSecondaryObjective[objNo].displayStars;

	}


	public void updatePoints(int matchNo,int objNo,int objType, int attempts)
	{


		if(objType == 0)
		{

			// Points fall by a tenth of the base per attempt, using integer division. Example: 3
			// attempts give 1000 - 300 = 700, and 10 attempts give 0.
			iplMatchList[matchNo].iplPrimaryObjective.points = 1000 - (attempts*1000)/10;
			iplMatchList[matchNo].iplPrimaryObjective.saveObjective(matchNo);

		}
		else // secondary ojective
		{
			int tempPoints = 0;
			// Secondary bases are 800, 700, 600 and 500 for objectives 0 to 3. Example: objective
			// 1 with 4 attempts gives 700 - 280 = 420. Any other objNo stores 0.
			switch(objNo)
			{
			case 0:
				tempPoints = 800 - (attempts*800)/10;
				break;
			case 1:
				tempPoints = 700 - (attempts*700)/10;
				break;
			case 2:
				tempPoints = 600 - (attempts*600)/10;
				break;
			case 3:
				tempPoints = 500 - (attempts*500)/10;
				break;
			}
			iplMatchList[matchNo].listIplSecondaryObjective[objNo].points = tempPoints;
			iplMatchList[matchNo].listIplSecondaryObjective[objNo].saveObjective(matchNo, objNo);

		}
	}


	public void updateAttempts(int matchNo,int objNo,int objType, int value)
	{
		bool updateAttemptsData = true;
		// Once the valid hours have passed, an objective already achieved (status 1) keeps its
		// attempt count; attempts still count while the objective is unachieved.
		if (iplMatchList [matchNo].objectivesStates == IPLEventStates.AFTER_OBJECTIVE_VALID_HOURS) {

			if (objType == 0) {
				int objState = getAchievedStatus (matchNo, 0, 0);
				if (objState == 1) {
					updateAttemptsData = false;
				}
			} else {
				int objState = getAchievedStatus (matchNo, objNo, objType);
				if (objState == 1) {
					updateAttemptsData = false;
				}
			}
		}

		if(objType == 0)
		{
			if (updateAttemptsData) {
				iplMatchList [matchNo].iplPrimaryObjective.attempts = iplMatchList [matchNo].iplPrimaryObjective.attempts + value;
			}

			// The objective is saved even when its count was left unchanged.
			iplMatchList[matchNo].iplPrimaryObjective.saveObjective(matchNo);
		}
		else // secondary ojective
		{

			if (updateAttemptsData) {
				iplMatchList [matchNo].listIplSecondaryObjective [objNo].attempts = iplMatchList [matchNo].listIplSecondaryObjective [objNo].attempts + value;
			}


			iplMatchList[matchNo].listIplSecondaryObjective[objNo].saveObjective(matchNo, objNo);

		}

	}


	public void updateAchievedStatus(int matchNo,int objNo,int objType, int value)
	{

		if(objType == 0)
		{
			// The value is stored as given; other code treats 1 as achieved.
			iplMatchList[matchNo].iplPrimaryObjective.achieved = value;
			iplMatchList[matchNo].iplPrimaryObjective.saveObjective(matchNo);
		}
		else // secondary ojective
		{
			iplMatchList[matchNo].listIplSecondaryObjective[objNo].achieved = value;
			iplMatchList[matchNo].listIplSecondaryObjective[objNo].saveObjective(matchNo, objNo);

		}


	}




	// win/lost status from net, match timers


	public string showObjectiveTimer(int matchNo,int objNo,int objType)
	{
		// return time string reports
		
			return iplMatchList[matchNo].showTimer(matchNo, objType);
	
	}
	

	public IPLEventStates getObjectiveState(int matchNo,int objNo,int objType)
	{
		// The state belongs to the whole match, so objNo and objType are ignored.
		return iplMatchList [matchNo].objectivesStates;
	}

	public IPLEventStates getAtWinObjectiveState(int matchNo,int objNo,int objType)
	{
		// Returns the state saved in updateRewards when the primary objective was completed, not
		// the current one.
		return iplMatchList [matchNo].iplPrimaryObjective.atCompleteState;
	}


	public string getMatchResult(int matchNo)
	{
		string teamWon = string.Empty;
		string winString = "Result: ";
		string teamA =  getIPLTeamAName(matchNo);
		string teamB =  getIPLTeamBName(matchNo);
		// The "Tie" check is needed because isMatchResultDecided treats a tie as undecided; only
		// "TBD" falls through to the else branch.
		if (isMatchResultDecided(matchNo) || getWinningTeam(matchNo).Equals("Tie") ) {
			if (getWinningTeam(matchNo).Equals("Team A")) {
				teamWon = teamA+ " won the match";

			} else if(getWinningTeam(matchNo).Equals("Tie")) {
				teamWon = "It's a Tie";
			} else {
				teamWon = teamB+ " won the match";
			}
		} else 
			teamWon = "TBD";

		// Example outputs: "Result: It's a Tie", or "Result: " followed by the team name and " won
		// the match".
		return winString+teamWon;

	}

	/// <summary>
	/// Marks matchNo as the current event when the synced clock falls within its start date, from
	/// 00*00*01 (exclusive) to 23*59*00 (inclusive); otherwise eventIndex keeps its previous value.
	/// </summary>
	public void getIPLEventIndex(string startDate, int matchNo)
	{
		Timer timer = new Timer ();
		Debug.Log(" "+startDate+"  "+matchNo);
		int startTimeStamp = timer.getTimeStampFromStringInput(startDate,"00*00*01");
		int endTimeStamp = timer.getTimeStampFromStringInput(startDate,"23*59*00");
		// The synced time source is used, so changing the device clock does not move the window.
		int currentTimeStamp = TimeSynchronizer.Instance.RealTimeStamp;
		if(currentTimeStamp > startTimeStamp && currentTimeStamp <= endTimeStamp)
		{
			eventIndex = matchNo;
		}
	}


}
