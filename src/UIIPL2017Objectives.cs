/*
 * Drives one match's objective panel. A tab index from UIIPL2017Tabs selects an Objective (number,
 * type) from the inspector list, and SetObjectiveData writes its goal text, team buttons, attempt
 * count and achievement status once per selection. Update then re-reads the timer, stars, bonuses
 * and match result from IPLEventManager every frame for that same selection, and for secondary
 * objectives it toggles the locked overlay. OnClick handles team picks, which are persisted per
 * match in PlayerPrefs, and Play, which hands the chosen teams and objective to GameManager and
 * IPLEventManager, counts an attempt and destroys the enclosing canvas. SetObjectiveData must run
 * before the first active frame, because Update dereferences the selected objective.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The team choice lives on the instance found through mUIIPL2017Objectives in Awake; every read
/// and write of TeamSelected below goes through that reference.
/// </summary>
public class UIIPL2017Objectives : MonoBehaviour
{
    [SerializeField]
    private Text _MatchNumber;
    [SerializeField]
    private Text _Discription;
    [SerializeField]
    private Text _Objective;
    [SerializeField]
    private Text _MatchDate;
    [SerializeField]
    private Text _MatchTime;
    [SerializeField]
    private Text _TimeRemaining;
    [SerializeField]
    private Text _Result;
    [SerializeField]
    private Text _Attempts;
    [SerializeField]
    private Text _AchievementStatus;
    /// <summary>
    /// Attempt-based star icons. Update hides indices 0 to 2 every frame, so the list needs at
    /// least three entries, and at least as many as the manager's display star count can reach.
    /// </summary>
    [SerializeField]
    private List<GameObject> _NumberOfAttemptsStars;
    /// <summary>
    /// Time-based star icons. Only index 0 is reset each frame before the first timeStars entries
    /// are turned on.
    /// </summary>
    [SerializeField]
    private List<GameObject> _NumberOfTimerStars;
    [SerializeField]
    private Text _NumberOfMatchStars;
    [SerializeField]
    private GameObject _TimerStars;
    [SerializeField]
    private GameObject _TeamA;
    [SerializeField]
    private GameObject _TeamB;
    [SerializeField]
    private GameObject _TeamWon;
    /// <summary>
    /// Its anchored x is moved by EnableReplayButton and DisableReplayButton, depending on whether
    /// the replay button is shown beside it.
    /// </summary>
    [SerializeField]
    private RectTransform _PlayButton;
    [SerializeField]
    private Text _PlayButtonText;
    [SerializeField]
    private RectTransform _ReplayButton;
    /// <summary>
    /// Overlay for secondary objectives. CheckLockUnlock toggles it, and every call to
    /// SetObjectiveData hides it.
    /// </summary>
    [SerializeField]
    private GameObject _LockedScreen;
    /// <summary>
    /// Indexed by the tab index passed to SetObjectiveData: 0 is info, 1 the match, and 2 to 5 the
    /// secondary goals, following the switch there. Each entry's number and type are passed to
    /// IPLEventManager as the objective key.
    /// </summary>
    [SerializeField]
    private List<Objective> objectives;
    [SerializeField]
    private GameObject _InfoScreen;
    /// <summary>
    /// Tab backgrounds recoloured by SetTabs. Index 0 is the info tab, 1 the match, and each index
    /// from 2 on is secondary objective number index minus 2.
    /// </summary>
    [SerializeField]
    private List<Image> _Tabs;
    /// <summary>
    /// One highlight per tab, matched by position to the index_ given to SetObjectiveData.
    /// </summary>
    [SerializeField]
    private List<Image> _TabsHighlights;
    [SerializeField]
    private Color _DefaultColor;
    [SerializeField]
    private Color _PressedColor;
    [SerializeField]
    private Color _AchievedColor;
    [SerializeField]
    private Color _InfoColor;

    /// <summary>
    /// Cached singleton, set in Start and again in SetObjectiveData so that it is ready even if
    /// that method runs first.
    /// </summary>
    private IPLEventManager mIPLEventManager;
    private UIIPL2017Match uIIPL2017Match;
    /// <summary>
    /// Resolved in Awake. GetComponentInParent checks this GameObject before its parents, so this
    /// is this same component, and TeamSelected accessed through it is mTeamSelected here.
    /// </summary>
    private UIIPL2017Objectives mUIIPL2017Objectives;

    /// <summary>
    /// Set by SetObjectiveData or the ObjectiveSelected setter. Update, CheckLockUnlock,
    /// updateTarget and OnClick dereference it without a null check.
    /// </summary>
    private Objective mObjectiveSelected;
    /// <summary>
    /// -1 means no team picked, 0 means team A and 1 means team B; Play refuses to start a game
    /// while it is -1.
    /// </summary>
    private int mTeamSelected = -1;
    private int mSecondaryObjectivesLocked = 1;

    /// <summary>
    /// Attempt bonus badge, shown together with its highlight only when the multiplier exceeds 1.
    /// </summary>
    [SerializeField]
    private Bonus _AttemptsBonus;
    /// <summary>
    /// Timer bonus badge, following the same rule of showing only when the multiplier exceeds 1.
    /// </summary>
    [SerializeField]
    private Bonus _TimerBonus;

    /// <summary>
    /// The nearest Canvas up the hierarchy; Play destroys it when a game starts.
    /// </summary>
    private GameObject mMainMenuParentGo;

    /// <summary>
    /// Colour for goal text on the secondary tabs; the match tab writes "VS" in white instead.
    /// </summary>
    [SerializeField]
    private Color _ObjectiveColor;

    /// <summary>
    /// Team choice for the shown match. SetObjectiveData loads it from PlayerPrefs, and the TeamA
    /// and TeamB clicks store it there.
    /// </summary>
    public int TeamSelected
    {
        get
        {
            return mTeamSelected;
        }

        set
        {
            mTeamSelected = value;
        }
    }

    public int SecondaryObjectivesLocked
    {
        get
        {
            return mSecondaryObjectivesLocked;
        }

        set
        {
            mSecondaryObjectivesLocked = value;
        }
    }

    public Objective ObjectiveSelected
    {
        get
        {
            return mObjectiveSelected;
        }

        set
        {
            mObjectiveSelected = value;
        }
    }

    /// <summary>
    /// Looks up the match panel, this component and the enclosing Canvas once; the three references
    /// are used for the life of the object.
    /// </summary>
    void Awake()
    {
        uIIPL2017Match = GetComponentInParent<UIIPL2017Match>();
		mUIIPL2017Objectives = GetComponentInParent<UIIPL2017Objectives>();
		mMainMenuParentGo = GetComponentInParent<Canvas>().gameObject;
	}

    // Use this for initialization
    void Start ()
    {
		mIPLEventManager = IPLEventManager.Instance;
		// Resets the manager's current objective to None when this panel starts; OnClick sets it
		// again just before a game launches.
		IPLEventManager.Instance.CurrentPlayingObjective = IPLEventManager.Objective.None;
	}
	
    /// <summary>
    /// Key of one objective. In OnClick and SetTabs, type 0 is the three-over match and type 1 is a
    /// secondary goal picked by number.
    /// </summary>
    [Serializable]
    public class Objective
    {
        public int number;
        public int type;
    }

    /// <summary>
    /// Inspector bundle for one bonus badge: the object to show, its multiplier label and its
    /// highlight.
    /// </summary>
    [Serializable]
    public class Bonus
    {
        public GameObject go;
        public Text text;
        public GameObject highlight;
    }

    // Update is called once per frame
    void Update ()
	{
        // Runs every frame while the panel is active and re-reads every value from the manager for
        // the selected objective instead of caching it.
        updateStars();
        _TimeRemaining.text = mIPLEventManager.showObjectiveTimer(uIIPL2017Match.Match, mObjectiveSelected.number, mObjectiveSelected.type);

        // Acts only for secondary objectives and may show or hide the locked overlay this frame.
        CheckLockUnlock();

        // Three counts for the same match and objective. getStars takes number before type, while
        // the other two calls take type before number.
        int stars = mIPLEventManager.getIPLDisplayStars(uIIPL2017Match.Match, mObjectiveSelected.type, mObjectiveSelected.number);
        int timeStars = mIPLEventManager.getIPLTimeBasedStars(uIIPL2017Match.Match, mObjectiveSelected.type, mObjectiveSelected.number);
        int totalStars = mIPLEventManager.getStars(uIIPL2017Match.Match, mObjectiveSelected.number, mObjectiveSelected.type);
        // Clears all three attempt stars, then lights the first `stars` of them. For example,
        // stars = 2 lights indices 0 and 1 and leaves index 2 off. A count above the list size
        // indexes out of range.
        for (int i = 0; i < 3; i++)
        {
            _NumberOfAttemptsStars[i].SetActive(false);
        }
        for (int i = 0; i < stars; i++)
        {
            if (!_NumberOfAttemptsStars[i].activeInHierarchy)
            {
                _NumberOfAttemptsStars[i].SetActive(true);
            }
        }

        // The timer row is reset at index 0 only, then the first timeStars entries are lit.
        for (int i = 0; i < 1; i++)
        {
            _NumberOfTimerStars[i].SetActive(false);
        }
        for (int i = 0; i < timeStars; i++)
        {
            if (!_NumberOfTimerStars[i].activeInHierarchy)
            {
                _NumberOfTimerStars[i].SetActive(true);
            }
        }

        _NumberOfMatchStars.text = "x" + totalStars.ToString();

        // A multiplier of 1 hides its badge below; a value of 2 shows the badge with the label
        // "x2".
        int attemptBonus = mIPLEventManager.getIPLBonus(uIIPL2017Match.Match, mObjectiveSelected.type, mObjectiveSelected.number);
        int timerBonus = mIPLEventManager.getIPLTimeBonus(uIIPL2017Match.Match, mObjectiveSelected.type, mObjectiveSelected.number);
        _AttemptsBonus.text.text = "x" + attemptBonus.ToString();
        _TimerBonus.text.text = "x" + timerBonus.ToString();

        // The result text depends only on the match, not on the selected objective.
        _Result.text = mIPLEventManager.getMatchResult(uIIPL2017Match.Match);

        if (attemptBonus > 1)
        {
            _AttemptsBonus.go.SetActive(true);
            _AttemptsBonus.highlight.SetActive(true);
        }
        else
        {
            _AttemptsBonus.go.SetActive(false);
            _AttemptsBonus.highlight.SetActive(false);
        }

        if (timerBonus > 1)
        {
            _TimerBonus.go.SetActive(true);
            _TimerBonus.highlight.SetActive(true);
        }
        else
        {
            _TimerBonus.go.SetActive(false);
            _TimerBonus.highlight.SetActive(false);
        }

        
    }

    public void updateStars()
    {

    }

    /// <summary>
    /// Only objectives with type above 0 have a locked overlay; for the match objective this method
    /// changes nothing.
    /// </summary>
    void CheckLockUnlock()
    {
        if (mObjectiveSelected.type > 0)
        {
            Debug.Log(uIIPL2017Match.Match + " mIPLEventManager.isSecondaryObjectiveLocked(uIIPL2017Match.Match) " + mIPLEventManager.isSecondaryObjectiveLocked(uIIPL2017Match.Match));
            if (!mIPLEventManager.isSecondaryObjectiveLocked(uIIPL2017Match.Match))
            {
                // Each branch acts only when the overlay's state actually changes, so updateTarget
                // runs once per hide instead of every frame.
                if (!_LockedScreen.activeInHierarchy)
                {
                    Debug.Log("  aaaaaaaaaaaaaaa  ");
                    _LockedScreen.SetActive(true);
                }
            }
            else
            {
                if (_LockedScreen.activeInHierarchy)
                {
                    Debug.Log("  bbbbbbbbbbbbbbbb  ");
                    // The goal text is rebuilt before the overlay is hidden, so the revealed text
                    // shows the current team target.
                    updateTarget();
                    _LockedScreen.SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// Rebuilds the goal text from the secondary objective's number (0 sixes, 1 fours, 2 best over,
    /// 3 last over). The targets depend on the team, so nothing is written while no team is picked.
    /// </summary>
    public void updateTarget()
    {
        if (mUIIPL2017Objectives.TeamSelected == -1)
        {
            return;
        }

        // Adding one lines the secondary number up with cases 1 to 4. A number outside 0 to 3
        // falls to default and leaves the text unchanged.
        switch (mObjectiveSelected.number + 1)
        {
            case 1:
                // Each case asks the manager for a team-specific target and formats it. For
                // example, a sixes target of 2 gives "HIT 2 6S IN 6 BALLS".
                int noOfSixes = IPLEventManager.Instance.getIPLMatchSixesTarget(uIIPL2017Match.Match, mUIIPL2017Objectives.TeamSelected);
                _Discription.text = "EQUAL THE NUMBER OF 6s\n HIT BY YOUR TEAM IN AN OVER";
                _Objective.text = "HIT " + noOfSixes + " 6S IN 6 BALLS";
                _Objective.color = _ObjectiveColor;
                break;
            case 2:
                int noOfFours = IPLEventManager.Instance.getIPLMatchesFoursTarget(uIIPL2017Match.Match, mUIIPL2017Objectives.TeamSelected);
                _Discription.text = "EQUAL THE NUMBER OF 4s\n HIT BY YOUR TEAM IN AN OVER";
                _Objective.text = "HIT " + noOfFours + " 4S IN 6 BALLS";
                _Objective.color = _ObjectiveColor;
                break;
            case 3:
                int maxRunsInOver = IPLEventManager.Instance.getIPLMatchesMaxRunsInOverTarget(uIIPL2017Match.Match, mUIIPL2017Objectives.TeamSelected);
                _Discription.text = "EQUAL THE HIGHEST NUMBER OF RUNS\n SCORED BY YOUR TEAM IN AN OVER";
                _Objective.text = "SCORE " + maxRunsInOver + " RUNS IN 6 BALLS";
                _Objective.color = _ObjectiveColor;
                break;
            case 4:
                int maxRunsInLastOver = IPLEventManager.Instance.getIPLMatchesMaxRunsInLastOverTarget(uIIPL2017Match.Match, mUIIPL2017Objectives.TeamSelected);
                _Discription.text = "EQUAL THE RUNS SCORED\n BY YOUR TEAM IN THE LAST OVER";
                _Objective.text = "SCORE " + maxRunsInLastOver + " RUNS IN LAST OVER";
                _Objective.color = _ObjectiveColor;
                break;
            default:
                // do nothing
                break;
        }
    }

    /// <summary>
    /// Called with a tab index by UIIPL2017Tabs. It resets the overlays, shows this panel and fills
    /// in the content for that tab. An index past the end of the objectives list throws before
    /// anything changes.
    /// </summary>
    public void SetObjectiveData(int index_)
    {
        // Assigned here as well as in Start, because UIIPL2017Tabs.Start may call this before this
        // component's Start has run.
        mIPLEventManager = IPLEventManager.Instance;
        mObjectiveSelected = objectives[index_];
        // Both overlays are cleared and the panel is shown first; only the info tab hides the
        // panel again below.
        _LockedScreen.SetActive(false);
        _InfoScreen.SetActive(false);
        gameObject.SetActive(true);
        switch (index_)
        {
            case 0: // Info
                // Switching off the panel's own GameObject stops Update until another tab
                // reactivates it.
                _InfoScreen.SetActive(true);
                gameObject.SetActive(false);
                break;
            case 1: // Match
                _TeamA.SetActive(true);
                _TeamB.SetActive(true);
                // The team choice is saved per match under "TeamSelected" plus the match value,
                // and defaults to -1 when no team was ever picked.
                mUIIPL2017Objectives.TeamSelected = PlayerPrefs.GetInt("TeamSelected" + uIIPL2017Match.Match,-1);
                Debug.Log("mUIIPL2017Objectives.TeamSelected " + mUIIPL2017Objectives.TeamSelected);
                // Child 0 of each team object is its selection mark. Any stored value other than
                // -1, 0 or 1 leaves both marks as they were.
                if (mUIIPL2017Objectives.TeamSelected == 0)
                {
                    _TeamA.transform.GetChild(0).gameObject.SetActive(true);
                    _TeamB.transform.GetChild(0).gameObject.SetActive(false);
                }
                else if (mUIIPL2017Objectives.TeamSelected == 1)
                {
                    _TeamA.transform.GetChild(0).gameObject.SetActive(false);
                    _TeamB.transform.GetChild(0).gameObject.SetActive(true);
                }
                else if (mUIIPL2017Objectives.TeamSelected == -1)
                {
                    _TeamA.transform.GetChild(0).gameObject.SetActive(false);
                    _TeamB.transform.GetChild(0).gameObject.SetActive(false);
                }
                string teamAname = mIPLEventManager.getIPLTeamAName(uIIPL2017Match.Match);
                string teamBname = mIPLEventManager.getIPLTeamBName(uIIPL2017Match.Match);
                _TeamA.GetComponentInChildren<Text>().text = teamAname;
                _TeamB.GetComponentInChildren<Text>().text = teamBname;
                // In the AFTER_OBJECTIVE_VALID_HOURS or MATCH_END state the prompt leaves out
                // "PREDICT"; every other state gets the longer prompt.
                if (mIPLEventManager.getObjectiveState(uIIPL2017Match.Match, mObjectiveSelected.number, mObjectiveSelected.type) == IPLEventStates.AFTER_OBJECTIVE_VALID_HOURS
                    || mIPLEventManager.getObjectiveState(uIIPL2017Match.Match, mObjectiveSelected.number, mObjectiveSelected.type) == IPLEventStates.MATCH_END)
                {
                    _Discription.text = "PICK YOUR TEAM";
                }
                else
                {
                    _Discription.text = "PREDICT & PICK YOUR TEAM";
                }
                _Objective.text = "VS";
                _Objective.color = Color.white;
                break;
            case 2: // 6s
                // Secondary tabs hide the team buttons and use whatever TeamSelected already
                // holds; only the match case above loads it from PlayerPrefs.
                _TeamA.SetActive(false);
                _TeamB.SetActive(false);
                int sixObjectiveTarget = IPLEventManager.Instance.getIPLMatchSixesTarget(uIIPL2017Match.Match, mUIIPL2017Objectives.TeamSelected);
                _Discription.text = "EQUAL THE NUMBER OF 6s\n HIT BY YOUR TEAM IN AN OVER";
                _Objective.text = "HIT " + sixObjectiveTarget + " 6S IN 6 BALLS";
                _Objective.color = _ObjectiveColor;
                break;
            case 3: // 4s
                _TeamA.SetActive(false);
                _TeamB.SetActive(false);
                int fourObjectiveTarget = IPLEventManager.Instance.getIPLMatchesFoursTarget(uIIPL2017Match.Match, mUIIPL2017Objectives.TeamSelected);
                _Discription.text = "EQUAL THE NUMBER OF 4s\n HIT BY YOUR TEAM IN AN OVER";
                _Objective.text = "HIT " + fourObjectiveTarget + " 4S IN 6 BALLS";
                _Objective.color = _ObjectiveColor;
                break;
            case 4: // Max Runs in Over
                _TeamA.SetActive(false);
                _TeamB.SetActive(false);
                int maxRunsInOverTarget = IPLEventManager.Instance.getIPLMatchesMaxRunsInOverTarget(uIIPL2017Match.Match, mUIIPL2017Objectives.TeamSelected);
                _Discription.text = "EQUAL THE HIGHEST NUMBER OF RUNS\n SCORED BY YOUR TEAM IN AN OVER";
                _Objective.text = "SCORE " + maxRunsInOverTarget + " RUN IN 6 BALLS";
                _Objective.color = _ObjectiveColor;
                break;
            case 5: // Max Runs in Last Over
                _TeamA.SetActive(false);
                _TeamB.SetActive(false);
                int maxRunsInLastOverTarget = IPLEventManager.Instance.getIPLMatchesMaxRunsInLastOverTarget(uIIPL2017Match.Match, mUIIPL2017Objectives.TeamSelected);
                _Discription.text = "EQUAL THE RUNS SCORED\n BY YOUR TEAM IN THE LAST OVER";
                _Objective.text = "SCORE " + maxRunsInLastOverTarget + " RUNS IN LAST OVER";
                _Objective.color = _ObjectiveColor;
                break;
            default:
                // Do nothing
                break;
        }

        // Any earlier attempt switches Play to "REPLAY" and shows the separate replay button. For
        // example, 0 attempts gives "PLAYED x0" and a plain Play button.
        int attempts = mIPLEventManager.getAttempts(uIIPL2017Match.Match, mObjectiveSelected.number, mObjectiveSelected.type);
        _Attempts.text = "PLAYED x" + attempts.ToString();
        if (attempts > 0)
        {
            EnableReplayButton();
        }
        else
        {
            DisableReplayButton();
        }

        // Any non-zero status counts as achieved.
        int isAchieved = mIPLEventManager.getAchievedStatus(uIIPL2017Match.Match, mObjectiveSelected.number, mObjectiveSelected.type);
        if (isAchieved == 0)
        {
            _AchievementStatus.text = "NOT ACHIEVED".ToUpper();
        }
        else
        {
            _AchievementStatus.text = "ACHIEVED".ToUpper();
        }

        // Only the highlight at index_ is shown; an index_ beyond the highlight list shows none.
        for (int i = 0; i < _TabsHighlights.Count; i++)
        {
            if (i == index_)
            {
                _TabsHighlights[i].gameObject.SetActive(true);
            }
            else
            {
                _TabsHighlights[i].gameObject.SetActive(false);
            }
        }
    }
    /// <summary>
    /// Colours each tab by achievement. The info tab gets _InfoColor, the match tab reads objective
    /// (0, 0), and each tab i from 2 on reads objective (i - 2, 1); tab 3, for example, reads
    /// secondary number 1. It uses mIPLEventManager, so Start or SetObjectiveData must have run
    /// first.
    /// </summary>
    public void SetTabs()
    {
        _Tabs[0].color = _InfoColor;
        int isAchieved = mIPLEventManager.getAchievedStatus(uIIPL2017Match.Match, 0, 0);
        int attempts = mIPLEventManager.getAttempts(uIIPL2017Match.Match, 0, 0);
        if (isAchieved == 0)
        {
            _Tabs[1].color = _PressedColor;
        }
        else
        {
            _Tabs[1].color = _AchievedColor;
        }
        for (int i = 2; i < _Tabs.Count; i++)
        {
            isAchieved = mIPLEventManager.getAchievedStatus(uIIPL2017Match.Match, i - 2, 1);
            attempts = mIPLEventManager.getAttempts(uIIPL2017Match.Match, i - 2, 1);
            if (isAchieved == 0)
            {
                _Tabs[i].color = _PressedColor;
            }
            else
            {
                _Tabs[i].color = _AchievedColor;
            }
        }
    }
    void EnableReplayButton()
    {
        _PlayButtonText.text = "REPLAY";
        // Vector2 is a value type, so the position is copied, its x is changed and the copy is
        // written back, which keeps y. Play moves to x -180 while the replay button is shown.
        Vector2 pos = _PlayButton.anchoredPosition;
        pos.x = -180;
        _PlayButton.anchoredPosition = pos;
        _ReplayButton.gameObject.SetActive(true);
    }
    void DisableReplayButton()
    {
        _PlayButtonText.text = "PLAY";
        // Returns Play to x -116.6 with the replay button hidden, keeping y the same way.
        Vector2 pos = _PlayButton.anchoredPosition;
        pos.x = -116.6f;
        _PlayButton.anchoredPosition = pos;
        _ReplayButton.gameObject.SetActive(false);
    }
    /// <summary>
    /// Receives button names from the UI. "Play" launches the selected objective, "TeamA" and
    /// "TeamB" record the team pick, and any other name does nothing.
    /// </summary>
    public void OnClick(string name_)
    {
        switch (name_)
        {
            case "Play":
                // Match
                if (mUIIPL2017Objectives.TeamSelected == -1)
                {
                    // With no team picked, the description's Animator gets the "Play" trigger; no
                    // game starts and no attempt is counted.
                    _Discription.gameObject.GetComponent<Animator>().SetTrigger("Play");
                    return;
                }
                else
                {
                    // The match objective (number 0, type 0) launches a three-over game without a
                    // lock check.
                    if (mObjectiveSelected.number == 0 && mObjectiveSelected.type == 0)
                    {
                        string teamAname = mIPLEventManager.getIPLTeamAName(uIIPL2017Match.Match);
                        string teamBname = mIPLEventManager.getIPLTeamBName(uIIPL2017Match.Match);
                        // Team 0 makes team A the player and team B the opponent; team 1 swaps
                        // them. GameManager receives each name's position in its TEAMS list.
                        if (mUIIPL2017Objectives.TeamSelected == 0)
                        {
                            GameManager.SharedInstance.playerTeamIndex = GameManager.SharedInstance.TEAMS.IndexOf(teamAname);
                            GameManager.SharedInstance.opponentTeamIndex = GameManager.SharedInstance.TEAMS.IndexOf(teamBname);
                        }
                        else if (mUIIPL2017Objectives.TeamSelected == 1)
                        {
                            GameManager.SharedInstance.playerTeamIndex = GameManager.SharedInstance.TEAMS.IndexOf(teamBname);
                            GameManager.SharedInstance.opponentTeamIndex = GameManager.SharedInstance.TEAMS.IndexOf(teamAname);
                        }
                        IPLEventManager.Instance.CurrentPlayingMatch = uIIPL2017Match.Match;
                        IPLEventManager.Instance.CurrentPlayingObjectiveNumber = mObjectiveSelected.number;
                        IPLEventManager.Instance.CurrentPlayingObjectiveTypeNumber = mObjectiveSelected.type;
                        IPLEventManager.Instance.CurrentPlayingObjective = IPLEventManager.Objective.ThreeOversMatch;
                        GameManager.SharedInstance.IPL2017ThreeOversMatch();
                    }
                    // Secondary goals (type 1, numbers 0 to 3) start a one-over game and differ
                    // only in the Objective enum value set. Each one starts when the match teams
                    // are decided or its state is anything other than OBJECTIVE_LOCKED; otherwise
                    // the method returns before an attempt is counted.
                    if (mObjectiveSelected.number == 0 && mObjectiveSelected.type == 1)
                    {
                        string teamAname = mIPLEventManager.getIPLTeamAName(uIIPL2017Match.Match);
                        string teamBname = mIPLEventManager.getIPLTeamBName(uIIPL2017Match.Match);
                        if (mUIIPL2017Objectives.TeamSelected == 0)
                        {
                            GameManager.SharedInstance.playerTeamIndex = GameManager.SharedInstance.TEAMS.IndexOf(teamAname);
                            GameManager.SharedInstance.opponentTeamIndex = GameManager.SharedInstance.TEAMS.IndexOf(teamBname);
                        }
                        else if (mUIIPL2017Objectives.TeamSelected == 1)
                        {
                            GameManager.SharedInstance.playerTeamIndex = GameManager.SharedInstance.TEAMS.IndexOf(teamBname);
                            GameManager.SharedInstance.opponentTeamIndex = GameManager.SharedInstance.TEAMS.IndexOf(teamAname);
                        }
                        IPLEventStates state =mIPLEventManager.getObjectiveState(uIIPL2017Match.Match, mObjectiveSelected.number, mObjectiveSelected.type);
                        if ( mIPLEventManager.isMatchTeamDecided(uIIPL2017Match.Match) || state != IPLEventStates.OBJECTIVE_LOCKED)
                        {
                            IPLEventManager.Instance.CurrentPlayingMatch = uIIPL2017Match.Match;
                            IPLEventManager.Instance.CurrentPlayingObjectiveNumber = mObjectiveSelected.number;
                            IPLEventManager.Instance.CurrentPlayingObjectiveTypeNumber = mObjectiveSelected.type;
                            IPLEventManager.Instance.CurrentPlayingObjective = IPLEventManager.Objective.SixObjective;
                            GameManager.SharedInstance.IPL2017OneOverMatch();
                        }
                        else
                        {
                            Debug.Log("Show Locked");
                            return;
                        }
                    }
                    if (mObjectiveSelected.number == 1 && mObjectiveSelected.type == 1)
                    {
                        string teamAname = mIPLEventManager.getIPLTeamAName(uIIPL2017Match.Match);
                        string teamBname = mIPLEventManager.getIPLTeamBName(uIIPL2017Match.Match);
                        if (mUIIPL2017Objectives.TeamSelected == 0)
                        {
                            GameManager.SharedInstance.playerTeamIndex = GameManager.SharedInstance.TEAMS.IndexOf(teamAname);
                            GameManager.SharedInstance.opponentTeamIndex = GameManager.SharedInstance.TEAMS.IndexOf(teamBname);
                        }
                        else if (mUIIPL2017Objectives.TeamSelected == 1)
                        {
                            GameManager.SharedInstance.playerTeamIndex = GameManager.SharedInstance.TEAMS.IndexOf(teamBname);
                            GameManager.SharedInstance.opponentTeamIndex = GameManager.SharedInstance.TEAMS.IndexOf(teamAname);
                        }
                        IPLEventStates state = mIPLEventManager.getObjectiveState(uIIPL2017Match.Match, mObjectiveSelected.number, mObjectiveSelected.type);
                        if (mIPLEventManager.isMatchTeamDecided(uIIPL2017Match.Match) || state != IPLEventStates.OBJECTIVE_LOCKED)
                        {
                            IPLEventManager.Instance.CurrentPlayingMatch = uIIPL2017Match.Match;
                            IPLEventManager.Instance.CurrentPlayingObjectiveNumber = mObjectiveSelected.number;
                            IPLEventManager.Instance.CurrentPlayingObjectiveTypeNumber = mObjectiveSelected.type;
                            IPLEventManager.Instance.CurrentPlayingObjective = IPLEventManager.Objective.FourObjective;
                            GameManager.SharedInstance.IPL2017OneOverMatch();
                        }
                        else
                        {
                            Debug.Log("Show Locked");
                            return;
                        }
                    }
                    if (mObjectiveSelected.number == 2 && mObjectiveSelected.type == 1)
                    {
                        string teamAname = mIPLEventManager.getIPLTeamAName(uIIPL2017Match.Match);
                        string teamBname = mIPLEventManager.getIPLTeamBName(uIIPL2017Match.Match);
                        if (mUIIPL2017Objectives.TeamSelected == 0)
                        {
                            GameManager.SharedInstance.playerTeamIndex = GameManager.SharedInstance.TEAMS.IndexOf(teamAname);
                            GameManager.SharedInstance.opponentTeamIndex = GameManager.SharedInstance.TEAMS.IndexOf(teamBname);
                        }
                        else if (mUIIPL2017Objectives.TeamSelected == 1)
                        {
                            GameManager.SharedInstance.playerTeamIndex = GameManager.SharedInstance.TEAMS.IndexOf(teamBname);
                            GameManager.SharedInstance.opponentTeamIndex = GameManager.SharedInstance.TEAMS.IndexOf(teamAname);
                        }
                        IPLEventStates state = mIPLEventManager.getObjectiveState(uIIPL2017Match.Match, mObjectiveSelected.number, mObjectiveSelected.type);
                        if ( mIPLEventManager.isMatchTeamDecided(uIIPL2017Match.Match) || state != IPLEventStates.OBJECTIVE_LOCKED)
                        {
                            IPLEventManager.Instance.CurrentPlayingMatch = uIIPL2017Match.Match;
                            IPLEventManager.Instance.CurrentPlayingObjectiveNumber = mObjectiveSelected.number;
                            IPLEventManager.Instance.CurrentPlayingObjectiveTypeNumber = mObjectiveSelected.type;
                            IPLEventManager.Instance.CurrentPlayingObjective = IPLEventManager.Objective.MaxRunInOver;
                            GameManager.SharedInstance.IPL2017OneOverMatch();
                        }
                        else
                        {
                            Debug.Log("Show Locked");
                            return;
                        }
                    }

                    if (mObjectiveSelected.number == 3 && mObjectiveSelected.type == 1)
                    {
                        string teamAname = mIPLEventManager.getIPLTeamAName(uIIPL2017Match.Match);
                        string teamBname = mIPLEventManager.getIPLTeamBName(uIIPL2017Match.Match);
                        if (mUIIPL2017Objectives.TeamSelected == 0)
                        {
                            GameManager.SharedInstance.playerTeamIndex = GameManager.SharedInstance.TEAMS.IndexOf(teamAname);
                            GameManager.SharedInstance.opponentTeamIndex = GameManager.SharedInstance.TEAMS.IndexOf(teamBname);
                        }
                        else if (mUIIPL2017Objectives.TeamSelected == 1)
                        {
                            GameManager.SharedInstance.playerTeamIndex = GameManager.SharedInstance.TEAMS.IndexOf(teamBname);
                            GameManager.SharedInstance.opponentTeamIndex = GameManager.SharedInstance.TEAMS.IndexOf(teamAname);
                        }
                        IPLEventStates state = mIPLEventManager.getObjectiveState(uIIPL2017Match.Match, mObjectiveSelected.number, mObjectiveSelected.type);
                        if ( mIPLEventManager.isMatchTeamDecided(uIIPL2017Match.Match) || state != IPLEventStates.OBJECTIVE_LOCKED)
                        {
                            IPLEventManager.Instance.CurrentPlayingMatch = uIIPL2017Match.Match;
                            IPLEventManager.Instance.CurrentPlayingObjectiveNumber = mObjectiveSelected.number;
                            IPLEventManager.Instance.CurrentPlayingObjectiveTypeNumber = mObjectiveSelected.type;
                            IPLEventManager.Instance.CurrentPlayingObjective = IPLEventManager.Objective.MaxRunInLastOver;
                            GameManager.SharedInstance.IPL2017OneOverMatch();
                        }
                        else
                        {
                            Debug.Log("Show Locked");
                            return;
                        }
                    }
                }
                // A goal that stayed locked returned above; a started one counts an attempt and
                // the menu is destroyed.
                IPLEventManager.Instance.CurrentlySelectedTeam = mUIIPL2017Objectives.TeamSelected;
                // Adds 1 to the attempts stored for the manager's CurrentPlaying match, objective
                // number and type.
                IPLEventManager.Instance.updateAttempts(IPLEventManager.Instance.CurrentPlayingMatch, IPLEventManager.Instance.CurrentPlayingObjectiveNumber, IPLEventManager.Instance.CurrentPlayingObjectiveTypeNumber,1);
                // Destroy takes effect at the end of the frame and removes the whole menu,
                // including this panel.
                Destroy(mMainMenuParentGo);
                break;
            case "TeamA":
                // A team named "TBD" cannot be picked. Otherwise the pick is accepted when no team
                // is set yet or the selected objective is ACTIVE or AFTER_OBJECTIVE_VALID_HOURS,
                // so in other states an earlier pick stays fixed.
                if (!mIPLEventManager.getIPLTeamAName(uIIPL2017Match.Match).Equals("TBD"))
                {
                    if (mUIIPL2017Objectives.TeamSelected == -1 || mIPLEventManager.getObjectiveState(uIIPL2017Match.Match, mObjectiveSelected.number, mObjectiveSelected.type) == IPLEventStates.ACTIVE ||
                        mIPLEventManager.getObjectiveState(uIIPL2017Match.Match, mObjectiveSelected.number, mObjectiveSelected.type) == IPLEventStates.AFTER_OBJECTIVE_VALID_HOURS)
                    {
                        mUIIPL2017Objectives.TeamSelected = 0;
                        _TeamA.transform.GetChild(0).gameObject.SetActive(true);
                        _TeamB.transform.GetChild(0).gameObject.SetActive(false);
                        // Stored per match and saved immediately, so SetObjectiveData reloads it
                        // on the next visit to the match tab.
                        PlayerPrefs.SetInt("TeamSelected" + uIIPL2017Match.Match, 0);
                        PlayerPrefs.Save();
                    }
                }
                break;
            case "TeamB":
                // Same as the TeamA case, with index 1 and team B's mark.
                if (!mIPLEventManager.getIPLTeamBName(uIIPL2017Match.Match).Equals("TBD"))
                {
                    if (mUIIPL2017Objectives.TeamSelected == -1 || mIPLEventManager.getObjectiveState(uIIPL2017Match.Match, mObjectiveSelected.number, mObjectiveSelected.type) == IPLEventStates.ACTIVE ||
                        mIPLEventManager.getObjectiveState(uIIPL2017Match.Match, mObjectiveSelected.number, mObjectiveSelected.type) == IPLEventStates.AFTER_OBJECTIVE_VALID_HOURS)
                    {
                        mUIIPL2017Objectives.TeamSelected = 1;
                        _TeamA.transform.GetChild(0).gameObject.SetActive(false);
                        _TeamB.transform.GetChild(0).gameObject.SetActive(true);
                        PlayerPrefs.SetInt("TeamSelected" + uIIPL2017Match.Match, 1);
                        PlayerPrefs.Save();
                    }
                }
                break;
            default:
                // Do nothing
                break;
        }
    }
}
