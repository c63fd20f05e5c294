/*
 * Holds the shared state of the cricket game on one Unity component: colour and layout settings,
 * menu indices with their lookup tables, store and achievement tables, tournament and match flags,
 * and the scroll state of several GUI lists. Awake runs first on each instance. It resets a set of
 * static and instance fields, reads the Facebook-login flag from PlayerPrefs, and keeps the first
 * instance alive across scene loads while destroying any later one. It then starts the
 * weekly-tournament, reward-coin, IPL timetable and server-time calls. Other code can reach the
 * instance through current, which Awake sets, or through SharedInstance, which finds one lazily.
 */
using UnityEngine;
using System.Collections;
using JetFuel.InApp;
using System;
using System.Collections.Generic;

public partial class GameManager : MonoBehaviour
{

    /// <summary>
    /// Set in Awake to the first instance that survives. Any later GameManager whose Awake finds a
    /// different non-null value here destroys its own GameObject and never takes this slot.
    /// </summary>
    public static GameManager current;
    /// <summary>
    /// Cached only on the surviving instance, in the same branch that sets current, so it stays
    /// unset on a destroyed duplicate.
    /// </summary>
    public Transform myTransform;

    public string faceBookPostMsg = string.Empty;
    public bool isBannerShowing;
    public bool stopAllCoroutine;
    public string DataPrefix = string.Empty;
    public bool firstShowText = true;


    #region Colors Settings

    public Color myBlueColor;
    public Color myOrangeColor;
    public Color myGrayColor;
    public Color myYellowColor;

    #endregion


    #region Game_Data
    public bool showstartfunmodeinfo;
    public static bool issavedata;
    /// <summary>
    /// These lookup tables start empty, and nothing in this class fills them.
    /// </summary>
    Dictionary<string, string> Team = new Dictionary<string, string>();
    Dictionary<string, string> BatsMan_Type = new Dictionary<string, string>();
    Dictionary<string, string> Run_Rate = new Dictionary<string, string>();
    Dictionary<string, string> Bowler_Type = new Dictionary<string, string>();
    Dictionary<string, string> Bowler_Bowling_Type = new Dictionary<string, string>();
    public int Total_level = 0; 
 
    #endregion


    #region CONSTANTS

    //Constants
    public  const string dbName = "CRICKET"; 
    public const string collectionName = "GlobalLeaderBoard";
    public const int quick_coins = 0;
    private string postscore;
    public bool isTouchedorNot = false;
    private bool isFBShare = false;
    private bool isAllowFbShare = false;
    public bool isAllowWeeklyTornament = false;
    public bool isendweeklytournament = false;
    public float ChallengeDisplayTime = 0f;
    JetFuel.InApp.UnibillAdapter unibillAdapter;
    int popUpCount;
    #endregion

    #region VERSION_

    /// <summary>
    /// Static, and Awake sets it to 1 before the duplicate check, so every GameManager that awakes
    /// writes it, including one that is about to destroy itself.
    /// </summary>
    public static int version;

    #endregion

    #region IPL_FIXTURE

    //IPL2017Fixture 
    public static bool IsIPLRewarded = false;
    static bool isServerTimeForIPlStarts = false;
    /// <summary>
    /// Static guard for GetTimeTableOfIPL. Awake sets it true before making the call, so while it
    /// stays true, later Awakes, including those on duplicates after a scene load, skip the
    /// timetable request.
    /// </summary>
    public static bool IsLoadIPlDataOnce = false;

    public bool ResetDataBase = false;
    public float StartTime = 0;

    /// <summary>
    /// Backing cache for SharedInstance only. Awake never writes it, so it stays null until
    /// SharedInstance is first read, and it is filled independently of current.
    /// </summary>
    private static GameManager _instance;
    public int QuickChallengeIconsDetail_2 = 0;

    //IPL Team Selection Screen
    [SerializeField]
    private GameObject _IPL2017TeamSelection;

    #endregion


    #region LiveScore_BallDetails
    //LiveScore_BallDetails
    public float Yposition_LiveScore_BallDetails = 850;
    /// <summary>
    /// This group of fields, all ending in _LiveScore_BallDetails, holds the state of one
    /// scrollable list: touch rectangle, scroll offsets, row count and size, and margins. The T20,
    /// scorecard, after-out and player-list groups below repeat the same layout.
    /// </summary>
    Rect touchZone_LiveScore_BallDetails;
    public Vector2 scrollPosition_LiveScore_BallDetails = Vector2.zero;
    public Vector2 scrollPosition1 = Vector2.zero;
    public Vector2 playerScrollPosition_LiveScore_BallDetails;
    public int numRows_LiveScore_BallDetails;
    const float inertiaDuration_LiveScore_BallDetails = .1f; // amount of time to animate after lifting finger (in seconds)
    public Vector2 rowSize_LiveScore_BallDetails;
    public Vector2 windowMargin_LiveScore_BallDetails = new Vector2(0, 0);
    public Vector2 listMargin_LiveScore_BallDetails = new Vector2(0, 0);
    public bool FullScoreBoard_Team1 = true;
    public bool FullScoreBoard_Team2 = false;
    public static int SelectedGroup = 0;
    /// <summary>
    /// Player and opponent start at different indices, 3 and 4, so the defaults never pick the same
    /// team for both sides.
    /// </summary>
    public int playerTeamIndex = 3;
    public int opponentTeamIndex = 4;

