/*
 * Runs one match's lifecycle in the event. initIPLMatch picks the match type from the number,
 * reads the match's schedule entry from IPLEventManager and adds one primary and four secondary
 * objective components to this GameObject, restoring their saved progress. addMatchTimers must
 * come after it, since it reads the primary start time and creates the Timer. Update and
 * timerComplete move objectivesStates from PRE_MATCH through MATCH_START and MATCH_END to
 * AFTER_OBJECTIVE_VALID_HOURS by comparing the synchronized clock with the start, the end, and the
 * end plus the secondary valid time. From match end, results are polled every 10 seconds;
 * updatePrimaryObjective applies them and, once the result is decided, rewards the player and
 * unlocks the secondaries.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using Fyber;
 
public class IPLMatch : MonoBehaviour {
	
	/// <summary>
	/// initIPLMatch does not set this. Result polling from Update and timerComplete uses this
	/// number, so it has to equal the number passed to initIPLMatch and addMatchTimers.
	/// </summary>
	public int iplMatchNo;
	
	/// <summary>
	/// This match's schedule entry, loaded by loadMatchData and read by both objective loaders.
	/// </summary>
	private Dictionary<string, object> objectivesData;
	/// <summary>
	/// Scratch reference that the loaders reuse for the objective entry being read.
	/// </summary>
	private Dictionary<string, object> singleObjectiveData;
	
	public IPLPrimaryObjective iplPrimaryObjective;
	public IPLSecondaryObjective iplSecondaryObjective ;
	/// <summary>
	/// UpdateSecondaryObjective relies on this list holding four items in the order objective1 to
	/// objective4.
	/// </summary>
	public List<IPLSecondaryObjective> listIplSecondaryObjective ;
	
	public IPLEventManager.MATCH_TYPE matchType;

    /// <summary>
    /// Created by addMatchTimers. startMatchTimers and showTimer dereference it, so they need
    /// addMatchTimers to have run.
    /// </summary>
    private Timer timerObjs ;
    /// <summary>
    /// Seconds from the addMatchTimers call until match start. It is zero or negative when the
    /// start had already passed, which is the only case timerComplete acts on.
    /// </summary>
    private int downTimeStart ;
    /// <summary>
    /// Stays 0 until addMatchTimers sets it from the manager.
    /// </summary>
    private int endTimeStamp ;

    public IPLEventStates objectivesStates = IPLEventStates.PRE_MATCH ;
	public bool secondaryObjectiveLocked;
	private string matchIdentifier = "Match";
	private string objectiveIdentifier = "objective";
	
	



	// Use this for initialization
	void Start () {

			Debug.Log(" IPL MATCH start ");
	}
	
	// Update is called once per frame
	void Update () {
	
		// Requires iplPrimaryObjective, which initIPLMatch sets. While endTimeStamp is still 0 and
		// the clock is positive, the start test cannot pass, so the match only starts here after
		// addMatchTimers.
		if(objectivesStates == IPLEventStates.PRE_MATCH ){
            secondaryObjectiveLocked = true;
            if (TimeSynchronizer.Instance.RealTimeStamp >= iplPrimaryObjective.startTimeInTimestamp && TimeSynchronizer.Instance.RealTimeStamp < endTimeStamp)
            {
                objectivesStates = IPLEventStates.MATCH_START ;
			}
			
		}
		else if(objectivesStates == IPLEventStates.MATCH_START ){
			// Polling starts only once, because the state change right after it stops later frames
			// from starting it again.
			if(TimeSynchronizer.Instance.RealTimeStamp >= endTimeStamp){
                startCheckingUpdatedMatchData();
				objectivesStates = IPLEventStates.MATCH_END ;
				
			}
			
		}
		else if(objectivesStates == IPLEventStates.MATCH_END ){
			// Example: an end of 5000 and a valid time of 3600 move the state at clock 8600.
			if(TimeSynchronizer.Instance.RealTimeStamp >= endTimeStamp + IPLEventManager.Instance.getSecondaryValidTime() ){
                objectivesStates = IPLEventStates.AFTER_OBJECTIVE_VALID_HOURS ;
			}
		}
		
	}



    public void startCheckingUpdatedMatchData()
    {
        checkUpdatedResults(iplMatchNo);
    }
	

	
	/// <summary>
	/// Restarts the shared Timer for the secondary window. It uses the full valid time, or only
	/// what remains if the match has already ended. Example: a valid time of 3600 with 600 seconds
	/// past the end gives 3000. Needs timerObjs from addMatchTimers.
	/// </summary>
	public void unlockSecondaryObjectives(){
		Debug.Log(" unlockSecondaryObjectivesunlockSecondaryObjectives "+ iplMatchNo);

        int timerstart = IPLEventManager.Instance.getSecondaryValidTime();

        if (objectivesStates == IPLEventStates.MATCH_END) {
			timerstart =    IPLEventManager.Instance.getSecondaryValidTime() - (TimeSynchronizer.Instance.RealTimeStamp - endTimeStamp) ;
		}
        startMatchTimers(timerstart);
        secondaryObjectiveLocked = false;
	}
	
	
	public void initIPLMatch(int matchNo){

		
		
		// Example: 54 gives LEAGUE, 55 to 57 give QUALIFIER, and 58 and above give FINAL.
		if( matchNo < 55){
			matchType = IPLEventManager.MATCH_TYPE.LEAGUE;
		}
		else if( matchNo >= 55 && matchNo < 58){
			matchType = IPLEventManager.MATCH_TYPE.QUALIFIER;
		}
		else{
			matchType = IPLEventManager.MATCH_TYPE.FINAL;
		}
		
			// Both objective loaders read objectivesData, so loadMatchData has to run first.
			loadMatchData(matchNo);
			loadPrimaryObjective(matchNo);
			loadSecondaryObjective(matchNo);

		// Copies the stored star total into the manager each time a match is initialised.
		IPLEventManager.Instance.IPLEventsTotalStars = PlayerPrefsPlus.GetInt("totalStars");

	}
	
	
	public void loadMatchData(int matchNo){
		matchIdentifier = "Match";
		
		Dictionary<string, object> allMatchesData = IPLEventManager.Instance.getIPLScheduleRef();
		// The key is "Match" plus the number, e.g. "Match12". A missing key makes the indexer
		// throw KeyNotFoundException.
		objectivesData = allMatchesData[matchIdentifier + matchNo] as Dictionary<string, object>;
		
		
		
	}
	
	public void loadPrimaryObjective(int matchNo){
		objectiveIdentifier = "objective";
		
		// objective0 is the primary objective; objective1 to objective4 are the secondaries.
		singleObjectiveData = objectivesData[objectiveIdentifier +"0"] as Dictionary<string, object>;
		
		// Each call adds another component to the GameObject rather than reusing one.
		iplPrimaryObjective = gameObject.AddComponent<IPLPrimaryObjective>();
		iplPrimaryObjective.objectiveOfwhichMatch = matchNo;
		// Parsing through ToString accepts any stored value whose text is an integer. The string
		// casts below throw InvalidCastException if an entry holds a non-string.
		iplPrimaryObjective.dataMatchNo =  int.Parse (singleObjectiveData[IPLPrimaryObjective.matchNoIdentifier].ToString());
		iplPrimaryObjective.teamA = (string)singleObjectiveData[IPLPrimaryObjective.teamAIdentifier];
		iplPrimaryObjective.teamB = (string)singleObjectiveData[IPLPrimaryObjective.teamBIdentifier];
		iplPrimaryObjective.startDate = (string)singleObjectiveData[IPLPrimaryObjective.teamStartDateIdentifier];
		iplPrimaryObjective.startTime = (string)singleObjectiveData[IPLPrimaryObjective.teamStartTimeIdentifier];
		iplPrimaryObjective.endDate = (string)singleObjectiveData[IPLPrimaryObjective.teamEndDateIdentifier];
		iplPrimaryObjective.endTime = (string)singleObjectiveData[IPLPrimaryObjective.teamEndTimeIdentifier];
		iplPrimaryObjective.resultTeamWon = (string)singleObjectiveData[IPLPrimaryObjective.teamResultTeamWonIdentifier];
		// The return value is not kept here.
		IPLEventManager.Instance.getIPLEventIndex (iplPrimaryObjective.startDate,matchNo);
		
		// Runs after the schedule fields are set. It only overwrites progress fields, so the team
		// and time data stay as read.
		iplPrimaryObjective.loadSavedObjective(matchNo);
		
	}
	
	/// <summary>
	/// Refreshes the winner and team names from received data laid out like the schedule entry.
	/// Once the manager reports the result decided, it updates rewards, starts the secondary window
	/// timer and replaces the secondary targets.
	/// </summary>
	public void updatePrimaryObjective(int matchNo , Dictionary<string, object> dataRecieved){
		objectiveIdentifier = "objective";

		Dictionary<string, object> singleObjectiveData_updated = dataRecieved[objectiveIdentifier +"0"] as Dictionary<string, object>;
	
		iplPrimaryObjective.resultTeamWon = (string)singleObjectiveData_updated[IPLPrimaryObjective.teamResultTeamWonIdentifier];
		
		iplPrimaryObjective.teamA = (string)singleObjectiveData_updated[IPLPrimaryObjective.teamAIdentifier];
		iplPrimaryObjective.teamB = (string)singleObjectiveData_updated[IPLPrimaryObjective.teamBIdentifier];

        if (IPLEventManager.Instance.isMatchResultDecided(matchNo)){
            IPLEventManager.Instance.updateRewardsOnMatchComplete(matchNo, 0, 0);

            unlockSecondaryObjectives();
            UpdateSecondaryObjective(dataRecieved);
           

        }


	}
	
	
	
	public void loadSecondaryObjective(int matchNo){
		
		listIplSecondaryObjective = new List<IPLSecondaryObjective>() ; 
		
		// Entry index+1 goes into list slot index, and progress is loaded under index, so slot 0
		// holds objective1, saved as objective 0.
		for (int index = 0 ; index < 4; index++) {
			
			singleObjectiveData = objectivesData[objectiveIdentifier + (index+1)] as Dictionary<string, object>;
			
			iplSecondaryObjective = gameObject.AddComponent<IPLSecondaryObjective>();	
			iplSecondaryObjective.objectiveOfwhichMatch = matchNo;
			listIplSecondaryObjective.Add(iplSecondaryObjective) ;
			
			// Indexing by index reaches the component just added because the list was recreated
			// empty above.
			listIplSecondaryObjective[index].targetTeamA = int.Parse (singleObjectiveData[IPLSecondaryObjective.targetTeamAIdentifier].ToString());
			listIplSecondaryObjective[index].targetTeamB = int.Parse (singleObjectiveData[IPLSecondaryObjective.targetTeamBIdentifier].ToString());
			listIplSecondaryObjective[index].loadSavedObjective(matchNo,index);
			
		}
		
		
	}


		
	/// <summary>
	/// Needs loadSecondaryObjective to have run first, since it writes into the four existing list
	/// slots.
	/// </summary>
	public void UpdateSecondaryObjective(Dictionary<string, object> dataRecieved ){
		for (int index = 0 ; index < 4; index++) {
			
			Dictionary<string, object> singleObjectiveData_update = dataRecieved[objectiveIdentifier + (index+1)] as Dictionary<string, object>;
			
			listIplSecondaryObjective[index].targetTeamA = int.Parse (singleObjectiveData_update[IPLSecondaryObjective.targetTeamAIdentifier].ToString());
			listIplSecondaryObjective[index].targetTeamB = int.Parse (singleObjectiveData_update[IPLSecondaryObjective.targetTeamBIdentifier].ToString());

		}
	}

	
	/// <summary>
	/// Order matters: the end time and the Timer must exist before startMatchTimers, and the
	/// countdown uses the primary start time loaded by initIPLMatch. Each call adds another Timer
	/// component.
	/// </summary>
	public void addMatchTimers(int matchNo){
        endTimeStamp = IPLEventManager.Instance.getIPLPrimaryObjectiveEndTimeStamp(matchNo) ;
        timerObjs = gameObject.AddComponent<Timer>();
		timerObjs.AddListener(timerComplete);
		downTimeStart = setObjectiveDownTimeValue(matchNo);
        startMatchTimers(downTimeStart);
    }

    public void startMatchTimers(int seconds){

		timerObjs.DurationInSec( seconds).StartTimer();   
	}

    /// <summary>
    /// Objective 0, the primary, counts down before the match and then shows status text. Other
    /// objectives show "Locked" until the match ends, then count down the secondary window on the
    /// same Timer.
    /// </summary>
    public string showTimer(int matchNo , int objNo){
		string returntimer ="";
		
		if(objNo == 0 ){
				if(objectivesStates == IPLEventStates.PRE_MATCH){
				returntimer = timerObjs.ShowTick();
				}
				else if(objectivesStates == IPLEventStates.MATCH_START){
                returntimer = "IPL Match Started";
                }
				else if(objectivesStates == IPLEventStates.MATCH_END){
				    returntimer = "IPL Match End";
				}
				else{
                returntimer = "Post Match";
                }
		}
		else{
				if(objectivesStates == IPLEventStates.PRE_MATCH){
				    returntimer = "Locked";
				}
				else if(objectivesStates == IPLEventStates.MATCH_START){
                    returntimer = "Locked";
                }
                else if (objectivesStates == IPLEventStates.MATCH_END){
                    returntimer = timerObjs.ShowTick();
                }
                else{
                    returntimer ="Post Match"; 
                }
		}
		
		return returntimer ;
	}
	
	/// <summary>
	/// Seconds left until the primary start, negative once it has passed. Example: a start of 1000
	/// at clock 1300 gives -300.
	/// </summary>
	public int setObjectiveDownTimeValue(int matchNo){
		  
		return iplPrimaryObjective.startTimeInTimestamp - TimeSynchronizer.Instance.RealTimeStamp ;
    }


    /// <summary>
    /// Called by the Timer when a countdown ends.
    /// </summary>
    public void timerComplete(){

        
		Debug.Log(downTimeStart+"^^^^^^^^^^^^^^^^^ timer complete "+ iplMatchNo + " S "+iplPrimaryObjective.startTimeInTimestamp + " E "+endTimeStamp);
		// In MATCH_END the running countdown is the secondary window, and Update handles the move
		// after it.
		if(objectivesStates == IPLEventStates.MATCH_END ){
			return;
		}
		
		
		// Acts only if the match start had already passed when addMatchTimers ran; when a positive
		// countdown ends, Update handles the change. The state is then set straight from the
		// current clock, and results are polled with byPass 1 even if already decided.
		if(downTimeStart <= 0){
			int currentTime = TimeSynchronizer.Instance.RealTimeStamp;
			if( currentTime >= iplPrimaryObjective.startTimeInTimestamp &&  currentTime < endTimeStamp){
					secondaryObjectiveLocked = true;
                    objectivesStates = IPLEventStates.MATCH_START;
					Debug.Log("  MAGTCH start " + iplMatchNo);
			}
            else if ( ( currentTime >= endTimeStamp ) && ( currentTime < (endTimeStamp + IPLEventManager.Instance.getSecondaryValidTime() )) )
            {
                checkUpdatedResults(iplMatchNo, 1 );
                objectivesStates = IPLEventStates.MATCH_END;
            }
            else{
					checkUpdatedResults(iplMatchNo, 1 );
					objectivesStates = IPLEventStates.AFTER_OBJECTIVE_VALID_HOURS;	
				}
		}


    }
	
	public void checkUpdatedResults(int matchNo, int byPass =0){
		
		Debug.Log("  checkUpdatedResults "+matchNo);
		// byPass 1 forces a poll even when the result is already decided.
		if( ! IPLEventManager.Instance.isMatchResultDecided(matchNo) || byPass==1){
		
			StartCoroutine(callforUpdatedResults(matchNo, byPass));
		}
			
	}
	
	private IEnumerator callforUpdatedResults(int matchNo, int byPass=0){
		Debug.Log("  callforUpdatedResults "+matchNo);
		bool checkBypass = false;
		if(byPass == 1){
			checkBypass = true;
		}
        // checkBypass lets the loop body run once regardless of the result. After that it keeps
        // requesting every 10 seconds only while the result is undecided. Example: a decided
        // result with byPass 1 makes one request, waits 10 seconds and ends.
        while (!IPLEventManager.Instance.isMatchResultDecided(matchNo) || checkBypass) {
            checkBypass = false;
            callforResults(matchNo);

            yield return new WaitForSeconds(10);

        }

    }
	
	
	public void callforResults(int matchNo){
        Debug.Log(" CCCCC ");
            // The manager's coroutine is started on this component, so it is tied to this
            // MonoBehaviour's lifetime.
            StartCoroutine(IPLEventManager.Instance.callUpdatedData(matchNo));
		
	}


}
