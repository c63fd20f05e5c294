/*
 * Plays a cricket match one ball at a time and decides its result. GameManager calls UpdateState
 * repeatedly, and UpdateState steps through currentState: StartBall readies a delivery, PlayBall
 * scores the result BallScript draws, setOverDetails closes overs, CheckGameStatus ends innings or
 * matches, and CheckGameDecision writes the result back to GameManager. The score lives in this
 * component's fields, which other scripts reach through SharedInstance. SaveMatchData stores it in
 * PlayerPrefs under DataPrefix after every ball, so Start can resume the match through
 * LoadMatchData. Achievement counters and league objective checks run in the same per-ball and
 * per-over steps.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using System;
using Wooga.Unity.Fyber;
using SQLite;
using CydeMex;

public partial class InGamecontroller : MonoBehaviour
{
    /// <summary>
    /// Set in Awake so other scripts can reach this controller; a later instance replaces an
    /// earlier one.
    /// </summary>
    public static InGamecontroller SharedInstance;

    // The match as GameManager set it up, read in Start under its DataPrefix.
    public string DataPrefix = string.Empty;
    /// <summary>
    /// Mode flags read from PlayerPrefs in Start. Only isPlayerBatting changes during a match:
    /// SetInningEndVariables flips it at the innings change, and it decides which side the
    /// achievement checks, the kits and the HUD prompt are for.
    /// </summary>
    public bool isPlayerBatting;
    public bool isBattingOnly;
    public bool isBowlingOnly;
    public bool isBattingBowling;
    /// <summary>
    /// CheckGameStatus and CheckGameDecision compare this with NoOfOversDone, and an innings ends
    /// on equality, so the overs done must never step past it.
    /// </summary>
    public int TotalOversToPlay;
    // A match or innings with no target to reach holds NO_TARGET.
    public int TargetRuns;
    /// <summary>
    /// With int.MaxValue no score reaches the target, so every "runs &lt; TargetRuns" test stays
    /// true and the draw test "runs == TargetRuns - 1" cannot hold for any real score, with no
    /// special case needed. The HUD hides the target for it.
    /// </summary>
    const int NO_TARGET = int.MaxValue;

    // The innings being played. Runs include the extras.
    public int CurrentMatchRuns;
    /// <summary>
    /// Ten wickets end an innings in CheckGameStatus, and setOverDetails opens no new over once ten
    /// are down.
    /// </summary>
    public int WicketCount;
    /// <summary>
    /// Completed overs. setOverDetails raises it when it counts an over's sixth legal ball, and it
    /// is zeroed at the innings change.
    /// </summary>
    public int NoOfOversDone;
    // Deliveries of the current over, wides and no-balls included.
    public int NoOfBallsThrown;
    // Legal balls (goodBallCnt) and extras (OverExtras) of the current over, counted by
    // setOverDetails.
    public int goodBallCnt;
    public int OverExtras;
    /// <summary>
    /// Rises by one for each wide or no-ball in the innings, whatever runs it gave; those runs
    /// themselves go into CurrentMatchRuns.
    /// </summary>
    public int TotalGameExtras;
    /// <summary>
    /// Runs per six legal balls, taken from CurrentMatchRuns (extras included) over NoOfOversDone *
    /// 6 + goodBallCnt. It picks the coin band in calculateCoinsEarned.
    /// </summary>
    public float RunRate;
    /// <summary>
    /// Team score when the over's first ball was played (set in PlayBall) or when a saved match was
    /// loaded. setOverDetails measures the bowler's runs and maidens from it.
    /// </summary>
    public int RunsAtStartOfOver;
    /// <summary>
    /// Filled by CalculateRequiredRunRate before each ball. For example, a target of 40 with 25
    /// scored and 2 of 3 overs left, less 2 legal balls, gives 15 runs off 10 balls.
    /// </summary>
    public int runsRequireToWin;
    public int ballsRemaining;
    /// <summary>
    /// False in the first innings and true in the second, after SetInningEndVariables.
    /// CheckGameStatus takes the first-innings branch only while it is false. It is saved with the
    /// match.
    /// </summary>
    public bool inningChange;
    /// <summary>
    /// Set by the first CheckGameDecision call, which makes later calls do nothing. Once it is set,
    /// SaveMatchData stops offering the match to be continued.
    /// </summary>
    public bool MatchEnd;
    public bool isMatchDraw;
    public bool isPlayerTeamWin;
    public int CurrentCoinsEarned;

    // One entry per delivery of the current over, cleared when the over closes: its type, 1 for a
    // wicket / four / six (else 0), and the runs it gave.
    public List<BALL_TYPE> BallsTypeList = new List<BALL_TYPE>();
    /// <summary>
    /// These lists run parallel to BallsTypeList, so the same index is the same delivery in each.
    /// checkForHatrick and the four and six checks read the runs of 1s at the end of these lists.
    /// </summary>
    public List<int> WicketSequenceList = new List<int>();
    public List<int> FourSequenceList = new List<int>();
    public List<int> SixSequenceList = new List<int>();
    public List<int> RunsSequenceList = new List<int>();

    // Achievement counters. The hit and wicket counts are per over; the four batting checks below
    // are armed for each innings, BALL_BLASTER and GOLDEN_OVER_BAT for each over.
    public int fourHitCount_serialHitter, fourHitCount_BoundaryBlaster;
    public int sixHitCount_POWER_HITTER, sixHitCount_ThunderBlade;
    public int THE_DESOLATOR_overWicketCount, THE_WRECKING_BALL_overWicketCount;
    public int HatrickCount, HatrickMaidenOvers;
    public int FourHatrickCount, SixHatrickCount, Temp4sHattrik, Temp6sHattrik;
    public int TournamentWicketCount, TotalWicketCount;
    public int Achievement_RunsAtStartOfOver_20, Achievement_RunsAtStartOfOver_30;
    public bool Check_BALL_BLASTER, Check_GOLDEN_OVER_BAT;
    public bool Check_RAISE_TO_BAT = true, Check_QUICK_HITTER = true, Check_RUN_MACHINE = true, Check_MASTER_BLASTER = true;
    public bool Check_BATSMEN_DILEMMA = true, Check_BATSMEN_NIGHTMARE = true;

    // Power-ups in use; an innings change ends them.
    public bool use_Power_BatMadUmpire, use_Power_VampireBatsMan, use_Power_SpringBat;
    public bool use_Power_BallMadUmpire, use_Power_FireBall, use_Power_SpeedBall;

    // The players on the ground, set in the scene.
    public Transform playerBatsMan_RH;
    public Transform OpponentBatsMan_RH;
    /// <summary>
    /// ActivateNearFielder searches these, skipping null entries and the fielder acting as bowler.
    /// </summary>
    public Fielder[] Fielders = new Fielder[0];
    // Fielding formations, left-handers' first (see spawnFielders).
    public Transform[] FieldingPositions = new Transform[0];
    public int FieldingIndex;
    /// <summary>
    /// Index of the fielder ActivateNearFielder last activated, or -1 before any. It lets that
    /// fielder be switched off when another becomes nearest.
    /// </summary>
    public int FielderIndexPrev = -1;
    /// <summary>
    /// Put back to true at each innings change.
    /// </summary>
    public bool isLeftSideBowler = true;

    // The match's own state (INGAME_STATES) and the flags the screens share with it.
    public INGAME_STATES currentState;
    /// <summary>
    /// setCurrentInGameStateAfterDelay checks this once its wait is over, and true cancels the
    /// pending switch. setCurrentInGameStateAfter clears it, so starting a new delayed switch also
    /// lets earlier pending ones through.
    /// </summary>
    public bool stopCoroutine;
    /// <summary>
    /// Cleared by GoMainMenu once it has moved to the decision screen.
    /// </summary>
    public bool CoroutineCalled;
    /// <summary>
    /// Turned on by StartBall and off at the innings change. While it is false, UpdateState draws
    /// no score line.
    /// </summary>
    public bool isDisplayHud;
    public bool isInGameSettingON;
    public bool isLaftShot;
    public bool facebookpostflag;
    public bool isStartPlayingFunMode;
    public bool showPlayerSelectScreenAtStart;
    public bool showBowlingTutorial, showBattingtutorial, showFunModeTutorial;

    // False until UpdateState has run the opening work of currentState.
    bool isStateStarted;
    // An over closed on a dismissal: its successor's bowler is chosen after the new batsman.
    bool isNewBowlerDue;
    /// <summary>
    /// The result PlayBall drew for the last ball. UpdateState indexes BallScript.RESULT_TEXT with
    /// it while the decision shows.
    /// </summary>
    BallScript.BALL_RESULT lastBallResult;

    /// <summary>
    /// PlayBall calls this after every ball. It recounts the current over from BallsTypeList rather
    /// than keeping running totals, which also suits a resumed over. When it finds the sixth legal
    /// ball it closes the over: it clears the per-over lists, updates maiden and bowler figures,
    /// turns the strike, then opens the bowler screen or checks for the innings end. Example: GOOD,
    /// WIDE, GOOD, GOOD, NO_BALL, GOOD, GOOD, GOOD gives OverExtras 2 and reaches goodBallCnt 6 on
    /// the last entry.
    /// </summary>
    public void setOverDetails()
    {
        // Zeroed before checkForAchievement runs, so its ballsBowled counts only completed overs,
        // e.g. 6 after the first over whatever the current over holds.
        OverExtras = 0;
        goodBallCnt = 0;

        // Achievements are checked only outside Hit'n'Score (isFunMode), the weekly tournament,
        // the Premier League mode and quick challenges.
        if (!GameManager.SharedInstance.isFunMode && !GameManager.SharedInstance.isPlayingWeekly_Tournament && !GameManager.SharedInstance.isPlayingIPL && !GameManager.SharedInstance.isPlayingQuickChallenges)
        {
            checkForAchievement();
        }

        if (GameManager.SharedInstance.isPlayingQuickChallenges)
        {
            switch (GameManager.SharedInstance.LeagueSelectedNo)
            {
                case 1:
                    isChallengesAchieved_1();
                    break;
                case 2:
                    isChallengesAchieved_2();
                    break;
                case 3:
                    break;
                case 4:
                    break;
                case 5:
                    break;
            }
        }

        // The bowler's runs are rebuilt from the over's baseline on every ball, extras included. A
        // bowler on 12 when the over began, with the team gone from 40 to 47, gets 19.
        BowlerScript.SharedInstance.BowlerObject.BowlerRuns = BowlerScript.SharedInstance.bowlerRunsAtStartOfOver + (CurrentMatchRuns - RunsAtStartOfOver);

        for (int i = 0; i < BallsTypeList.Count; i++)
        {
            // Wides and no-balls are not part of the six, so an over with two extras ends on its
            // eighth delivery.
            if (BallsTypeList[i].Equals(BALL_TYPE.NO_BALL) || BallsTypeList[i].Equals(BALL_TYPE.WIDE_BALL))
            {
                OverExtras++;
            }
            else
            {
                goodBallCnt++;
                BowlerScript.SharedInstance.BowlerObject.goodBallsThrown = goodBallCnt;

                // No over closes while currentState is BOWLER_RETURN_BACK. PlayBall calls this
                // during UMPIRE_DECISION, so a ball it scores can close one.
                if (goodBallCnt == 6 && currentState != INGAME_STATES.BOWLER_RETURN_BACK)
                {
                    NoOfOversDone++;
                    CheckPerBallRuns();

                    if (isOneRun)
                    {
                        isSixBallOneRunEach = true;
                        isOneRun = false;
                        Debug.Log("isOneRun" + isOneRun);
                    }
                    // Clearing the list drops its Count to zero, which also ends this loop. The
                    // next PlayBall then sees an empty list and takes new baselines for the over.
                    BallsTypeList.Clear();
                    WicketSequenceList.Clear();
                    FourSequenceList.Clear();
                    SixSequenceList.Clear();
                    RunsSequenceList.Clear();

                    NoOfBallsThrown = 0;
                    goodBallCnt = 0;
                    // Tells GameManager an over has changed. StartBall clears it when the next
                    // ball starts, and PlayBall clears it when the over closed on a dismissal.
                    GameManager.SharedInstance.OverChange = true;


                    // A maiden here is an over in which the team score, extras included, did not
                    // move.
                    if (RunsAtStartOfOver == CurrentMatchRuns) //check for maiden overs
                    {
                        BowlerScript.SharedInstance.BowlerObject.Maidens++;

                        // Consecutive maidens are counted only while the player bowls. One unlocks
                        // RAISE_TO_BALL (and GOLDEN_OVER_BALL if the over also held a hat-trick),
                        // two THE_BOWL_NATOR and three DOT_KING; any over with runs starts the
                        // count again.
                        if (!isPlayerBatting)
                        {
                            HatrickMaidenOvers++;

                            if (HatrickMaidenOvers == 1)
                            {
                                Achievement.SharedInstance.UnLock(ACHIEVEMENTS.RAISE_TO_BALL);

                                // HatrickCount still holds what checkForAchievement computed from
                                // this over's wicket list at the start of this call; it is zeroed
                                // just below.
                                if (HatrickCount >= 1)
                                {
                                    Achievement.SharedInstance.UnLock(ACHIEVEMENTS.GOLDEN_OVER_BALL);
                                }
                            }

                            if (HatrickMaidenOvers == 2)
                            {
                                Achievement.SharedInstance.UnLock(ACHIEVEMENTS.THE_BOWL_NATOR);
                            }

                            if (HatrickMaidenOvers == 3)
                            {
                                Achievement.SharedInstance.UnLock(ACHIEVEMENTS.DOT_KING);
                            }
                        }
                    }
                    else
                    {
                        HatrickMaidenOvers = 0;
                    }

                    HatrickCount = 0;

                    BowlerScript.SharedInstance.BowlerObject.goodBallsThrown = 0;

                    BowlerScript.SharedInstance.BowlerObject.OverCount++;
                    // Once the bowler has bowled GameManager's OverLimit overs, the bowler is
                    // marked unavailable.
                    if (BowlerScript.SharedInstance.BowlerObject.OverCount == GameManager.SharedInstance.OverLimit)
                    {
                        BowlerScript.SharedInstance.BowlerObject.isBowlerAvailable = false;
                    }

                    // The batsmen swap ends at the end of an over unless its last ball was a
                    // dismissal, for which PlayBall clears isLastBallRunComplete.
                    if (BatsmanScript.SharedInstance.isLastBallRunComplete)
                    {
                        BatsmanScript.SharedInstance.StrikeChange();
                    }

                    BatsmanScript.SharedInstance.isStrikeChanged = true;

                    // A new over needs overs left, a wicket in hand, the target not yet reached
                    // and the striker not out. After a dismissal, PlayBall defers the bowler
                    // choice through isNewBowlerDue instead. Under NO_TARGET the runs test always
                    // passes.
                    if (NoOfOversDone < TotalOversToPlay && WicketCount < 10 && CurrentMatchRuns < TargetRuns && !BatsmanScript.SharedInstance.isBatsManOut)
                    {
                        GameManager.SharedInstance.selectBowler = true;
                        GameManager.SharedInstance.stopAllCoroutine = true;
                        GameManager.SharedInstance.StopAllCoroutines();
                        
                        // Hit'n'Score always bowls bowler 0 without a screen. Other modes open the
                        // bowler screen both in GameStates and in this controller's state.
                        if (GameManager.SharedInstance.isFunMode)
                        {
                            GameManager.SharedInstance.BowlerIndex = 0;
                            BowlerScript.SharedInstance.SetBowlerDetailsObject();
                        }
                        else
                        {                            
                            GameStates.SetCurrent_State_TO(GAME_STATE.BOWLER_SELECT_SCREEN);
                            setCurrentInGameStateTo(INGAME_STATES.BOWLER_SELECT_SCREEN);
                        }
                    }

                    // An innings already ending is not checked again. Otherwise the close of this
                    // over may end the innings or the match.
                    if (currentState != INGAME_STATES.INNING_END)
                        CheckGameStatus();
                }
            }
        }

        // Right after an over closes, goodBallCnt is 0 and the rate keeps its last value. Example:
        // 30 runs after 2 overs and 3 legal balls gives 30 / 15 * 6 = 12. The division is in
        // floating point because totalBallThrown is a float.
        if (goodBallCnt > 0)
        {
            float totalBallThrown = 6 * NoOfOversDone + goodBallCnt;
            RunRate = (CurrentMatchRuns / totalBallThrown) * 6;
        }
    }



    /// <summary>
    /// Counts the run of consecutive wickets at the end of the over's wicket list, and a ball
    /// without a wicket starts the count again. Each three make one hat-trick: 1,1,1,0,1,1 ends on
    /// a run of 2 and gives 0, while 0,1,1,1,1,1,1 gives 6 / 3 = 2.
    /// </summary>
    void checkForHatrick()
    {
        int seqCnt = 0;
        foreach (int wicket in WicketSequenceList)
        {
            if (wicket == 1)
                seqCnt++;
            else
                seqCnt = 0;
        }
        HatrickCount = seqCnt / 3;
    }

    /// <summary>
    /// Counts the consecutive fours at the end of FourSequenceList and adds to FourHatrickCount. A
    /// closing run of three adds 1 and a run of six adds 1, while runs of one, two, four or five
    /// add nothing. Temp4sHattrik ends as that run divided by three.
    /// </summary>
    public void checkForFoursHatrick()
    {
        int seqCnt = 0;
        foreach (int four in FourSequenceList)
        {
            if (four == 1)
            {
                seqCnt++;
                if (seqCnt % 3 == 0)
                {
                    Temp4sHattrik++;
                }
            }
            else
                seqCnt = 0;
        }
        Temp4sHattrik = seqCnt / 3;

        if (seqCnt < 4)
        {
            FourHatrickCount = FourHatrickCount + Temp4sHattrik;
        }
        else if (seqCnt == 6)
        {
            FourHatrickCount = FourHatrickCount + 1;
        }
    }

    /// <summary>
    /// Applies the same rule to sixes: from the closing run in SixSequenceList, SixHatrickCount
    /// gains 1 for a run of exactly three or six.
    /// </summary>
    public void checkForSixHatrick()
    {
        int seqCnt = 0;
        foreach (int six in SixSequenceList)
        {
            if (six == 1)
            {
                seqCnt++;
                if (seqCnt % 3 == 0)
                {
                    Temp6sHattrik++;
                }
            }
            else
                seqCnt = 0;
        }

        Temp6sHattrik = seqCnt / 3;

        if (seqCnt < 4)
        {
            SixHatrickCount = SixHatrickCount + Temp6sHattrik;
        }
        else if (seqCnt == 6)
        {
            SixHatrickCount = SixHatrickCount + 1;
        }
    }

    public void checkForRunsSequenceList()
    {
    }

    /// <summary>
    /// Kept across matches in PlayerPrefs. For each wicket the player takes in a tournament it is
    /// read, raised by one and written back, so checkForAchievement's MASTER_OF_THE_BALL test at 70
    /// sees the running total.
    /// </summary>
    public void updateTournamentWicketCount()
    {
        if (GameManager.SharedInstance.isPlayingTournament && !isPlayerBatting)
        {
            TournamentWicketCount = PlayerPrefs.GetInt("TournamentWicketCount");
            TournamentWicketCount++;
            PlayerPrefs.SetInt("TournamentWicketCount", TournamentWicketCount);
        }
    }

    /// <summary>
    /// Does the same for every wicket the player takes in any mode; checkForAchievement unlocks at
    /// 100, 200 and 500.
    /// </summary>
    public void updateTotalWicketCount()
    {
        if (!isPlayerBatting)
        {
            TotalWicketCount = PlayerPrefs.GetInt("TotalWicketCount");
            TotalWicketCount++;
            PlayerPrefs.SetInt("TotalWicketCount", TotalWicketCount);
        }
    }

    /// <summary>
    /// Runs from setOverDetails after each ball and checks only the side the player is on. The
    /// counts and scores it reads are those PlayBall left for the current innings and over.
    /// </summary>
    void checkForAchievement()
    {
        //  BATSMEN
        if (isPlayerBatting)
        {
            // PlayBall zeroes the hit counters at each over's first ball, and they are zeroed
            // again after an unlock, so the three fours must come in one over.
            if (fourHitCount_serialHitter >= 3)
            {
                Achievement.SharedInstance.UnLock(ACHIEVEMENTS.SERIAL_HITTER);
                fourHitCount_serialHitter = 0;
            }

            if (fourHitCount_BoundaryBlaster >= 6)
            {
                Achievement.SharedInstance.UnLock(ACHIEVEMENTS.BOUNDARY_BLASTER);
                fourHitCount_BoundaryBlaster = 0;
            }

            if (sixHitCount_POWER_HITTER >= 3)
            {
                Achievement.SharedInstance.UnLock(ACHIEVEMENTS.POWER_HITTER);
                sixHitCount_POWER_HITTER = 0;
            }

            if (sixHitCount_ThunderBlade >= 6)
            {
                Achievement.SharedInstance.UnLock(ACHIEVEMENTS.THUNDER_BLADE);
                sixHitCount_ThunderBlade = 0;
            }

            // BALL_BLASTER and GOLDEN_OVER_BAT need 20 and 30 runs, extras included, since the
            // over's first ball. Their flags are re-armed each over, so each unlocks at most once
            // per over. Example: an over that began at 62 with the score now 83 gives 21.
            if (Check_BALL_BLASTER)
            {
                int currentRuns = CurrentMatchRuns - Achievement_RunsAtStartOfOver_20;

                if (currentRuns >= 20)
                {
                    Achievement.SharedInstance.UnLock(ACHIEVEMENTS.BALL_BLASTER);
                    Check_BALL_BLASTER = false;
                }
            }

            if (Check_GOLDEN_OVER_BAT)
            {
                int currentRuns = CurrentMatchRuns - Achievement_RunsAtStartOfOver_30;

                if (currentRuns >= 30)
                {
                    Achievement.SharedInstance.UnLock(ACHIEVEMENTS.GOLDEN_OVER_BAT);
                    Check_GOLDEN_OVER_BAT = false;
                }
            }

            // goodBallCnt is 0 here because setOverDetails zeroed it, so this is completed overs
            // times six. For example, 50 runs with one over done (6 balls) fall within
            // RAISE_TO_BAT's limit of 10.
            int ballsBowled = NoOfOversDone * 6 + goodBallCnt;

            if (Check_RAISE_TO_BAT)
            {
                if (ballsBowled <= 10 && CurrentMatchRuns >= 50)
                {
                    Achievement.SharedInstance.UnLock(ACHIEVEMENTS.RAISE_TO_BAT);
                    Check_RAISE_TO_BAT = false;
                }
            }

            if (Check_QUICK_HITTER)
            {
                if (ballsBowled <= 20 && CurrentMatchRuns >= 50)
                {
                    Achievement.SharedInstance.UnLock(ACHIEVEMENTS.QUICK_HITTER);
                    Check_QUICK_HITTER = false;
                }
            }

            if (Check_RUN_MACHINE)
            {
                if (ballsBowled <= 40 && CurrentMatchRuns >= 100)
                {
                    Achievement.SharedInstance.UnLock(ACHIEVEMENTS.RUN_MACHINE);
                    Check_RUN_MACHINE = false;
                }
            }

            if (isPlayerBatting)
            {
                if (Check_MASTER_BLASTER)
                {
                    if (ballsBowled <= 25 && CurrentMatchRuns >= 100)
                    {
                        Achievement.SharedInstance.UnLock(ACHIEVEMENTS.MASTER_BLASTER);
                        Check_MASTER_BLASTER = false;
                    }
                }
            }

            // These totals are tested against the innings score: 500 runs in one innings for
            // LITTLE_MASTER and 2000 for BLADE_MASTER.
            if (CurrentMatchRuns >= 500)
            {
                Achievement.SharedInstance.UnLock(ACHIEVEMENTS.LITTLE_MASTER);
            }

            if (CurrentMatchRuns >= 2000)
            {
                Achievement.SharedInstance.UnLock(ACHIEVEMENTS.BLADE_MASTER);
            }

            // GOD_OF_CRICKET follows once all four named achievements are unlocked, whenever they
            // were earned.
            if (Achievement.SharedInstance.isUnLock(ACHIEVEMENTS.THUNDER_BLADE) &&
                Achievement.SharedInstance.isUnLock(ACHIEVEMENTS.RAISE_TO_BAT) &&
                Achievement.SharedInstance.isUnLock(ACHIEVEMENTS.MASTER_BLASTER) &&
                Achievement.SharedInstance.isUnLock(ACHIEVEMENTS.BLADE_MASTER))
            {
                Achievement.SharedInstance.UnLock(ACHIEVEMENTS.GOD_OF_CRICKET);
            }
        }
        else //Bowler
        {
            // The per-over wicket counts, zeroed at the over's first ball, need 3 for
            // THE_DESOLATOR and 4 for THE_WRECKING_BALL.
            if (THE_DESOLATOR_overWicketCount >= 3)
            {
                Achievement.SharedInstance.UnLock(ACHIEVEMENTS.THE_DESOLATOR);

                THE_DESOLATOR_overWicketCount = 0;
            }

            if (THE_WRECKING_BALL_overWicketCount >= 4)
            {
                Achievement.SharedInstance.UnLock(ACHIEVEMENTS.THE_WRECKING_BALL);
                THE_WRECKING_BALL_overWicketCount = 0;
            }

            // The hat-trick flags start true and SetInningEndVariables does not re-arm them. So
            // BATSMEN_DILEMMA (one hat-trick) and BATSMEN_NIGHTMARE (two, that is six wickets
            // running) unlock once per controller.
            checkForHatrick();
            if (HatrickCount == 1)
            {
                if (Check_BATSMEN_DILEMMA)
                {
                    Achievement.SharedInstance.UnLock(ACHIEVEMENTS.BATSMEN_DILEMMA);
                    Check_BATSMEN_DILEMMA = false;
                }
            }

            if (HatrickCount == 2)
            {
                if (Check_BATSMEN_NIGHTMARE)
                {
                    Achievement.SharedInstance.UnLock(ACHIEVEMENTS.BATSMEN_NIGHTMARE);
                    Check_BATSMEN_NIGHTMARE = false;
                }
            }

            // The running totals come from the PlayerPrefs counts read in Start and raised with
            // each wicket.
            if (TournamentWicketCount >= 70)
            {
                if (!Achievement.SharedInstance.isUnLock(ACHIEVEMENTS.MASTER_OF_THE_BALL))
                {
                    Achievement.SharedInstance.UnLock(ACHIEVEMENTS.MASTER_OF_THE_BALL);
                }
            }


            if (TotalWicketCount >= 100)
            {
                if (!Achievement.SharedInstance.isUnLock(ACHIEVEMENTS.WICKET_SLAYER))
                {
                    Achievement.SharedInstance.UnLock(ACHIEVEMENTS.WICKET_SLAYER);
                }
            }

            if (TotalWicketCount >= 200)
            {
                if (!Achievement.SharedInstance.isUnLock(ACHIEVEMENTS.WICKET_MASTER))
                {
                    Achievement.SharedInstance.UnLock(ACHIEVEMENTS.WICKET_MASTER);
                }
            }

            if (TotalWicketCount >= 500)
            {
                if (!Achievement.SharedInstance.isUnLock(ACHIEVEMENTS.THE_GOLDEN_HAND))
                {
                    Achievement.SharedInstance.UnLock(ACHIEVEMENTS.THE_GOLDEN_HAND);
                }
            }
        }
    }

    /// <summary>
    /// runsRequireToWin can go negative once the target is passed, and is huge under NO_TARGET.
    /// ballsRemaining counts legal balls only.
    /// </summary>
    public void CalculateRequiredRunRate()
    {
        runsRequireToWin = TargetRuns - CurrentMatchRuns;

        ballsRemaining = ((TotalOversToPlay - NoOfOversDone) * 6) - goodBallCnt;
    }

    /// <summary>
    /// Ends the first innings of a two-innings match. The batting side swaps, the first innings'
    /// runs plus one become the target, the score, counters and lists are cleared, and the batsman
    /// screen opens. UpdateState calls this when INNING_END is current.
    /// </summary>
    public void SetInningEndVariables()
    {
        inningChange = true;

        // The stored flag is flipped, not the field. A stored 1 (the player batted first) gives
        // false, which is written back for a resume.
        isPlayerBatting = PlayerPrefs.GetInt(DataPrefix + "isPlayerBatting") == 0;

        PlayerPrefs.SetInt(DataPrefix + "isPlayerBatting", isPlayerBatting ? 1 : 0);

        // With no bowler set, StartBall opens the bowler screen before the second innings' first
        // ball, and the batsman screen picks new batsmen.
        BowlerScript.SharedInstance.BowlerObject = null;
        BatsmanScript.SharedInstance.BatsmanObject = null;
        BatsmanScript.SharedInstance.RunnerObject = null;

        resetPowerUps();

        BatsmanScript.SharedInstance.isBatsManOut = false;

        // Which key clears the out flag depends on the GroupNormal setting and on the Premier
        // League prefix.
        if (PlayerPrefs.GetInt("GroupNormal") == 1 || DataPrefix.Equals("IPL"))
        {
            PlayerPrefs.SetInt(DataPrefix + "isBatsManOutSET", 0);
        }
        else
        {
            PlayerPrefs.SetInt("WisBatsManOutSET", 0);
        }


        NoOfOversDone = 0;
        TotalGameExtras = 0;
        WicketCount = 0;

        RunRate = 0;
        NoOfBallsThrown = 0;
        goodBallCnt = 0;
        OverExtras = 0;

        THE_DESOLATOR_overWicketCount = 0;
        THE_WRECKING_BALL_overWicketCount = 0;

        sixHitCount_POWER_HITTER = 0;
        sixHitCount_ThunderBlade = 0;

        fourHitCount_serialHitter = 0;
        fourHitCount_BoundaryBlaster = 0;

        HatrickCount = 0;

        FourHatrickCount = 0;
        SixHatrickCount = 0;
        Temp4sHattrik = 0;
        Temp6sHattrik = 0;

        // Taken before CurrentMatchRuns is zeroed below. For example, 45 in the first innings
        // makes 46 the target, and a second-innings 45 then counts as a draw in CheckGameDecision.
        TargetRuns = CurrentMatchRuns + 1;
        BallsTypeList.Clear();
        WicketSequenceList.Clear();
        FourSequenceList.Clear();
        SixSequenceList.Clear();
        RunsSequenceList.Clear();
        CurrentMatchRuns = 0;

        isLeftSideBowler = true;

        // The kits and batsmen now follow the new isPlayerBatting.
        setTeamTextures();
        ActivateBatsMen();

        Check_RAISE_TO_BAT = true;
        Check_QUICK_HITTER = true;
        Check_RUN_MACHINE = true;
        Check_MASTER_BLASTER = true;

        isDisplayHud = false;
        isStartPlayingFunMode = false;

        GameManager.SharedInstance.selectBatsman = true;
        // The back view is used only when the player bats and GameManager.cameraCount is not 0.
        GameManager.SharedInstance.isBackview = isPlayerBatting && GameManager.SharedInstance.cameraCount != 0;
        showBowlingTutorial = PlayerPrefs.GetInt("showBowlingTutorial") == 0;
        showBattingtutorial = PlayerPrefs.GetInt("showBattingtutorial") == 0;
        showFunModeTutorial = PlayerPrefs.GetInt("showFunModeTutorial") == 0;

        // This state shows the batsman screen at once.
        setCurrentInGameStateTo(INGAME_STATES.START_BATSMAN_SELECT_SCREEN);
    }

    /// <summary>
    /// Decides after a ball whether the innings or the match is over. PlayBall calls it for a ball
    /// that did not close an over, and setOverDetails calls it for one that did.
    /// </summary>
    public void CheckGameStatus()
    {
        // None means no league side objective is being played. Any objective other than
        // the three-over match goes to the objective check instead of normal result logic.
        if(IPLEventManager.Instance.CurrentPlayingObjective == IPLEventManager.Objective.None  || IPLEventManager.Instance.CurrentPlayingObjective == IPLEventManager.Objective.ThreeOversMatch)
        {
            // Hit'n'Score never ends through this check.
            if (GameManager.SharedInstance.isFunMode)
            {
                return;
            }

            // The weekly tournament ends here only on ten wickets; using up the overs does not end
            // it.
            if (GameManager.SharedInstance.isPlayingWeekly_Tournament)
            {
                if (WicketCount >= 10)
                {
                    CheckGameDecision();
                }
            }
            else
            {
                // NUKER: the player bowls the opponents out for 10 to 20 runs.
                if (!isPlayerBatting && CurrentMatchRuns >= 10 && CurrentMatchRuns <= 20)
                {
                    if (WicketCount >= 10)
                    {
                        Achievement.SharedInstance.UnLock(ACHIEVEMENTS.NUKER);
                    }
                }

                if (isBattingBowling)
                {
                    // In the first innings, overs or wickets end the innings with a break, and the
                    // target plays no part. The second innings and the one-innings modes also end
                    // on reaching the target.
                    if (!inningChange)
                    {
                        if (NoOfOversDone == TotalOversToPlay || WicketCount >= 10)
                        {
                            Effects.SharedInstance.DisplayEffect(EFFECTS.NONE);
                            GameStates.SetCurrent_State_TO(GAME_STATE.INNINGS_END);
                            setCurrentInGameStateTo(INGAME_STATES.INNING_END);
                        }
                    }
                    else if (inningChange)
                    {
                        if (NoOfOversDone == TotalOversToPlay || WicketCount >= 10 || CurrentMatchRuns >= TargetRuns)
                        {
                            CheckGameDecision();
                        }
                    }
                }
                else if (isBattingOnly || isBowlingOnly)
                {
                    if (NoOfOversDone == TotalOversToPlay || WicketCount >= 10 || CurrentMatchRuns >= TargetRuns)
                    {
                        CheckGameDecision();
                        // GameManager's ballsRemaining is set one below the value
                        // CalculateRequiredRunRate left at this ball's StartBall.
                        if(GameManager.SharedInstance.isPlayingQuickChallenges)
                        {
                            Load_Star_For_Subchallenges();
                            GameManager.SharedInstance.ballsRemaining = ballsRemaining -1;
                            Debug.Log("ROBINNN>>" + CurrentStarCount);
                        }
                    }
                }
            }
        } else {
           Debug.Log("isPlayingSecondaryObjectivesIPL2017");
            // League objectives other than the three-over match are judged against their own
            // targets.
            CheckWhetherObjectiveIsAchievedOrNot();
        }
    }

    /// <summary>
    /// Coins for a win are banded by run rate within the difficulty's three entries, at index
    /// DifficultyIndex * 3 + band. Band 0 covers up to 5 runs an over, band 1 up to 10, band 2
    /// anything above. Difficulty 1 at 7.5 gives index 4, or 175 coins; the nine entries cover
    /// difficulties 0 to 2.
    /// </summary>
    void calculateCoinsEarned()
    {

        // A three-over league match gets no coins here; CheckGameDecision calls
        // IPLEventManager.updateRewards for it on a win.
        if (IPLEventManager.Instance.CurrentPlayingObjective == IPLEventManager.Objective.ThreeOversMatch)
        {
            return;
        }

        int[] coinsOnWin = new int[] { 75, 100, 125, 150, 175, 200, 300, 350, 400 };
        // Difficulties 0 - 2   
        if (RunRate <= 5)
        {
            GameManager.SharedInstance.updateTotalcoinsEarned(coinsOnWin[(PlayerPrefs.GetInt("DifficultyIndex") * 3) + 0]);
        }
        else if (RunRate > 5 && RunRate <= 10)
        {
            GameManager.SharedInstance.updateTotalcoinsEarned(coinsOnWin[(PlayerPrefs.GetInt("DifficultyIndex") * 3) + 1]);
        }
        else if (RunRate > 10)
        {
            GameManager.SharedInstance.updateTotalcoinsEarned(coinsOnWin[(PlayerPrefs.GetInt("DifficultyIndex") * 3) + 2]);
        }
    }


    public void stopCrowdSounds()
    {
    }

    /// <summary>
    /// Settles a weekly tournament result and moves to the result screen, with no MatchEnd guard
    /// and no coins. A score one run short of the target counts as a draw, as in CheckGameDecision.
    /// </summary>
    public void CheckForWeekly()
    {
        if (isPlayerBatting && CurrentMatchRuns < TargetRuns)
        {
            if (NoOfOversDone >= TotalOversToPlay || WicketCount >= 10)
            {
                isPlayerTeamWin = false;
            }
        }
        //Weekly
        if (CurrentMatchRuns == TargetRuns - 1)
        {
            isMatchDraw = true;
            isPlayerTeamWin = false;
        }
        else
        {
            isMatchDraw = false;
        }

        stopCrowdSounds();
        GameManager.SharedInstance.isMatchDraw = isMatchDraw;
        GameManager.SharedInstance.isPlayerTeamWin = isPlayerTeamWin;
        GameManager.SharedInstance.isPlayerBatting = isPlayerBatting;
        GameManager.SharedInstance.isBattingOnly = isBattingOnly;
        GameManager.SharedInstance.isBowlingOnly = isBowlingOnly;
        GameManager.SharedInstance.isBattingBowling = isBattingBowling;
        GameManager.SharedInstance.CurrentMatchRuns = CurrentMatchRuns;
        GameManager.SharedInstance.TargetRuns = TargetRuns;
        GameManager.SharedInstance.WicketCount = WicketCount;
        GameManager.SharedInstance.CurrentCoinsEarned = CurrentCoinsEarned;

        GameStates.SetCurrent_State_TO(GAME_STATE.GAME_DECISION);
        setCurrentInGameStateTo(INGAME_STATES.MATCH_END);
    }
    /// <summary>
    /// Settles the match once; after that, MatchEnd makes any later call do nothing. Win and loss
    /// are worked out from which side batted last, and the draw test then overrides both. The
    /// result is copied to GameManager for the result screen, and coins and run totals are banked
    /// except in quick challenges and the three-over league match. Finally the states move to the
    /// decision screen.
    /// </summary>
    public void CheckGameDecision()
    {
        if (!MatchEnd)
        {
            MatchEnd = true;

            if (isPlayerBatting && CurrentMatchRuns >= TargetRuns && NoOfOversDone <= TotalOversToPlay && WicketCount <= 10)
            {
                if(GameManager.SharedInstance.isPlayingIPL)
                {
                    isPlayerTeamWin = false;
                }
                else
                {
                    isPlayerTeamWin = true;
                }
                    
            }

            // When the player bowls, the player wins if the opponents fall short with the overs or
            // wickets used up.
            if (!isPlayerBatting && CurrentMatchRuns < TargetRuns)
            {
                if (NoOfOversDone == TotalOversToPlay || WicketCount >= 10)
                {
                    isPlayerTeamWin = true;
                }
            }

            // When the player bats, the same case is a loss, and the loss is logged to Flurry.
            if (isPlayerBatting && CurrentMatchRuns < TargetRuns)
            {
                if (NoOfOversDone >= TotalOversToPlay || WicketCount >= 10)
                {
                    isPlayerTeamWin = false;
                    FlurryIntegration.SharedInstance.LogEventsFlurry("" + ANALYTICS_EVENTS.YOULOSE);
                }
            }


            // One run short of the target is a tie because the target is the first innings plus
            // one: with a target of 46, a score of 45 ties.
            if (CurrentMatchRuns == TargetRuns - 1)
            {
                isMatchDraw = true;
                isPlayerTeamWin = false;
            }
            else
            {
                isMatchDraw = false;
            }


            // Coins are paid only for a win that is not a draw.
            if (isPlayerTeamWin && !isMatchDraw)
            {
                calculateCoinsEarned();
            }

            stopCrowdSounds();
            GameManager.SharedInstance.isMatchDraw = isMatchDraw;
            GameManager.SharedInstance.isPlayerTeamWin = isPlayerTeamWin;
            GameManager.SharedInstance.isPlayerBatting = isPlayerBatting;
            GameManager.SharedInstance.isBattingOnly = isBattingOnly;
            GameManager.SharedInstance.isBowlingOnly = isBowlingOnly;
            GameManager.SharedInstance.isBattingBowling = isBattingBowling;
            GameManager.SharedInstance.CurrentMatchRuns = CurrentMatchRuns;
            GameManager.SharedInstance.TargetRuns = TargetRuns;
            GameManager.SharedInstance.WicketCount = WicketCount;
            GameManager.SharedInstance.CurrentCoinsEarned = CurrentCoinsEarned;
            // GetBatCoins pays the bet back as the result requires and saves the total, GetTotalRuns
            // adds the match's runs to the player's; CoinsAdded marks the match as credited. Quick
            // challenges (Quick_Challenge_CoinsDeduction) and the Premier League three-over match
            // keep their own entry and rewards.
            if (!GameManager.SharedInstance.isPlayingQuickChallenges && IPLEventManager.Instance.CurrentPlayingObjective != IPLEventManager.Objective.ThreeOversMatch)
            {
                GameManager.SharedInstance.GetBatCoins();
                GameManager.SharedInstance.GetTotalRuns();
                PlayerPrefs.SetInt(DataPrefix + "CoinsAdded", 1);
            }

            GameStates.SetCurrent_State_TO(GAME_STATE.GAME_DECISION);
            setCurrentInGameStateTo(INGAME_STATES.MATCH_END);
            if (isPlayerTeamWin)
            {
                FlurryIntegration.SharedInstance.LogEventsFlurry("" + ANALYTICS_EVENTS.YOUWIN);
            }

            // The attempts value is read before the result is stored and is passed into the reward
            // update on a win; only a Premier League three-over match has a schedule to read it from.
            int attemptsLeft = IPLEventManager.Instance.CurrentPlayingObjective == IPLEventManager.Objective.ThreeOversMatch ? IPLEventManager.Instance.getAttempts(IPLEventManager.Instance.CurrentPlayingMatch, 0, 0) : 0;
            Debug.Log(attemptsLeft+"  WINNNNNNNNNNNNNNNNNNNNNNNN  "+isPlayerTeamWin);
            // The three-over league match records its objective as achieved (1) or not (0). A win
            // also updates its rewards with the attempts value read above.
            if(IPLEventManager.Instance.CurrentPlayingObjective == IPLEventManager.Objective.ThreeOversMatch)
            {
                 if (isPlayerTeamWin)
                {
                    IPLEventManager.Instance.updateAchievedStatus(IPLEventManager.Instance.CurrentPlayingMatch, IPLEventManager.Instance.CurrentPlayingObjectiveNumber, IPLEventManager.Instance.CurrentPlayingObjectiveTypeNumber, 1);
                    IPLEventManager.Instance.updateRewards(IPLEventManager.Instance.CurrentPlayingMatch, 0, 0, attemptsLeft);
                }
                else
                {
                    IPLEventManager.Instance.updateAchievedStatus(IPLEventManager.Instance.CurrentPlayingMatch, IPLEventManager.Instance.CurrentPlayingObjectiveNumber, IPLEventManager.Instance.CurrentPlayingObjectiveTypeNumber, 0);
                }
                
            }
        }
    }
    /// <summary>
    /// Judges the league objective being played. Each case reads the target for the current match
    /// and team from IPLEventManager. It opens the result screen as achieved once the count reaches
    /// the target, or as not achieved once the overs are used up short of it; otherwise play goes
    /// on.
    /// </summary>
    private void CheckWhetherObjectiveIsAchievedOrNot()
    {

        switch (IPLEventManager.Instance.CurrentPlayingObjective)
        {
            case IPLEventManager.Objective.SixObjective:
                
                int sixesRequired = IPLEventManager.Instance.getIPLMatchSixesTarget(IPLEventManager.Instance.CurrentPlayingMatch, IPLEventManager.Instance.CurrentlySelectedTeam);
                // Meeting the target exactly counts as achieved, because this test comes first.
                if (sixesRequired  <= GameManager.SharedInstance.totalNumberOfSix && NoOfOversDone >= TotalOversToPlay
                    || ( sixesRequired <= GameManager.SharedInstance.totalNumberOfSix ))
                {

                    Debug.Log("sixesRequired " + sixesRequired);
                    Debug.Log("GameManager.SharedInstance.totalNumberOfSix " + GameManager.SharedInstance.totalNumberOfSix);
                     Debug.Log("NoOfOversDone " + NoOfOversDone);
                     Debug.Log("TotalOversToPlay " + TotalOversToPlay);
                    Debug.Log("6s Objective Achieved");

                    //ShowResultScreen
                    ShowResultScreen(true, "6s Objective Achieved", sixesRequired,
                        GameManager.SharedInstance.totalNumberOfSix, NoOfOversDone, TotalOversToPlay);
                }
                else if (sixesRequired >= GameManager.SharedInstance.totalNumberOfSix && NoOfOversDone >= TotalOversToPlay)
                {
                    Debug.Log("6s Objective Not Achieved");

                    //ShowResultScreen
                    ShowResultScreen(false, "6s Objective Not Achieved", sixesRequired,
                    GameManager.SharedInstance.totalNumberOfSix, NoOfOversDone, TotalOversToPlay);
                }
                break;
            case IPLEventManager.Objective.FourObjective:

                int foursRequired = IPLEventManager.Instance.getIPLMatchesFoursTarget(IPLEventManager.Instance.CurrentPlayingMatch, IPLEventManager.Instance.CurrentlySelectedTeam);
                if ( foursRequired <= GameManager.SharedInstance.totalNumberOfFour)
                {
                    if (NoOfOversDone >= TotalOversToPlay || ( foursRequired <= GameManager.SharedInstance.totalNumberOfFour))
                    {

                        Debug.Log("4s Objective Achieved");
                        ShowResultScreen(true, "4s Objective Achieved", foursRequired,
                        GameManager.SharedInstance.totalNumberOfFour, NoOfOversDone, TotalOversToPlay);
                    }
                }

                else if (foursRequired >= GameManager.SharedInstance.totalNumberOfFour && NoOfOversDone >= TotalOversToPlay)
                {
                    Debug.Log("4s Objective Not Achieved");
                    ShowResultScreen(false, "4s Objective Not Achieved", foursRequired,
                    GameManager.SharedInstance.totalNumberOfFour, NoOfOversDone, TotalOversToPlay);
                }

                break;
            case IPLEventManager.Objective.MaxRunInOver:

                // Both run objectives compare the team's total so far, CurrentMatchRuns, with the
                // target.
                int maxRunInOver = IPLEventManager.Instance.getIPLMatchesMaxRunsInOverTarget(IPLEventManager.Instance.CurrentPlayingMatch, IPLEventManager.Instance.CurrentlySelectedTeam);
                if (CurrentMatchRuns >= maxRunInOver && NoOfOversDone >= TotalOversToPlay
                    || (CurrentMatchRuns >= maxRunInOver))
                {
                    Debug.Log("Max Run In Over Objective Achieved");
                    ShowResultScreen(true, "Max Run In Over Objective Achieved", maxRunInOver,
                        CurrentMatchRuns, NoOfOversDone, TotalOversToPlay);
                }
                else if (CurrentMatchRuns <= maxRunInOver && NoOfOversDone >= TotalOversToPlay)
                {
                    Debug.Log("Max Run In Over Objective Not Achieved");
                    ShowResultScreen(false, "Max Run In Over Objective Not Achieved", maxRunInOver,
                        CurrentMatchRuns, NoOfOversDone, TotalOversToPlay);
                }
                break;
            case IPLEventManager.Objective.MaxRunInLastOver:

                int maxRunsToScoreInTheLastOver = IPLEventManager.Instance.getIPLMatchesMaxRunsInLastOverTarget(IPLEventManager.Instance.CurrentPlayingMatch, IPLEventManager.Instance.CurrentlySelectedTeam);
                if (CurrentMatchRuns >= maxRunsToScoreInTheLastOver && NoOfOversDone >= TotalOversToPlay
                    || (CurrentMatchRuns >= maxRunsToScoreInTheLastOver))
                {
                    Debug.Log("Max Run In Last Over Objective Achieved");

                    ShowResultScreen(true, "Max Run In Last Over Objective Achieved", maxRunsToScoreInTheLastOver,
                        CurrentMatchRuns, NoOfOversDone, TotalOversToPlay);
                }
                else if (CurrentMatchRuns <= maxRunsToScoreInTheLastOver && NoOfOversDone >= TotalOversToPlay)
                {
                    Debug.Log("Max Run In Last Over Objective Not Achieved");

                    ShowResultScreen(false, "Max Run In Last Over Objective Not Achieved", maxRunsToScoreInTheLastOver,
                        CurrentMatchRuns, NoOfOversDone, TotalOversToPlay);
                }
                break;

        }

    }

    /// <summary>
    /// Builds the league result view. It switches GameStates, loads the camera and result screen
    /// prefabs from Resources and fills the screen with the figures. It then sets the new camera as
    /// the screen Canvas's worldCamera.
    /// </summary>
    private void ShowResultScreen(bool achieved_, string objectiveResult_, int required_, int scored_, int oversPlayed_, int totalOversToPlay_)
    {
        GameStates.SetCurrent_State_TO(GAME_STATE.IPL2017_MATCH_SELECTION);

        GameObject _IPL2017MatchSelectionCamera = Resources.Load("Prefabs/IPL2017/IPL2017UICamera") as GameObject;

        _IPL2017MatchSelectionCamera = Instantiate(_IPL2017MatchSelectionCamera, _IPL2017MatchSelectionCamera.transform.position, Quaternion.identity) as GameObject;

        Camera _myCam = _IPL2017MatchSelectionCamera.GetComponent<Camera>();

        GameObject _secondaryObjectiveResultScreen = Resources.Load("Prefabs/IPL2017/IPL2017SecondaryObjectiveResultScreen") as GameObject;

        _secondaryObjectiveResultScreen = Instantiate(_secondaryObjectiveResultScreen, _secondaryObjectiveResultScreen.transform.position, Quaternion.identity) as GameObject;

        UISecondaryObjectiveResultScreen _IPL2017UISecondaryObjectiveResultScreen = _secondaryObjectiveResultScreen.GetComponent<UISecondaryObjectiveResultScreen>();
        _IPL2017UISecondaryObjectiveResultScreen.SetValue(achieved_, objectiveResult_, required_, scored_, oversPlayed_, totalOversToPlay_);


        Canvas _myCanvas = _secondaryObjectiveResultScreen.GetComponent<Canvas>();
        _myCanvas.worldCamera = _myCam;
    }

    /// <summary>
    /// Waits, moves GameStates to the decision screen, then clears CoroutineCalled.
    /// </summary>
    IEnumerator GoMainMenu()
    {
        yield return new WaitForSeconds(6.217f);

        GameStates.SetCurrent_State_TO(GAME_STATE.GAME_DECISION);

        CoroutineCalled = false;
    }

    /// <summary>
    /// Switches to the given state after sec seconds unless stopCoroutine is set during the wait.
    /// </summary>
    public void setCurrentInGameStateAfter(INGAME_STATES state, float sec)
    {
        stopCoroutine = false;
        StartCoroutine(setCurrentInGameStateAfterDelay(state, sec));
    }

    IEnumerator setCurrentInGameStateAfterDelay(INGAME_STATES state, float sec)
    {
        yield return new WaitForSeconds(sec);

        // The condition reduces to !stopCoroutine, since its second part also requires it. The
        // switch replaces whatever state was set in the meantime.
        if (!stopCoroutine || (GameManager.SharedInstance.isFunMode && state != currentState && !stopCoroutine))
        {
            setCurrentInGameStateTo(state);
        }
    }

    /// <summary>
    /// Activates the fielder nearest the ball, skipping empty slots and the fielder acting as
    /// bowler. The active fielder changes only when a different one becomes nearest, and the
    /// previous one is then deactivated.
    /// </summary>
    public void ActivateNearFielder()
    {
        float minDist = Mathf.Infinity;
        int nearestFielderIndex = -1;

        for (int i = 0; i < Fielders.Length; i++)
        {
            if (Fielders[i] != null && Fielders[i].Bowler == null)
            {
                float dist = Vector3.Distance(Fielders[i].transform.position, BallScript.SharedInstance.transform.position);

                if (dist < minDist)
                {
                    minDist = dist;
                    nearestFielderIndex = i;
                }
            }
        }

        if (FielderIndexPrev != nearestFielderIndex)
        {
            if (FielderIndexPrev != -1)
            {
                Fielders[FielderIndexPrev].activate = false;
            }

            FielderIndexPrev = nearestFielderIndex;
            Fielders[nearestFielderIndex].activate = true;
        }
    }

    /// <summary>
    /// Awake runs before Start, so SharedInstance is already set when Start and other scripts use
    /// it.
    /// </summary>
    void Awake()
    {
        SharedInstance = this;
    }

    /// <summary>
    /// Reads the match set-up, resumes a saved innings when GameManager's IngameFlag asks for it,
    /// and loads the running wicket totals and tutorial flags. It then dresses the players and
    /// opens the first state.
    /// </summary>
    void Start()
    {
        GameManager manager = GameManager.SharedInstance;
        DataPrefix = manager.DataPrefix;
        isPlayerBatting = PlayerPrefs.GetInt(DataPrefix + "isPlayerBatting") == 1;
        isBattingOnly = PlayerPrefs.GetInt(DataPrefix + "isBattingOnly") == 1;
        isBowlingOnly = PlayerPrefs.GetInt(DataPrefix + "isBowlingOnly") == 1;
        isBattingBowling = PlayerPrefs.GetInt(DataPrefix + "isBattingBowling") == 1;
        TotalOversToPlay = PlayerPrefs.GetInt(DataPrefix + "TotalOversToPlay");

        // A one-innings match is played to a target of 7 runs an over, one more for each
        // difficulty step, plus one: 3 overs on the easiest setting give 22. The first innings of
        // a two-innings match has none until the innings change, nor have the weekly tournament
        // and Hit'n'Score.
        TargetRuns = (isBattingBowling || manager.isPlayingWeekly_Tournament || manager.isFunMode) ? NO_TARGET : TotalOversToPlay * (7 + PlayerPrefs.GetInt("DifficultyIndex")) + 1;

        // A saved target that is not 0 replaces the one just worked out.
        if (manager.IngameFlag)
            LoadMatchData();
        // Running wicket totals for the bowling achievements.
        TournamentWicketCount = PlayerPrefs.GetInt("TournamentWicketCount");
        TotalWicketCount = PlayerPrefs.GetInt("TotalWicketCount");
        showBowlingTutorial = PlayerPrefs.GetInt("showBowlingTutorial") == 0;
        showBattingtutorial = PlayerPrefs.GetInt("showBattingtutorial") == 0;
        showFunModeTutorial = PlayerPrefs.GetInt("showFunModeTutorial") == 0;

        manager.OverChange = false;
        manager.selectBatsman = true;
        MySound.playSound(SOUND_CLIP.INGAME_CROWD_MUSIC, transform, true);
        // Needs isPlayerBatting, set above, to pick the kits.
        setTeamTextures();
        ActivateBatsMen();
        // A resumed innings goes on with the batsmen it was left with, and in the middle of an
        // over with its bowler.
        if (NoOfOversDone > 0 || BallsTypeList.Count > 0)
        {
            BatsmanScript.SharedInstance.setBatsManDetailsObject();
            if (BallsTypeList.Count > 0)
                BowlerScript.SharedInstance.SetBowlerDetailsObject();
            setCurrentInGameStateTo(INGAME_STATES.BATSMAN_ENTERING_GROUND);
            // A striker out on the last ball played is replaced first.
            if (BatsmanScript.SharedInstance.BatsmanObject.isOut)
                GameStates.SetCurrent_State_TO(GAME_STATE.BATSMAN_SELECT_SCREEN);
            // It stays offered to be continued until it is decided.
            SaveMatchData();
            // An innings left on its end screen shows it again.
            CheckGameStatus();
        }
        else
        setCurrentInGameStateTo(INGAME_STATES.START_BATSMAN_SELECT_SCREEN);
    }

    /// <summary>
    /// Keeps the innings' score and the side batting under the mode's DataPrefix, in the "SET" keys
    /// and the "BallsTypeList.ToString()" entries that GameManager.resetnormalPrefs clears, and the
    /// players through GameManager.SaveInGameData, so a match left for the main menu or quit
    /// (GameManager.GetData) resumes from it. Hit'n'Score also keeps its runs and legal balls under
    /// the keys the main menu banks them from (GameManager.GetTotal_Runs_InGame).
    /// </summary>
    void SaveMatchData()
    {
        // A match under way is offered to be continued, a decided one not.
        PlayerPrefs.SetInt(DataPrefix + "isShowGameSaveDataPopup", MatchEnd ? 0 : 1);
        PlayerPrefs.SetInt(DataPrefix + "isPlayerBattingSET", isPlayerBatting ? 1 : 0);
        if (GameManager.SharedInstance.isFunMode)
        {
            PlayerPrefs.SetInt("FunModeCurrentMatchRunsSET", CurrentMatchRuns);
            // Legal balls only: 2 overs and 4 legal balls save 16.
            PlayerPrefs.SetInt("no_FunBallsPlayedSET", NoOfOversDone * 6 + goodBallCnt);
        }
        PlayerPrefs.SetInt(DataPrefix + "CurrentMatchRunsSET", CurrentMatchRuns);
        PlayerPrefs.SetInt(DataPrefix + "TargetRunsSET", TargetRuns);
        PlayerPrefs.SetInt(DataPrefix + "WicketCountSET", WicketCount);
        PlayerPrefs.SetInt(DataPrefix + "TotalGameExtrasSET", TotalGameExtras);
        PlayerPrefs.SetInt(DataPrefix + "NoOfOversDoneSET", NoOfOversDone);
        PlayerPrefs.SetInt(DataPrefix + "goodBallCntSET", goodBallCnt);
        PlayerPrefs.SetInt(DataPrefix + "NoOfBallsThrownSET", NoOfBallsThrown);
        PlayerPrefs.SetInt(DataPrefix + "OverExtrasSET", OverExtras);
        PlayerPrefs.SetFloat(DataPrefix + "RunRateSET", RunRate);
        PlayerPrefs.SetInt(DataPrefix + "InningChange", inningChange ? 1 : 0);
        // Ball types are stored one key per index, with the count alongside, and LoadMatchData
        // reads them back in order. The wicket, four, six and run lists are not stored.
        PlayerPrefs.SetInt(DataPrefix + "BallsTypeList.Count", BallsTypeList.Count);
        for (int i = 0; i < BallsTypeList.Count; i++)
            PlayerPrefs.SetInt(DataPrefix + "BallsTypeList.ToString()" + i, (int)BallsTypeList[i]);
        GameManager.SharedInstance.SaveInGameData();
    }

    // The saved over goes on from the score it was left at.
    void LoadMatchData()
    {
        // Fields come back from the SET keys SaveMatchData wrote. A saved target of 0 is taken as
        // no saved target and keeps the one Start worked out.
        CurrentMatchRuns = PlayerPrefs.GetInt(DataPrefix + "CurrentMatchRunsSET");
        if (PlayerPrefs.GetInt(DataPrefix + "TargetRunsSET") != 0)
            TargetRuns = PlayerPrefs.GetInt(DataPrefix + "TargetRunsSET");
        WicketCount = PlayerPrefs.GetInt(DataPrefix + "WicketCountSET");
        TotalGameExtras = PlayerPrefs.GetInt(DataPrefix + "TotalGameExtrasSET");
        NoOfOversDone = PlayerPrefs.GetInt(DataPrefix + "NoOfOversDoneSET");
        goodBallCnt = PlayerPrefs.GetInt(DataPrefix + "goodBallCntSET");
        NoOfBallsThrown = PlayerPrefs.GetInt(DataPrefix + "NoOfBallsThrownSET");
        OverExtras = PlayerPrefs.GetInt(DataPrefix + "OverExtrasSET");
        RunRate = PlayerPrefs.GetFloat(DataPrefix + "RunRateSET");
        inningChange = PlayerPrefs.GetInt(DataPrefix + "InningChange") == 1;
        // Ball types come back in the order saved, so the recount in setOverDetails resumes the
        // over where it stopped.
        for (int i = 0; i < PlayerPrefs.GetInt(DataPrefix + "BallsTypeList.Count"); i++)
            BallsTypeList.Add((BALL_TYPE)PlayerPrefs.GetInt(DataPrefix + "BallsTypeList.ToString()" + i));
        // PlayBall takes a new baseline only on an over's first ball, so a resumed over measures
        // its maiden and bowler runs from the loaded score.
        RunsAtStartOfOver = CurrentMatchRuns;
    }

    /// <summary>
    /// Dresses the players in their sides' kits, the texture named after the team under
    /// Textures/Teams (e.g. Textures/Teams/MI): the fielders and the wicket keeper wear the
    /// fielding team's, the runner the batting team's.
    /// </summary>
    void setTeamTextures()
    {
        GameManager manager = GameManager.SharedInstance;
        // Both indices point into manager.TEAMS; the side batting follows isPlayerBatting.
        int battingTeam = isPlayerBatting ? manager.playerTeamIndex : manager.opponentTeamIndex;
        int fieldingTeam = isPlayerBatting ? manager.opponentTeamIndex : manager.playerTeamIndex;
        // One texture is loaded and shared by all the fielders and the keeper.
        Texture2D fieldingKit = (Texture2D)Resources.Load("Textures/Teams/" + manager.TEAMS[fieldingTeam]);

        foreach (Fielder fielder in Fielders)
        {
            if (fielder != null)
                setKit(fielder, fieldingKit);
        }
        if (WicketKeeper.SharedInstance != null)
            setKit(WicketKeeper.SharedInstance, fieldingKit);
        if (Runner.SharedInstance != null)
            setKit(Runner.SharedInstance, (Texture2D)Resources.Load("Textures/Teams/" + manager.TEAMS[battingTeam]));
    }

    // A player with no model (no Renderer) keeps none.
    static void setKit(Component player, Texture2D kit)
    {
        // Only the first Renderer found under the player is dressed.
        Renderer model = player.GetComponentInChildren<Renderer>();
        if (model != null)
            model.material.mainTexture = kit;
    }

    /// <summary>
    /// Switches the match to the state. Its opening work runs on the next UpdateState pass, that is
    /// once GameManager shows the match again. The batsman screen that opens an innings is shown
    /// at once.
    /// </summary>
    public void setCurrentInGameStateTo(INGAME_STATES state)
    {
        // Clearing isStateStarted makes UpdateState's next pass treat the state as new, even when
        // it is the same state as before, so its opening work runs again.
        currentState = state;
        isStateStarted = false;

        if (state == INGAME_STATES.START_BATSMAN_SELECT_SCREEN)
            GameStates.SetCurrent_State_TO(GAME_STATE.START_BATSMAN_SELECT_SCREEN);
    }

    /// <summary>
    /// Plays the match one ball at a time; GameManager calls it on each pass of its INGAME screen.
    /// Each ball runs SHOW_PITCH (a bowler is chosen first when one is due), READY_TO_PLAY (waits
    /// for the tap: the shot when batting, the delivery when bowling), START_BOWLING (the ball in
    /// flight), UMPIRE_DECISION (the result is scored and shown) and BOWLER_RETURN_BACK. A wicket
    /// goes to the batsman screen, an over's end to the bowler screen (setOverDetails).
    /// </summary>
    public void UpdateState()
    {
        // Opening work runs on the first pass after each switch; later passes only poll or draw.
        bool isEntering = !isStateStarted;
        isStateStarted = true;

        switch (currentState)
        {
            // Returns before drawing anything while the batsman screen has the display.
            case INGAME_STATES.START_BATSMAN_SELECT_SCREEN:
                GameStates.SetCurrent_State_TO(GAME_STATE.START_BATSMAN_SELECT_SCREEN);
                return;

            case INGAME_STATES.INNING_END:
                // Back from the innings break: the other side bats.
                SetInningEndVariables();
                return;

            case INGAME_STATES.BOWLER_SELECT_SCREEN:
            case INGAME_STATES.BALL_SELECT_SCREEN:
                // GameManager's StateDelay leaves one of these when a select screen hands back.
                setCurrentInGameStateTo(INGAME_STATES.SHOW_PITCH);
                break;

            // The batsman walks in for 2 seconds before the pitch shows.
            case INGAME_STATES.BATSMAN_ENTERING_GROUND:
                if (isEntering)
                    setCurrentInGameStateAfter(INGAME_STATES.SHOW_PITCH, 2f);
                break;

            case INGAME_STATES.SHOW_PITCH:
                if (isEntering)
                    StartBall();
                break;

            case INGAME_STATES.READY_TO_PLAY:
                // Only a tap made while the ball waits for it counts.
                if (isEntering)
                    TapControl.SharedInstance.isTapped = false;
                if (TapControl.SharedInstance.isTapped)
                {
                    TapControl.SharedInstance.isTapped = false;
                    setCurrentInGameStateTo(INGAME_STATES.START_BOWLING);
                }
                break;

            // Leaves 1 second between the tap and the decision.
            case INGAME_STATES.START_BOWLING:
                // The ball in flight.
                if (isEntering)
                    setCurrentInGameStateAfter(INGAME_STATES.UMPIRE_DECISION, 1f);
                break;

            // The ball is scored once, on entry; later passes only show the result.
            case INGAME_STATES.UMPIRE_DECISION:
                if (isEntering)
                    PlayBall();
                break;

            // Leaves 1 second before the next ball.
            case INGAME_STATES.BOWLER_RETURN_BACK:
                if (isEntering)
                    setCurrentInGameStateAfter(INGAME_STATES.SHOW_PITCH, 1f);
                break;
        }

        // Nothing is drawn while another screen is up, such as one PlayBall handed over to.
        if (GameStates.currentState != GAME_STATE.INGAME)
            return;

        if (isDisplayHud)
        {
            // The score line reads runs/wickets and overs.legal balls, e.g. "RUNS : 47/2   OVERS :
            // 3.4", with the target shown only when there is one.
            gui.Label(300, 10, 660, 40, "RUNS : " + CurrentMatchRuns + "/" + WicketCount + "   OVERS : " + NoOfOversDone + "." + goodBallCnt
                + (TargetRuns == NO_TARGET ? "" : "   TARGET : " + TargetRuns), 20, Color.white);
        }
        if (currentState == INGAME_STATES.READY_TO_PLAY)
        {
            gui.Label(280, 520, 400, 60, isPlayerBatting ? "TAP TO PLAY THE SHOT" : "TAP TO BOWL", 30, Color.white, TextAnchor.MiddleCenter);
        }
        else if (currentState == INGAME_STATES.UMPIRE_DECISION)
        {
            // RESULT_TEXT is indexed by the enum value, so it needs an entry for every
            // BALL_RESULT.
            gui.Label(280, 250, 400, 100, BallScript.RESULT_TEXT[(int)lastBallResult], 50, Color.white, TextAnchor.MiddleCenter);
        }
    }

    /// <summary>
    /// Readies the next ball. With no bowler yet in the innings, or one due after an over that
    /// closed on a dismissal, the bowler screen comes first (fun mode always takes bowler 0).
    /// </summary>
    void StartBall()
    {
        GameManager manager = GameManager.SharedInstance;

        if (BowlerScript.SharedInstance.BowlerObject == null || isNewBowlerDue)
        {
            isNewBowlerDue = false;
            if (manager.isFunMode)
            {
                manager.BowlerIndex = 0;
                BowlerScript.SharedInstance.SetBowlerDetailsObject();
            }
            else
            {
                manager.selectBowler = true;
                GameStates.SetCurrent_State_TO(GAME_STATE.BOWLER_SELECT_SCREEN);
                setCurrentInGameStateTo(INGAME_STATES.BOWLER_SELECT_SCREEN);
                return;
            }
        }

        // The over change, if any, is settled once its next ball is under way, and the batsmen at
        // the crease are no longer to come in.
        manager.OverChange = false;
        BatsmanScript.SharedInstance.BatsmanObject.isAvailable = false;
        BatsmanScript.SharedInstance.RunnerObject.isAvailable = false;
        resetPlayers();
        // Required runs and balls are brought up to date before each delivery, so they count every
        // ball already played.
        CalculateRequiredRunRate();
        if (CameraManager.SharedInstance != null)
            CameraManager.SharedInstance.setCurrentCameraTypeTo(CAMERA_TYPES.SHOW_PITCH);
        isDisplayHud = true;
        // The tap prompt appears after 1 second.
        setCurrentInGameStateAfter(INGAME_STATES.READY_TO_PLAY, 1f);
    }

    /// <summary>
    /// Scores the ball BallScript draws: the team's runs and extras, the over's lists, the
    /// achievement counters, and the striker's and bowler's figures; odd runs off the bat cross
    /// the batsmen. setOverDetails then closes the over after its sixth legal ball and checks the
    /// status itself; otherwise the status is checked here (a wicket or the target may end the
    /// innings). The decision shows for 2 seconds, then the new batsman's screen after a wicket,
    /// the bowler walking back, or the bowler, innings or result screen the ball led to.
    /// </summary>
    void PlayBall()
    {
        GameManager manager = GameManager.SharedInstance;
        Player_Details batsman = BatsmanScript.SharedInstance.BatsmanObject;
        Player_Details bowler = BowlerScript.SharedInstance.BowlerObject;

        // The first ball of an over takes the figures the over is measured from.
        if (BallsTypeList.Count == 0)
        {
            RunsAtStartOfOver = CurrentMatchRuns;
            BowlerScript.SharedInstance.bowlerRunsAtStartOfOver = bowler.BowlerRuns;
            Achievement_RunsAtStartOfOver_20 = CurrentMatchRuns;
            Achievement_RunsAtStartOfOver_30 = CurrentMatchRuns;
            Check_BALL_BLASTER = true;
            Check_GOLDEN_OVER_BAT = true;
            // The per-over hit and wicket counters restart here, so checkForAchievement counts
            // them within the over.
            fourHitCount_serialHitter = fourHitCount_BoundaryBlaster = 0;
            sixHitCount_POWER_HITTER = sixHitCount_ThunderBlade = 0;
            THE_DESOLATOR_overWicketCount = THE_WRECKING_BALL_overWicketCount = 0;
        }

        lastBallResult = BallScript.SharedInstance.PlayDelivery(isPlayerBatting, PlayerPrefs.GetInt("DifficultyIndex"));
        // RESULT_RUNS is indexed by the result, as RESULT_TEXT is.
        int runs = BallScript.RESULT_RUNS[(int)lastBallResult];
        bool isWide = lastBallResult == BallScript.BALL_RESULT.WIDE;
        bool isExtra = isWide || lastBallResult == BallScript.BALL_RESULT.NO_BALL;
        bool isFour = lastBallResult == BallScript.BALL_RESULT.FOUR;
        bool isSix = lastBallResult == BallScript.BALL_RESULT.SIX;
        bool isOut = lastBallResult == BallScript.BALL_RESULT.OUT;

        CurrentMatchRuns += runs;
        NoOfBallsThrown++;
        // Any extra that is not a wide is recorded as a no-ball.
        BallsTypeList.Add(isWide ? BALL_TYPE.WIDE_BALL : (isExtra ? BALL_TYPE.NO_BALL : BALL_TYPE.GOOD_BALL));
        WicketSequenceList.Add(isOut ? 1 : 0);
        FourSequenceList.Add(isFour ? 1 : 0);
        SixSequenceList.Add(isSix ? 1 : 0);
        RunsSequenceList.Add(runs);

        // A no-ball counts as a ball faced, but a wide does not.
        if (!isWide)
            batsman.BallsPlayed++;
        // An extra's runs go to the team score and the bowler but not to the batsman.
        // TotalGameExtras and BowlerExtras rise by one per extra, whatever runs it gave.
        if (isExtra)
        {
            TotalGameExtras++;
            bowler.BowlerExtras++;
        }
        else
        {
            batsman.BatsmanRuns += runs;
        }
        if (isFour)
        {
            batsman.Fours++;
            fourHitCount_serialHitter++;
            fourHitCount_BoundaryBlaster++;
            // Only the player's boundaries count toward the league four and six objectives.
            if (isPlayerBatting)
                manager.totalNumberOfFour++;
        }
        if (isSix)
        {
            batsman.Sixes++;
            sixHitCount_POWER_HITTER++;
            sixHitCount_ThunderBlade++;
            if (isPlayerBatting)
                manager.totalNumberOfSix++;
        }
        if (isOut)
        {
            WicketCount++;
            batsman.isOut = true;
            batsman.isAvailable = false;
            // Every dismissal is recorded as bowled by the current bowler.
            batsman.outStatus = "b " + bowler.Name;
            bowler.Wickets++;
            BatsmanScript.SharedInstance.isBatsManOut = true;
            THE_DESOLATOR_overWicketCount++;
            THE_WRECKING_BALL_overWicketCount++;
            // The running wicket totals rise only when the player bowls; both methods check this
            // themselves.
            updateTournamentWicketCount();
            updateTotalWicketCount();
            // Hit'n'Score has no end: once nobody is left to come in, the dismissed batsmen do.
            if (manager.isFunMode && !manager.PlayerTeam.Exists(player => player.isAvailable))
            {
                foreach (Player_Details player in manager.PlayerTeam)
                {
                    if (player != BatsmanScript.SharedInstance.RunnerObject)
                    {
                        player.isOut = false;
                        player.isAvailable = true;
                    }
                }
            }
        }

        // A dismissal leaves the run unfinished, so the strike does not turn at the over's end.
        BatsmanScript.SharedInstance.isLastBallRunComplete = !isOut;
        // Odd runs off the bat swap ends: 1 or 3 swap them, while a wide, a no-ball or 2 runs do
        // not.
        if (!isExtra && runs % 2 == 1)
            BatsmanScript.SharedInstance.StrikeChange();

        // setOverDetails runs CheckGameStatus itself when it closes an over, so the status is
        // checked here only when NoOfOversDone did not move, which keeps it from running twice.
        int oversDone = NoOfOversDone;
        setOverDetails();
        if (NoOfOversDone == oversDone)
        {
            CheckGameStatus();
        }
        else if (isOut)
        {
            // setOverDetails leaves the bowler screen over a dismissal; the next over's bowler is
            // chosen once the new batsman is in, so the batsman screen has no opener to settle.
            isNewBowlerDue = true;
            manager.OverChange = false;
        }

        // Saved after every ball, so a match that is left resumes from its last ball.
        SaveMatchData();
        // The ball closed the over, the innings or the match: its decision shows first.
        if (currentState == INGAME_STATES.BOWLER_SELECT_SCREEN || currentState == INGAME_STATES.INNING_END || currentState == INGAME_STATES.MATCH_END)
        {
            StartCoroutine(ShowDecisionBefore(GameStates.currentState, currentState));
            return;
        }
        // Nothing more is scheduled when the status check has moved the game to another screen or
        // state.
        if (GameStates.currentState != GAME_STATE.INGAME || currentState != INGAME_STATES.UMPIRE_DECISION)
            return;

        // After a wicket the batsman screen follows the 2-second decision; otherwise the bowler
        // walks back.
        if (isOut)
            manager.setGameStateAfter(GAME_STATE.BATSMAN_SELECT_SCREEN, 2f);
        else
            setCurrentInGameStateAfter(INGAME_STATES.BOWLER_RETURN_BACK, 2f);
    }

    /// <summary>
    /// Holds the screen and the state the ball led to while its decision shows, for as long as
    /// any other ball's.
    /// </summary>
    IEnumerator ShowDecisionBefore(GAME_STATE screen, INGAME_STATES state)
    {
        // The screen and state the ball led to arrive as arguments, captured before they are
        // overridden here. With isStateStarted true, UpdateState draws the decision without
        // running PlayBall again.
        GameStates.SetCurrent_State_TO(GAME_STATE.INGAME);
        currentState = INGAME_STATES.UMPIRE_DECISION;
        isStateStarted = true;
        yield return new WaitForSeconds(2f);
        GameStates.SetCurrent_State_TO(screen);
        setCurrentInGameStateTo(state);
    }
}