    #endregion

    #region T20_Schedule

    /// <summary>
    /// Has no initializer, so it starts false like the three flags after it, unless the Inspector
    /// stores another value.
    /// </summary>
    public bool T20_Team_1;
    public bool T20_Team_2 = false;
    public bool T20_Team_3 = false;
    public bool T20_Team_4 = false;

    #endregion


    #region T20_DailyWinner


    // Dialy winner
    public bool T20_LeaderBoard_5000_Runs = false;
    public bool T20_LeaderBoard_Hattrick = false;
    public bool T20_LeaderBoard_Season_Winner = false;
    /// <summary>
    /// Of the four leaderboard flags above, only this one starts true, so the daily-winner view is
    /// the one selected by default.
    /// </summary>
    public bool T20_LeaderBoard_Daily_Winner = true;
    public bool isonce = false;
    private bool isAcceptedTerms_T20 = true;

    //DailyWinner
    public float Yposition_T20_DailyWinner = 850;
    Rect touchZone_T20_DailyWinner;
    public Vector2 scrollPosition_T20_DailyWinner = Vector2.zero;
    public Vector2 playerScrollPosition_T20_DailyWinner;
    public int numRows_T20_DailyWinner;

    const float inertiaDuration_T20_DailyWinner = .5f; // amount of time to animate after lifting finger (in seconds)
    public Vector2 rowSize_T20_DailyWinner;
    public Vector2 windowMargin_T20_DailyWinner = new Vector2(0, 0);
    public Vector2 listMargin_T20_DailyWinner = new Vector2(0, 0);
    public GUIStyle t20DescriptionStyle;
    //T20_5000Runs
    public float Yposition_T20_5000Runs = 850;
    Rect touchZone_T20_5000Runs;
    public Vector2 scrollPosition_T20_5000Runs = Vector2.zero;
    public Vector2 playerScrollPosition_T20_5000Runs;
    public int numRows_T20_5000Runs;
    public Vector2 rowSize_T20_5000Runs;
    public Vector2 windowMargin_T20_5000Runs = new Vector2(0, 0);
    public Vector2 listMargin_T20_5000Runs = new Vector2(0, 0);

    //T20_Hattrick

    public float Yposition_T20_Hattrick = 850;
    Rect touchZone_T20_Hattrick;
    public Vector2 scrollPosition_T20_Hattrick = Vector2.zero;
    public Vector2 playerScrollPosition_T20_Hattrick;
    public int numRows_T20_Hattrick;
    const float inertiaDuration_T20_Hattrick = .1f; // amount of time to animate after lifting finger (in seconds)
    public Vector2 rowSize_T20_Hattrick;
    public Vector2 windowMargin_T20_Hattrick = new Vector2(0, 0);
    public Vector2 listMargin_T20_Hattrick = new Vector2(0, 0);

    //T20_Season_Winner

    public float Yposition_T20_Season_Winner = 850;
    Rect touchZone_T20_Season_Winner;
    public Vector2 scrollPosition_T20_Season_Winner = Vector2.zero;
    public Vector2 playerScrollPosition_T20_Season_Winner;
    public int numRows_T20_Season_Winner;
    const float inertiaDuration_T20_Season_Winner = .1f; // amount of time to animate after lifting finger (in seconds)
    public Vector2 rowSize_T20_Season_Winner;
    public Vector2 windowMargin_T20_Season_Winner = new Vector2(0, 0);
    public Vector2 listMargin_T20_Season_Winner = new Vector2(0, 0);

    #endregion


    #region MENU


    // Ground
    public int GroundIndex = 0;
    public int OverIndex = 0;
    /// <summary>
    /// Holds six entries, and the OversLimit array below also holds six, so any OverIndex from 0 to
    /// 5 is in range for both.
    /// </summary>
    int[] overs = { 3, 5, 10, 20, 50, 3000 };

    // Overs to be played
    int[] OversLimit = { 1, 2,3,4,10,500};

    // Difficulty
    public int DifficultyIndex = 0;
    public int BetIndex = 0;
    /// <summary>
    /// Each limit is exactly twice the bet at the same index. For example, index 2 gives a bet of
    /// 200 and a limit of 400. Both arrays have ten entries, so BetIndex must stay within 0 to 9.
    /// </summary>
    int[] bet_QuickMatch = { 50, 100, 200, 300, 400, 500, 600, 700, 800, 900 };
    int[] BetLimit_QuickMatch = { 100, 200, 400, 600, 800, 1000, 1200, 1400, 1600, 1800 };
    /// <summary>
    /// The tournament pair is the quick-match pair times ten. At index 2 the bet is 2000 and the
    /// limit is 4000, which keeps the same two-to-one ratio.
    /// </summary>
    int[] bet_Tournament = { 500, 1000, 2000, 3000, 4000, 5000, 6000, 7000, 8000, 9000 };
    int[] BetLimit_Tournament = { 1000, 2000, 4000, 6000, 8000, 10000, 12000, 14000, 16000, 18000 };
    public int DotPos = 0;
    public bool isSelected = false;

