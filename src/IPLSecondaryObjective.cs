/*
 * Holds one secondary objective of a match: its two targets, set from schedule data by IPLMatch,
 * and progress persisted through PlayerPrefsPlus as a secondaryObjData. The key is "S", then the
 * match number, then the objective slot. Targets and dates are not persisted.
 */
using UnityEngine;

public class IPLSecondaryObjective : MonoBehaviour
{

    /// <summary>
    /// Keys read from each entry from objective1 to objective4.
    /// </summary>
    public static string targetTeamAIdentifier = "Target Team A";
    public static string targetTeamBIdentifier = "Target Team B";



    public int targetTeamA;
    public int targetTeamB;

    public string startDate;
    public string startTime;
    public string endDate;
    public string endTime;

    public IPLEventStates objectiveState;
    public int objectiveOfwhichMatch;
    public int startTimeInTimestamp;

    public int stars =0;
    public int attempts = 0;
    public int points = 0;
    public int achieved = 0;
    public int displayStars = 0;
    public int iplbonus = 0;
    public int iplTimebonus = 0;
    public int timebasedStars;


    /// <summary>
    /// Start replaces this with a fresh instance after IPLMatch has already called
    /// loadSavedObjective, so saveObjective depends only on the component's own fields.
    /// </summary>
    secondaryObjData objdata =null;

    // Use this for initialization
    void Start()
    {

        objdata = new secondaryObjData();

    }

    public void loadSavedObjective(int matchNo, int objNo)
    {
        // Example: match 12, slot 3 gives "S123". A null result leaves the fields as they are.
        objdata = (secondaryObjData)PlayerPrefsPlus.GetObject("S" + matchNo + objNo);


        if (objdata != null)
        {
            stars = objdata.stars;
            attempts = objdata.attempts;
            points = objdata.points;
            achieved = objdata.achieved;
            displayStars = objdata.displayStars;
            iplbonus = objdata.iplbonus;
            iplTimebonus = objdata.iplTimebonus;
            timebasedStars = objdata.timebasedStars;
        }
    }

    /// <summary>
    /// Unlike the primary objective, it has no starsLocked, teamWon or completion state to save.
    /// </summary>
    public void saveObjective(int matchNo, int objNo)
    {

        objdata.stars = stars;
        objdata.attempts = attempts;
        objdata.points = points;
        objdata.achieved = achieved;
        objdata.displayStars = displayStars;

        objdata.iplbonus = iplbonus;
        objdata.iplTimebonus = iplTimebonus;
        objdata.timebasedStars = timebasedStars;

        PlayerPrefsPlus.StoreData("S" + matchNo + objNo, objdata);
    }

    void Update()
    {

    }

    void OnDestroy()
    {
    }
}
