using UnityEngine;

public partial class InGamecontroller : MonoBehaviour
{
    // Quick challenges. A round is a three-over chase (GameManager.Quick_Challenge_Mode) judged on
    // three objectives, after every ball through setOverDetails and once more when the match ends:
    //   primaryObj     reach the target, in every league;
    //   league 1 (Rule The Nation)  secondaryObj1: lose at most 2, 1 or 0 wickets;
    //                               secondaryObj2: score a single off each of the six balls of an over;
    //   league 2 (Super Slogger)    secondaryObj1: hit at least 1, 2 or 3 sixes;
    //                               secondaryObj2: hit at least 2, 3 or 4 fours.
    // The three figures follow the bands of the coin rules: rounds 1-3, 4-9 and 10-15.
    public bool primaryObj;
    public bool secondaryObj1;
    public bool secondaryObj2;

    // isOneRun marks the over just closed as six balls of one run each; isSixBallOneRunEach keeps
    // that for the rest of the match.
    public bool isOneRun;
    public bool isSixBallOneRunEach;

    // Stars of the round played in this match: the target gives the first, each side objective one
    // more. The counter of that round (First is round 1) holds them for the coin rules in
    // GameManager; the others stay 0.
    public int CurrentStarCount;
    public int SC1_First_StarCounter, SC1_Second_StarCounter, SC1_Third_StarCounter;
    public int SC1_Four_StarCounter, SC1_Five_StarCounter, SC1_Six_StarCounter, SC1_Seven_StarCounter, SC1_Eight_StarCounter, SC1_Nine_StarCounter;
    public int SC1_Ten_StarCounter, SC1_Eleven_StarCounter, SC1_Tweleve_StarCounter, SC1_Thirteen_StarCounter, SC1_Fourteen_StarCounter, SC1_Fifteen_StarCounter;

    // Both the over-end and the wicket paths can report the end of the match, so the stars are
    // given once.
    bool isStarsLoaded;

    // 0 for rounds 1-3, 1 for rounds 4-9, 2 for rounds 10-15.
    int ChallengeBand()
    {
        int round = SwipeScrollableObjects2.currentSelectedOption;
        return round < 3 ? 0 : (round < 9 ? 1 : 2);
    }

    public void isChallengesAchieved_1()
    {
        primaryObj = CurrentMatchRuns >= TargetRuns;
        secondaryObj1 = WicketCount <= 2 - ChallengeBand();
        secondaryObj2 = isSixBallOneRunEach;
    }

    public void isChallengesAchieved_2()
    {
        // The player's side bats in every round, so its score card holds the boundaries.
        int fours = 0, sixes = 0;
        foreach (Player_Details player in GameManager.SharedInstance.PlayerTeam)
        {
            fours += player.Fours;
            sixes += player.Sixes;
        }
        primaryObj = CurrentMatchRuns >= TargetRuns;
        secondaryObj1 = sixes >= 1 + ChallengeBand();
        secondaryObj2 = fours >= 2 + ChallengeBand();
    }

    // Called as an over closes, before its lists are cleared: RunsSequenceList holds the runs of
    // each of its balls.
    public void CheckPerBallRuns()
    {
        int balls = 0;
        isOneRun = true;
        foreach (int runs in RunsSequenceList)
        {
            balls++;
            if (runs != 1)
                isOneRun = false;
        }
        isOneRun = isOneRun && balls >= 6;
    }

    /// <summary>
    /// Called when a challenge match ends. Judges the round once more and turns the objectives met
    /// into 0 to 3 stars. A cleared round (1 star or more) keeps its best stars under the keys the
    /// round screens read ("SC_First_StarCount1" to "15" for league 1, "SC_Second_StarCount..." for
    /// league 2), opens the next round, or after round 15 the next league and its first round
    /// (clearing league 1 the first time wins its trophy), and pays the round's coins through
    /// GameManager.Quick_Challenge_CoinsEarned.
    /// </summary>
    public void Load_Star_For_Subchallenges()
    {
        GameManager manager = GameManager.SharedInstance;
        int league = manager.LeagueSelectedNo;
        if (isStarsLoaded || (league != 1 && league != 2))
            return;
        isStarsLoaded = true;

        if (league == 1)
            isChallengesAchieved_1();
        else
            isChallengesAchieved_2();
        CurrentStarCount = primaryObj ? 1 + (secondaryObj1 ? 1 : 0) + (secondaryObj2 ? 1 : 0) : 0;

        int round = SwipeScrollableObjects2.currentSelectedOption;
        switch (round)
        {
            case 0: SC1_First_StarCounter = CurrentStarCount; break;
            case 1: SC1_Second_StarCounter = CurrentStarCount; break;
            case 2: SC1_Third_StarCounter = CurrentStarCount; break;
            case 3: SC1_Four_StarCounter = CurrentStarCount; break;
            case 4: SC1_Five_StarCounter = CurrentStarCount; break;
            case 5: SC1_Six_StarCounter = CurrentStarCount; break;
            case 6: SC1_Seven_StarCounter = CurrentStarCount; break;
            case 7: SC1_Eight_StarCounter = CurrentStarCount; break;
            case 8: SC1_Nine_StarCounter = CurrentStarCount; break;
            case 9: SC1_Ten_StarCounter = CurrentStarCount; break;
            case 10: SC1_Eleven_StarCounter = CurrentStarCount; break;
            case 11: SC1_Tweleve_StarCounter = CurrentStarCount; break;
            case 12: SC1_Thirteen_StarCounter = CurrentStarCount; break;
            case 13: SC1_Fourteen_StarCounter = CurrentStarCount; break;
            case 14: SC1_Fifteen_StarCounter = CurrentStarCount; break;
        }
        if (CurrentStarCount == 0)
            return;

        string starKey = (league == 1 ? "SC_First_StarCount" : "SC_Second_StarCount") + (round + 1);
        PlayerPrefs.SetInt(starKey, Mathf.Max(PlayerPrefs.GetInt(starKey), CurrentStarCount));

        // A round is open while its key (GameManager.SubChallengeOneIcons and the like) holds 1.
        string[][] rounds = { manager.SubChallengeOneIcons, manager.SubChallengeTwoIcons, manager.SubChallengeThreeIcons };
        if (round + 1 < rounds[league - 1].Length)
        {
            PlayerPrefs.SetInt(rounds[league - 1][round + 1], 1);
        }
        else
        {
            // Clearing league 1 the first time wins its trophy: its round screen shows the notice
            // (GameManager.Trophy_Win_Condition) until OK.
            manager.isTrophyWin_Condition = league == 1 && PlayerPrefs.GetInt(manager.QuickChallengeIconsDetail_Prefs[league]) == 0;
            PlayerPrefs.SetInt(manager.QuickChallengeIconsDetail_Prefs[league], 1);
            PlayerPrefs.SetInt(rounds[league][0], 1);
        }
        manager.Quick_Challenge_CoinsEarned();
    }
}