    // Score 
    public int Total_Coins;  // Don't set value inside Unity project
    public int Total_PowerUp;// Don't set value inside Unity project

    public int Total_Runs;  // Don't set value inside Unity project

    public int Match_Runs;

    public int _Weekly_Tournament_TotalRuns = 0;  // Don't set value inside Unity project
    public int Weekly_Total_PowerUp = 0;// Don't set value inside Unity project

    public int IPL_Total_PowerUp = 0;// Don't set value inside Unity project
    public int IPL_TotalRuns = 0;  // Don't set value inside Unity project

    public int QC_Total_PowerUp = 0;// Don't set value inside Unity project

    public int RewardCoins;

    //IMPROVEMENTS
    public int isTapToHit = 0;
    public bool ispauseClicked = false;
    Dictionary<string, string> Matches = new Dictionary<string, string>();
    int pauseButtonPresses;

    # endregion


    # region TOURNAMENT_TEAMS


    //Selection of random teams
    bool Tournament_PopUp_Flag = false;
    int TournamentplayerTeamIndex;
    public int Group_A_Index;
    public int Group_B_Index;
    int TournamentOppenentTeamIndex;

    /// <summary>
    /// Untyped ArrayList, so elements come back as object and must be cast when read. Both groups
    /// start empty.
    /// </summary>
    public ArrayList Group_A = new ArrayList();
    public ArrayList Group_B = new ArrayList();
    public int playerTeamGroupIndex = 0;
    public int opponentTeamGroupIndex = 0;
    public List<Player_Details> PlayerTeam = new List<Player_Details>();
    public List<Player_Details> OpponentTeam = new List<Player_Details>();

    //Tournament Group
    public int[,] GroupTable = new int[4, 4];
    /// <summary>
    /// Unlike GroupTable, which is allocated as 4 by 4, this array is left null here and must be
    /// assigned before it is indexed.
    /// </summary>
    public int[] Astrix;

    public ArrayList TEAMS = new ArrayList();

    public ArrayList GROUND = new ArrayList();

    private string[] Teams_lowerCase = new string[] { "India", "Pakistan", "South Africa", "Bangladesh", "Australia", "England", "New Zealand", "Sri Lanka" };

    // Points Table
    float xPosTeam = 0f, yPosTeam = 0f;
    public int TempX, TempY, TempW, TempH, fontSize;
    int leaderBoardButtonPresses;
    private Vector2 scrollPosition_leaderboard = default(Vector2);

    #endregion


    # region BallConfig_ScoreCard


    // Inside Match PlayerScoreCard

    const float inertiaDuration_PlayerScoreCard = .5f; // amount of time to animate after lifting finger (in seconds)
    public int teamMember;
    public int PlayerCurrentIndex = 0;

    Player_Details[] TempBattingTeam;
    Player_Details[] TempBowlingTeam;

    Rect touchZone_PlayerScoreCard;
    public Vector2 rowSize4;
    private float scrollVelocity_PlayerScoreCard;
    float timeTouchPhaseEnded_PlayerScoreCard;
    public Vector2 scrollPosition_PlayerScoreCard;
    public Vector2 playerScrollPosition_PlayerScoreCard;
    public int numRows_PlayerScoreCard;
    public Vector2 rowSize_PlayerScoreCard;
    public Vector2 windowMargin_PlayerScoreCard = new Vector2(0, 0);
    public Vector2 listMargin_PlayerScoreCard = new Vector2(0, 0);
    public int BowlerIndex_ScoreCard;

    const float inertiaDuration_PlayerScoreCardBowling = .5f; // amount of time to animate after lifting finger (in seconds)
    Rect touchZone_PlayerScoreCardBowling;
    public Vector2 rowSize5;
    private float scrollVelocity_PlayerScoreCardBowling;
    float timeTouchPhaseEnded_PlayerScoreCardBowling;
    public Vector2 scrollPosition_PlayerScoreCardBowling;
    public Vector2 playerScrollPosition_PlayerScoreCardBowling;
    public int numRows_PlayerScoreCardBowling;
    public Vector2 rowSize_PlayerScoreCardBowling;
    public Vector2 windowMargin_PlayerScoreCardBowling = new Vector2(0, 0);
    public Vector2 listMargin_PlayerScoreCardBowling = new Vector2(0, 0);

    #endregion


      #region STORE


    // Store

    public string[] StoreProducts = new string[] { "SPRING BAT", "VAMPIRE BATSMAN", "BAT MAD UMPIRE", "JUMP TO SEMIFINAL", "FIRE BALL", "SPEED BALL", "BALL MAD UMPIRE" };
    /// <summary>
    /// Seven coin prices that line up by position with the seven StoreProducts names, so index 3 is
    /// 10000. The array that follows starts with the same seven values, and a product added to one
    /// array needs a matching entry in the others.
    /// </summary>
    public int[] StoreCoinsDetails = new int[] { 1500, 3500, 5000, 10000, 1500, 3500, 5000 };
    public int[] StoreCoinsBuyValue = new int[] { 1500, 3500, 5000, 10000, 1500, 3500, 5000 };
    bool Store_Bowling_Tab = false;
    bool Store_Buy_Coins_Tab = false;
    public STORE currentSelectedStore;
    public string[] StoreBuyProducts = new string[] { "0.0", "0.0", "0.0", "0.0" }; 
    public bool store_popup = false;
    public int InApp_CoinsPack_Index;
    public bool isVunglePlayedForFreeCoins = false;
    public bool store_popup_success = false;
    public bool store_popup_insufficient_coins = false;
    public bool store_popup_Not_Succesfull = false;

