/*
 * Holds a match's primary objective: schedule values that IPLMatch reads with the static keys
 * below, plus player progress stored through PlayerPrefsPlus as a primaryObjData under "P" and the
 * match number. loadSavedObjective overlays stored progress onto the component, and saveObjective
 * copies the progress fields back and stores them.
 */
using UnityEngine;

public class IPLPrimaryObjective : MonoBehaviour
{
    /// <summary>
    /// Keys looked up in the objective0 entry of a match's schedule data.
    /// </summary>
    public static string matchNoIdentifier = "Match";
    public static string teamAIdentifier = "Team A";
    public static string teamBIdentifier = "Team B";
    public static string teamStartDateIdentifier = "Start Date";
    public static string teamStartTimeIdentifier = "Start Time";
    public static string teamEndDateIdentifier = "End Date";
    public static string teamEndTimeIdentifier = "End Time";
    public static string teamResultTeamWonIdentifier = "Team Won";


    public int dataMatchNo;
    public string teamA;
    public string teamB;

    public string startDate;
    public string startTime;
    public string endDate;
    public string endTime;

    public string resultTeamWon;
    /// <summary>
    /// IPLMatch compares this with the synchronized clock; loadPrimaryObjective does not fill it.
    /// </summary>
    public int startTimeInTimestamp;
    public IPLEventStates objectiveState;
    public int objectiveOfwhichMatch;

    /// <summary>
    /// The fields from here down to atCompleteState are the ones persisted.
    /// </summary>
    public int stars = 0;
    public int attempts = 0;
    public int points = 0;
    public int achieved = 0;
    public int starsLocked = 0;
    public int displayStars = 0;
    public int iplbonus = 0;
    public int iplTimebonus = 0;

    public int timebasedStars;
    public int teamWon;

    public IPLEventStates atCompleteState;

    /// <summary>
    /// Start replaces this with a fresh instance. Unity runs Start after IPLMatch's AddComponent
    /// and loadSavedObjective calls, so the values already copied out are kept, and saveObjective
    /// copies every field back.
    /// </summary>
    primaryObjData objdata = null;

    // Use this for initialization
    void Start()
    {
        objdata = new primaryObjData();
    }

    public void loadSavedObjective(int matchNo)
    {
        objdata = (primaryObjData)PlayerPrefsPlus.GetObject("P" + matchNo);


        // On a null result the fields keep their current values.
        if (objdata != null)
        {

            stars = objdata.stars;
            attempts = objdata.attempts;
            points = objdata.points;
            achieved = objdata.achieved;
            starsLocked = objdata.starsLocked;
            displayStars = objdata.displayStars;
            iplbonus = objdata.iplbonus;
            iplTimebonus = objdata.iplTimebonus;
            timebasedStars = objdata.timebasedStars;
            teamWon = objdata.teamWon;
            atCompleteState = objdata.atCompleteState;

        }

    }

    public void saveObjective(int matchNo)
    {

        objdata.stars = stars;
        objdata.attempts = attempts;
        objdata.points = points;
        objdata.achieved = achieved;
        objdata.starsLocked = starsLocked;
        objdata.displayStars = displayStars;
        objdata.iplbonus = iplbonus;
        objdata.iplTimebonus = iplTimebonus;
        objdata.timebasedStars = timebasedStars;
        objdata.teamWon = teamWon;
        objdata.atCompleteState = atCompleteState;

        // Example key: match 12 is stored as "P12".
        PlayerPrefsPlus.StoreData( "P" + matchNo, objdata);

    }

    // Update is called once per frame
    void Update()
    {

    }
}