    #endregion


    #region ACHIEVEMENT


    /// <summary>
    /// The titles here, the descriptions below and AchievementIds each hold 26 entries, lined up by
    /// position. Index 14, for example, is "HATRICK", "Get a Hat-Trick of wickets" and
    /// "batsmensdilemma". Inserting or removing an entry in one array shifts every later index
    /// unless the same change is made in all three.
    /// </summary>
    public string[] AchievementIcons = new string[]{"THREESOME","BOUNDARY LOVER","SEXY HITTER","SUPERMAN","ROLLING BALLS","RUNNING SUCCESSFULLY",
                                                    "CHARGED","NO MERCY","MR.SPEEDY","FAST AND FURIOUS","RUN MACHINE",
                                                    "THE RUN COLLECTOR","THE CHAMPION","WICKET HUNGRY",
                                                    "HATRICK","BALL WIZARD","FOURSOME","WICKET MACHINE","WICKET CENTURY",
                                                    "WICKET GREEDY","NO STOPPING!","BOWLED BY A MAIDEN!","MAIDEN LOVER","MAIDEN THREESOME","DEMOLISHER!","DEADLY STRIKE!"};
    public string[] AchievementIconsDetail = new string[]{"Score 3 boundaries in an Over","Score 6 boundaries in an Over","Score 3 Sixes in an Over",
                                                        "Score 6 Sixes in an Over","Score more than 20 Runs in an Over",
                                                        "Score more than 30 Runs in an Over","Score a Half Century in 20 balls",
                                                        "Score a Half Century in 10 balls","Score a Century in 40 balls",
                                                        "Score a Century in 25 balls","Score a Total of 500 Runs",
                                                        "Score a Total of 2000 Runs","Collect all Gold Achievements",
                                                        "Get 3 wickets in same over","Get a Hat-Trick of wickets",
                                                        "Get a double Hat-Trick","Get 4 wickets in same over",
                                                        "Get a total of 70 wickets in a Tournament","Get a total of 100 wickets",
                                                        "Get a total of 200 wickets","Get a total of 500 wickets",
                                                        "Bowl a maiden","Bowl 2 maiden overs consecutively",
                                                        "Bowl 3 maiden overs consecutively","Bowled a maiden over with a Hat-Trick",
                                                        "Get the opponents all out in 10-20 runs"};

    public string[] AchievementIds = new string[]{"serialhitter","boundaryblaster","powerhitter","thunderblade","ballblaster","goldenover","quickhitter","raisethebat","runmachine","masterblaster","littlemaster","blademaster",
        "godofcricket","thedesolator","batsmensdilemma","batsmensnightmare","thewreckingball","masteroftheball","wicketslayer","wicketmaster","thegoldenhand","raisetheball",
        "thebowlonator","dotking","bowlgoldenover","nuker"};
    bool Achievement_Batting_Tab = true;
    public bool Achievement_Btn_Flag = true;

    #endregion

    #region IMPROVEMENTS


    /// <summary>
    /// The same 26 titles in the same order as AchievementIcons, with embedded line breaks for
    /// wrapped display. It must stay in step with AchievementIcons, and the description array after
    /// it does the same for AchievementIconsDetail.
    /// </summary>
    string[] AchievementIcons1 = new string[] { "THREESOME", "BOUNDARY \n LOVER", "SEXY \n HITTER", "SUPERMAN", "ROLLING\n BALLS", "RUNNING \n SUCCESS\nFULLY", "CHARGED", "NO MERCY", "MR.SPEEDY", "FAST AND \nFURIOUS", "RUN \nMACHINE", "THE RUN \nCOLLECTOR", "THE \nCHAMPION", "WICKET \nHUNGRY", "HATRICK", "BALL \nWIZARD", "FOURSOME", "WICKET \nMACHINE", "WICKET \nCENTURY", "WICKET \nGREEDY", "NO \nSTOPPING!", "BOWLED BY \nA MAIDEN!", "MAIDEN \nLOVER", "MAIDEN \nTHREESOME", "DEMOLISHER!", "DEADLY \nSTRIKE!" };

    string[] AchievementIconsDetail1 = new string[]{"Score 3 boundaries \n in an Over","Score 6 boundaries \n in an Over","Score 3 Sixes \n in an Over",
                                                        "Score 6 \n Sixes in an Over","Score more than \n 20 Runs in an Over",
                                                        "Score more than  \n30 Runs in an Over","Score a Half \nCentury in 20 balls",
                                                        "Score a Half Century \nin 10 balls","Score a Century \nin 40 balls",
                                                        "Score a Century \nin 25 balls","Score a Total \nof 500 Runs",
                                                        "Score a Total \nof 2000 Runs","Collect all \nGold Achievements",
                                                        "Get 3 wickets \nin same over","Get a Hat-Trick \nof wickets",
                                                        "Get a double \nHat-Trick","Get 4 wickets in \nsame over",
                                                        "Get a total of 70 \nwickets in a \nTournament","Get a total of \n100 wickets",
                                                        "Get a total of \n200 wickets","Get a total \nof 500 wickets",
                                                        "Bowl a maiden","Bowl 2 maiden \novers consecutively",
                                                        "Bowl 3 maiden \novers consecutively","Bowled a maiden over \n with a Hat-Trick",
                                                        "Get the opponents all \n out in 10-20 runs"};


    //Tournament Achievements
    public string[] QuickChallengeIconsDetail = new string[]{"Rule The Nation \nLeague","Super Slogger \nLeague","Get a Lob On \nLeague","The Champions \nLeague","Ultimate Winner \nLeague"};
    /// <summary>
    /// Five keys, one per label in QuickChallengeIconsDetail at the same position, so index 2 pairs
    /// "GetaLobOn" with the third league label.
    /// </summary>
    public string[] QuickChallengeIconsDetail_Prefs = new string[] { "RuleTheNation", "SuperSlogger", "GetaLobOn", "TheChampions", "UltimateWinner" };

    public string[] SubChallengeOneIconsDetail = new string[] { "ROUND", "ROUND", "ROUND", "ROUND", "ROUND", "ROUND", "ROUND", "ROUND", "ROUND", "ROUND", "ROUND", "ROUND", "ROUND", "ROUND", "ROUND" };
    /// <summary>
    /// The five round-label arrays hold fifteen labels each and number 01 to 75 in order. Entry i
    /// of the k-th array, counting k from 1, reads (k-1)*15+i+1. Index 4 of the third array is
    /// therefore 30+4+1, which is "35".
    /// </summary>
    public string[] SubChallengeOneIcons = new string[] { "01", "02", "03", "04", "05", "06", "07", "08", "09", "10", "11", "12", "13", "14", "15" };
    public string[] SubChallengeTwoIcons = new string[] { "16", "17", "18", "19", "20", "21", "22", "23", "24", "25", "26", "27", "28", "29", "30" };
    public string[] SubChallengeThreeIcons = new string[] { "31", "32", "33", "34", "35", "36", "37", "38", "39", "40", "41", "42", "43", "44", "45" };
    public string[] SubChallengeFourIcons = new string[] { "46", "47", "48", "49", "50", "51", "52", "53", "54", "55", "56", "57", "58", "59", "60" };
    public string[] SubChallengeFiveIcons = new string[] { "61", "62", "63", "64", "65", "66", "67", "68", "69", "70", "71", "72", "73", "74", "75" };

    #endregion


    # region BALL SETTINGS

    public ArrayList Player_Available = new ArrayList();

    public int BatsMan_Selected_plate_y = 147;
    public int BatsManIndex = 2;
    public bool selectBatsman = true;
    public bool selectOpener = true;

    float PlateOffset;
    float PlateMovement = 62.00f;

    //BattSelection
    public int Bowler_Selected_plate_y = 147;

    // Power up
    public bool isShowPowerTip = false;


    # endregion


    #region MULTIPLAYER


    // Multiplayer
    public bool isLoginAsFacebookUser = false;
    public static bool isTryToConnectServer = false;

    #endregion

    #region Variable_Initialization
    public string pa2s, con2pas, fi2rsenam, las2tname;
    public int sizeoffont;
    public float Ypos1;
    public float a, b, c, d;
    public int size;
    public string about;
    public float x6, x5, dayindicatorx, dayindicatory, timestatusPosX, timestatusPosY;
    public int TimeChecker;
    public bool isactivated;
    public bool isLoading;
    public bool isDisplayMessage;
    public bool isAddsFree_Clicked;
    public bool isLiveButton;
    #endregion


    public GameObject GroundObject;

    # region Variable_declaration

    int learnButtonPresses = 0; // variable , for learn button presses.
    int settingsButtonPresses = 0; // variable , for Settings - 2 button presses
    int tournamentButtonPresses = 0; // variable , for Tournament - 3 button presses

    #endregion


    #region Connectivity

    bool showingText;

    InternetReachabilityVerifier internetcheck;
    int hitNScoreButtonPresses = 0;

    #endregion


    public ToggleAction[] buttonList;
    ToggleAction toggleBtn;


    #region Ball_StatusTable


    int purchasedBalls = 0;
    int currentIndex = 0;

    #endregion


    #region Login

    public Rect Name = default(Rect);
    public Rect mailid = default(Rect);
    public Rect pass = default(Rect);
    public Rect confpas = default(Rect);
    public Rect lastname = default(Rect);
    public Rect submit_button = default(Rect);

    public bool isgatchGame = false;
    public bool isAllowContinue = false;

    public string em11w = string.Empty;
    public GUIStyle loginstyle = new GUIStyle();

    public Rect groupt = default(Rect);

    #endregion


    #region T20Schedule

    public UnityEngine.Color EnableColor = Color.white;
    /// <summary>
    /// Fully opaque and darker than EnableColor's white in every channel.
    /// </summary>
    public UnityEngine.Color DisableColor = new Color(0.5f, 0.6f, 0.5f, 1.0f);

    #endregion

    #region Tournamnt_Scedule

    int y = 147;

    #endregion

    #region ScoreCard

    //IMPROVEMENTS

    //Scoreboard
    bool battingScoreBoard = true;
    public float TimeScale = 1.0f;
    public float Yposition = 500f;
    public int battingScreenCount = 1;
    public int bowlingScreenCount = 7;
    private float setX = -723f;

    #endregion


    #region PlayerScoreCard

    //IMPROVEMENTS
    int selected_PlayerScoreCard = -1;

    public float Yposition_PlayerScoreCard = 850;
    public bool selectBowler_ScoreCard = true;
    public int OverLimit_ScoreCard = 2;



    #endregion

    #region PlayerScoreCardBowling


    //IMPROVEMENTS
    int selected_PlayerScoreCardBowling = -1;
    public float Yposition_PlayerScoreCardBowling = 850;

    #endregion

    #region Store

    public GUISkin V_Slider_skin;
    float vSliderValue1;
    public Vector2 scrollPosition;
    public Vector2 playerScrollPosition;
    GameObject achievementList;

    #endregion

    #region Challenge_Scedule



    public int LeagueSelectedNo = 0;
    GameObject quickChallengeObjects;
    public int QC_Total_Star_First = 0;
    public int QC_Total_Star_Second = 0;
    public bool isTrophyWin_Condition;

    private GameObject subChallange1Object;
    GameObject subChallange2Object;

    #endregion

    #region Easyfriends
    public bool showPopupFlag = false;

    #endregion


    # region SCORECARD


    //ScoreCard  Batting & Bowling
    const float inertiaDuration = .5f; // amount of time to animate after lifting finger (in seconds)
    public int numRows;
    public Vector2 rowSize;
    public Vector2 windowMargin = new Vector2(0, 0);
    public Vector2 listMargin = new Vector2(0, 0);
    public int helpCount = 0;

    #endregion

    # region PLAYER_AFTER_OUT


    //PlayerAfterOut
    Player_Details playerObject;
    public int Runner_Selected_plate_y;
    public int RunnerIndex;
    public bool OverChange = false;
    Rect touchZone_PlayerAfterOut;
    public Vector2 rowSize3;
    private float vSliderValue_PlayerAfterOut;
    const float inertiaDuration_PlayerAfterOut = .1f; // amount of time to animate after lifting finger (in seconds)
    public Vector2 scrollPosition_PlayerAfterOut;
    public Vector2 playerScrollPosition_PlayerAfterOut;
    public int numRows_PlayerAfterOut;
    public Vector2 rowSize_PlayerAfterOut;
    public Vector2 windowMargin_PlayerAfterOut = new Vector2(0, 0);
    public Vector2 listMargin_PlayerAfterOut = new Vector2(0, 0);
    public int BowlerIndex;
    public float Yposition_PlayerAfterOut = 850f;
    public bool selectBowler = true;
    public int OverLimit = 2;


    #endregion

    #region SORT_LIST_BATTING_BOWLING


    //Player List selection
    Rect touchZone_Player;
    Rect touchZone_PlayerBowling;
    public Vector2 rowSize2;
    const float inertiaDuration_Player = .1f; // amount of time to animate after lifting finger (in seconds)
    const float inertiaDuration_PlayerBowling = .1f; // amount of time to animate after lifting finger (in seconds)
    public Vector2 scrollPosition_Player;
    public Vector2 playerScrollPosition_Player;
    public int numRows_Player;
    public Vector2 rowSize_Player;
    public Vector2 windowMargin_Player = new Vector2(0, 0);
    public Vector2 listMargin_Player = new Vector2(0, 0);
    public float Yposition_Player = 850f;
    // Bowling Table
    public Vector2 scrollPosition_PlayerBowling;
    public Vector2 playerScrollPosition_PlayerBowling;
    public int numRows_PlayerBowling;
    public Vector2 rowSize_PlayerBowling;
    public Vector2 windowMargin_PlayerBowling = new Vector2(0, 0);
    public Vector2 listMargin_PlayerBowling = new Vector2(0, 0);
    public float Yposition_PlayerBowling = 850f;
    int timeCounter = 0;

    // Moving Object
    public string name = string.Empty;
    /// <summary>
    /// Starts at -1, which is outside any list index.
    /// </summary>
    public int moveOut = -1;
    /// <summary>
    /// Neither sorted list is allocated here, so both stay null until assigned.
    /// </summary>
    public List<Player_Details> playerSortedBattingTeamList;
    public List<Player_Details> playerSortedBowlingTeamList;
    public int Xpos;
    public int Ypos;
    public int WidhtTEX;
    public int HieghtTEX;


    #endregion

    #region Texture/Object_Declaration

    public bool isMatchDraw = false;
    public bool isPlayerTeamWin = false;
    public bool isPlayerBatting;
    public bool isBattingOnly = false;
    public bool isBowlingOnly = false;
    public bool isBattingBowling = false;
    public int CurrentMatchRuns = 0;
    public int TargetRuns = 0;
    public int WicketCount = 0;
    public int CurrentCoinsEarned = 0;
    public bool isYouWin = false;
    public GameObject Cheergirls;
    public GameObject stadium;
    public GameObject YouWin_Plane;
    public GameObject FadeOut;
    public GameObject LoseGround_Camera;
    public GameObject LoseTexture_Camera;
    public GameObject WinTexture_Camera;
    public GameObject YouWin_CheerGirl_Camera;
    public GameObject TieTexture_Camera;
    public GameObject QuickChallengesTargetCamera;
    public bool CallWinOnce = false;
    public bool showWinScreen = false;
    public int count = 0;
    public bool isCoinsAdded = false;
    public int isFlagTrue = 0;

    public bool ispostFb = false;

    public bool isQuickChallengeWin = false;

    public int gemsRoundCount;
    public bool isGemsEarned = false;

    public bool showStamp = false;
    public int RewardGiven = 0;

    public bool isResultScreenVideoShown = false;
    #endregion

    #region Updation_Of_Positions_Bats_Ball_Coins

    public int playerTournamentRoundIndex = 0;
    public int playerTournamentWinCount = 0;
    public int TotalCoinsEarned = 0;
    public int TourGroundIndex = 0;
    /// <summary>
    /// These five mode flags all start false, and nothing in this class keeps them mutually
    /// exclusive.
    /// </summary>
    public bool isPlayingTournament = false;
    public bool isPlayingWeekly_Tournament = false;
    public bool isPlayingIPL = false;
    public bool isPlayingQuickChallenges = false;
    public bool isPlayingIPL2017 = false;


    bool TournamentLoseFlag;


    public int otherGroupTeam_1 = 0;
    public int otherGroupTeam_2 = 0;

    public int cameraCount = 0;
    public int controlCount = 0;
    public int soundCount = 0;
    public int commentraryCount = 0;

    #endregion

    #region Shared_State
    /// <summary>
    /// Static, so Awake resets it to false whenever any GameManager awakes.
    /// </summary>
    public static bool isUserAllowToLogOut = false;
    public static string temppass11 = string.Empty;

    public int totalNumberOfFour = 0;
    public int totalNumberOfSix = 0;
    public bool isPlayerInGroupA = false;

    public int LiveScoreCount = 0;

    public bool isFunMode = false;
    public bool isButtonMode = false;
    public bool isJoyStickMode = false;
    public bool isBackview = false;
    public bool isVunglePlayedOnce = false;

    SkeletonIRVExample skeletonIRVExample;

    public string Bat0,Bat1,Bat2;
    public int BatPowerMultiplier;
    public int BatNo;
    public int StarCount;

    bool isAcceptedTerms = false;

    public bool isInsufficientBal = false;

    public bool isInsufficientBal1 = false;
    public bool isInsufficientBal2 = false;
    public bool isInsufficientBal3 = false;
    public bool isNotAllowToPlay_IPL = false;
    public bool isShow_Ipl_LiveScore = false;
    public bool isInsufficientBal_New = false;

    public float x1, x2, x3, x4;
    public int InGameGroundIndex = 0;
    public bool SaveGamedataFlag = false;
    public bool IngameFlag;
    public bool isSureFlag = false;
    public string lastPlayedString;
    public bool reverse = false;
    #endregion






    #region Update_Subscription_Status

    float incrementWelcomePos;
    float incPosy;


    bool isHitNScorePopUp = false;

    #endregion

    public bool ResetIpl = false;
    public int ballsRemaining;

    #region POP_UP_SCREEN
    public static string jSonOutput;
    public static string js;

    public static string jsonoutput;
    private static POP_TYPE _currentPopUp;

    public static bool isPop = false;

    #endregion

    #region "NotificationSettings"
    static public string pushMessage;

    public static bool isGPGSActive = false;

    #endregion

    GameObject starObject;

    public int TotalStar = 0;
    private int primaryCoins = 0, secondary1Coins = 0, secondary2Coins = 0;

    private GUIStyle myRewardStyle = new GUIStyle();



    #region GroupStageFixtures

    /// <summary>
    /// Static and re-created in Awake before the duplicate check. A second GameManager waking, for
    /// example after a scene reload, therefore replaces the dictionary and drops its earlier
    /// contents, even though that instance then destroys itself.
    /// </summary>
    static Dictionary<int, List<string>> groupTeams;

    #endregion


    #region IPL2017FIXTURES

    // IPL fixture 2017
    public static bool isLoadIPLDATA = false;

    string todayTeam, prevDayTeam;
    bool isUserGotReward = false;

    static string isUserRegistered;
    public static int UserPrevious = 0;

    static Dictionary<string, int> pl;
    static Dictionary<string, int> pm;
    static Dictionary<string, int> pn;
    static Dictionary<string, int> po;
    static Dictionary<string, int> pp;
    static Dictionary<string, int> pq;
    static Dictionary<string, int> pr;

    #endregion
    
    public float T20_FIXTURE_SCREEN_YPos;


    /// <summary>
    /// All three arrays have six entries, so one index from 0 to 5 reads a value from each. At
    /// index 3 they hold 2000, 28 and 150. DeductCoins grows as 500 times (index + 1).
    /// </summary>
    private int[] DeductCoins = new int[] { 500, 1000, 1500, 2000, 2500, 3000 };
    private int[] ballCount = new int[] { 5, 12, 20, 28, 36, 50 };
    private int[] rewardList = new int[] { 100, 100, 100, 150, 150, 200 };

     


 #region AWAKE   

	/// <summary>
	/// First resets fields, then settles which instance survives, then issues the data and server
	/// calls. The resets and the calls sit outside the duplicate check, and nothing returns after
	/// Destroy, so all of them also run on an instance that is being destroyed.
	/// </summary>
	public void Awake() {
		
        	// Public fields are serialized, so values saved in the Inspector replace the field
        	// initializers. Reassigning here restores the code values at runtime for these four
        	// arrays only. SubChallengeThreeIcons to SubChallengeFiveIcons keep whatever was
        	// serialized.
        	QuickChallengeIconsDetail = new string[] { "Rule The Nation \nLeague", "Super Slogger \nLeague", "Get a Lob On \nLeague", "The Champions \nLeague", "Ultimate Winner \nLeague" };
        SubChallengeOneIconsDetail = new string[] { "ROUND", "ROUND", "ROUND", "ROUND", "ROUND", "ROUND", "ROUND", "ROUND", "ROUND", "ROUND", "ROUND", "ROUND", "ROUND", "ROUND", "ROUND" };
        SubChallengeOneIcons = new string[] { "01", "02", "03", "04", "05", "06", "07", "08", "09", "10", "11", "12", "13", "14", "15" };
        SubChallengeTwoIcons = new string[] { "16", "17", "18", "19", "20", "21", "22", "23", "24", "25", "26", "27", "28", "29", "30" };

		// Static flags are cleared on every Awake, before the singleton check, so a duplicate
		// instance clears them too.
		IsIPLRewarded = false;
        isUserAllowToLogOut = false;
        version = 1;

        // A new empty dictionary replaces any previous one, which is why groupTeams never survives
        // another instance's Awake.
        groupTeams = new Dictionary<int, List<string>>();

        isAllowFbShare = false;
        isFBShare = false;
        dayindicatorx = 514.9f;
        isAllowWeeklyTornament = false;


        #region Multiplayer


        // PlayerPrefs.GetInt returns 0 for a missing key, so on a first launch this reads as
        // false.
        isLoginAsFacebookUser = PlayerPrefs.GetInt("isLoginAsFacebookUser") != 0;
        #endregion

        #region Touch_Management

        Input.multiTouchEnabled = false;
        #endregion


        // Replaces the style built by the field initializer with a fresh one that has word wrap
        // turned on.
        myRewardStyle = new GUIStyle();
        myRewardStyle.wordWrap = true;

        #region Game_Instance
        //Game Instance
        if (current != null && current != this)
        {
            // Unity defers Destroy until the end of the frame, and the method has no return, so
            // the rest of Awake still runs on this instance.
            Destroy(gameObject);
        }
        else
        {
            // Keeps the surviving object across scene loads. Any scene that carries its own
            // GameManager then takes the destroy branch above.
            DontDestroyOnLoad(gameObject);
            current = this;
            myTransform = transform;

            // Adds a GUIManager only when the object lacks one, so repeated Awakes on the same
            // object never stack a second component.
            if (gameObject.GetComponent<GUIManager>() == null)
            {
                gameObject.AddComponent<GUIManager>();
            }
        }
        #endregion

        #region Screen_Sleeptimeout

        // Stops the device screen from dimming or sleeping while the app runs.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;

        #endregion

        Input.multiTouchEnabled = false;

        // These calls come after the singleton block, so the surviving instance is already in
        // current when they start.
        PushWeekly_TournamentMessage();

        GetRewardCoinsInfo();

        // Checking and setting the static flag before the call means GetTimeTableOfIPL runs once
        // until something clears IsLoadIPlDataOnce. UpdateTimeFromServer below has no such guard
        // and runs on every Awake.
        if (!IsLoadIPlDataOnce)
        {
            IsLoadIPlDataOnce = true;
            GetTimeTableOfIPL();
        }

        UpdateTimeFromServer();

    }
#endregion



    #region Properties

    /// <summary>
    /// Static auto-property with no initializer, so it reads false until set. It is shared by all
    /// instances.
    /// </summary>
    public static bool isActiveLeaderBoard
    {
        get;
        set;
    }

    /// <summary>
    /// Static auto-property, false until set, with no backing logic beyond storage.
    /// </summary>
    public static bool isLoadedLiveScoreAPICallerData
    {
        get;
        set;
    }

    #endregion


    #region SINGELTON

    /// <summary>
    /// Lazy lookup that does not depend on Awake having set current.
    /// </summary>
    public static GameManager SharedInstance
    {
        get
        {
            // Unity's equality operator reports a destroyed object as null, so a cached instance
            // that was destroyed triggers a fresh search here.
            if (_instance == null)
            {
                // FindObjectOfType returns null when no active GameManager exists. In that case
                // the getter returns null, and the next read searches again.
                _instance = FindObjectOfType<GameManager>();
            }
            return _instance;
        }
    }

    /// <summary>
    /// Exposes the serialized private field, so the Inspector assignment and code that uses this
    /// property read and write the same object.
    /// </summary>
    public GameObject IPL2017TeamSelection
    {
        get { return _IPL2017TeamSelection; }
        set { _IPL2017TeamSelection = value; }
    }
    #endregion
}
