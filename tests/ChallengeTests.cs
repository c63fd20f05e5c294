using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class ChallengeTests : Game
{
	static GameManager Manager { get { return GameManager.SharedInstance; } }
	static InGamecontroller Match { get { return InGamecontroller.SharedInstance; } }

	// From the main menu: Fun'n'Earn, the quick challenges' OK, the team screen's Continue, then the league (0 or 1).
	static void OpenLeague(int league)
	{
		Click("BTN_FUN_N_EARN_NORMAL");
		Click("BTN_OK_NORMAL");
		Assert.Equal(GAME_STATE.SELECT_TEAM_TOUR, GameStates.currentState);
		Click("BTN_CONTINUE_NORMAL");
		Assert.Equal(GAME_STATE.QUICK_CHALLANGES, GameStates.currentState);
		if (league == 1) Player.Drag(600, 300, 300, 300);
		Click("BTN_CONTINUE_NORMAL");
		Assert.Equal(league == 0 ? GAME_STATE.SUB_CHALLANGES_ONE : GAME_STATE.SUB_CHALLANGES_TWO, GameStates.currentState);
	}

	// Opens round (0-14) of the league, open or not, with the coins given, and presses Continue.
	void ChooseRound(int league, int round, int coins = 4000)
	{
		if (league == 1) { PlayerPrefs.SetInt("SuperSlogger", 1); PlayerPrefs.SetInt("16", 1); }
		SwipeScrollableObjects2.currentSelectedOption = 0;   // a static: the last test's choice
		StartAtMainMenu();
		PlayerPrefs.SetInt("Initial_coin", coins);
		Manager.Total_Coins = coins;
		OpenLeague(league);
		for (int i = 0; i < round; i++) Player.Drag(600, 300, 300, 300);
		Assert.Equal(round, SwipeScrollableObjects2.currentSelectedOption);
		Click("BTN_CONTINUE_NORMAL");
	}

	// Plays the open round in the match until its result screen: tap each ball, continue past the player screens.
	static void PlayToResult()
	{
		for (int i = 0; i < 200 && GameStates.currentState != GAME_STATE.GAME_DECISION; i++)
		{
			Player.Wait(1);
			Player.Tap(480, 320);
			Player.Wait(3);
			Player.Click("BTN_CONTINUE_NORMAL");
		}
		Assert.Equal(GAME_STATE.GAME_DECISION, GameStates.currentState);
	}

	static GameObject RoundObject(int league, int round)
	{
		return GameObject.Find("SubChallanges" + (league + 1) + "/BackGround/Objects").transform.GetChild(round).gameObject;
	}

	[Fact]
	public void RoundOneIsPlayedAndWonThroughTheGame()
	{
		ChooseRound(0, 0);
		Player.Wait(1);
		Assert.Equal("InGame", Application.loadedLevelName);
		Assert.True(Match.isBattingOnly);
		Assert.Equal(3, Match.TotalOversToPlay);
		PlayToResult();
		Assert.Contains("YOU WON !", Screen);

		int stars = PlayerPrefs.GetInt("SC_First_StarCount1");
		Assert.InRange(stars, 1, 3);
		Assert.Equal(stars, Match.SC1_First_StarCounter);
		Assert.Equal(1, PlayerPrefs.GetInt("02"));
		Assert.True(Manager.Total_Coins > 4000);
		Assert.Equal(Manager.Total_Coins, PlayerPrefs.GetInt("Initial_coin"));

		Click("BTN_OK_NORMAL");
		Player.Frame();
		OpenLeague(0);
		Assert.Equal(stars, Manager.QC_Total_Star_First);
		Transform lockStrip = RoundObject(0, 0).transform.Find("Lock");
		for (int j = 1; j <= 3; j++) Assert.Equal(j <= stars, lockStrip.Find("titleStar" + j).gameObject.activeSelf);
		Assert.Equal("TEXT_QUICKCHALLENGE_STAR_STRIP", RoundObject(0, 1).transform.GetChild(0).GetComponent<Renderer>().material.mainTexture.name);
		Assert.Equal("TEXT_QUICKCHALLENGE_LOCK_STRIP", RoundObject(0, 2).transform.GetChild(0).GetComponent<Renderer>().material.mainTexture.name);
	}

	[Fact]
	public void LockedRoundShowsItsPriceAndIsBoughtOrLeft()
	{
		ChooseRound(0, 4);
		Assert.Equal(GAME_STATE.COMPLETE_PREVIOUS_QUICK_CHALLANGES, GameStates.currentState);
		Assert.Contains("label \"2000\"", Screen);
		Click("BTN_NO_NORMAL");
		Assert.Equal(GAME_STATE.SUB_CHALLANGES_ONE, GameStates.currentState);
		Assert.Equal(0, PlayerPrefs.GetInt("05"));

		Click("BTN_CONTINUE_NORMAL");
		Click("BTN_YES_NORMAL");
		Assert.Equal(2000, Manager.Total_Coins);
		Assert.Equal(2000, PlayerPrefs.GetInt("Initial_coin"));
		Assert.Equal(1, PlayerPrefs.GetInt("05"));
		Player.Wait(1);
		Assert.Equal("InGame", Application.loadedLevelName);
		Assert.True(Manager.isPlayingQuickChallenges);
	}

	[Fact]
	public void TooFewCoinsForALockedRoundShowThePopupAndTakeNothing()
	{
		ChooseRound(1, 9, 4999);
		Assert.Contains("label \"5000\"", Screen);
		Click("BTN_YES_NORMAL");
		Assert.Contains("Insufficient coins", Screen);
		Assert.Equal(4999, Manager.Total_Coins);
		Assert.Equal(0, PlayerPrefs.GetInt("25"));
		Click("BTN_OK_NORMAL");
		Assert.Equal(GAME_STATE.STORE, GameStates.currentState);
		Assert.False(Manager.showPopupFlag);
	}

	// Ends the round in play with the given figures and gives its stars.
	static void EndRound(int runs, int wickets, int ballsRemaining, bool singlesOver = false, int fours = 0, int sixes = 0)
	{
		Match.CurrentMatchRuns = runs;
		Match.WicketCount = wickets;
		Match.ballsRemaining = ballsRemaining;
		Match.isSixBallOneRunEach = singlesOver;
		Manager.PlayerTeam[0].Fours = fours;
		Manager.PlayerTeam[1].Sixes = sixes;
		Match.Load_Star_For_Subchallenges();
	}

	void StartRound(int league, int round, int coins = 4000)
	{
		PlayerPrefs.SetInt(league == 0 ? Manager_Icons(0, round) : Manager_Icons(1, round), 1);
		ChooseRound(league, round, coins);
		Player.Wait(1);
		Assert.Equal(22, Match.TargetRuns);
	}

	// The unlock key of a round: "01" to "15" in league 1, "16" to "30" in league 2.
	static string Manager_Icons(int league, int round) { return (league * 15 + round + 1).ToString("00"); }

	[Fact]
	public void LeagueOneStarsFollowTheTargetTheWicketsAndASinglesOver()
	{
		// Round 1 allows 2 wickets: 3 down leaves only the target's star; 250 coins plus (8 - 1) * 10.
		// The round's earlier best of 3 stars stays.
		PlayerPrefs.SetInt("SC_First_StarCount1", 3);
		StartRound(0, 0);
		EndRound(22, 3, 8);
		Assert.Equal(1, Match.CurrentStarCount);
		Assert.True(Match.primaryObj && !Match.secondaryObj1 && !Match.secondaryObj2);
		Assert.Equal(3, PlayerPrefs.GetInt("SC_First_StarCount1"));
		Assert.Equal(4000 + 250 + 70, Manager.Total_Coins);
		EndRound(30, 0, 8, true);
		Assert.Equal(1, Match.CurrentStarCount);
	}

	[Fact]
	public void MissedTargetGivesNoStarsNoCoinsAndOpensNothing()
	{
		StartRound(0, 3);
		EndRound(21, 0, 1, true);
		Assert.Equal(0, Match.CurrentStarCount);
		Assert.Equal(0, Match.SC1_Four_StarCounter);
		Assert.Equal(0, PlayerPrefs.GetInt("SC_First_StarCount4"));
		Assert.Equal(0, PlayerPrefs.GetInt("05"));
		Assert.Equal(4000, Manager.Total_Coins);
	}

	[Fact]
	public void LeagueTwoStarsFollowTheSixesAndFoursOfTheRoundsBand()
	{
		// Rounds 4-9 need 2 sixes and 3 fours: 2 sixes and 2 fours give 2 stars and 1000 coins.
		StartRound(1, 5);
		EndRound(40, 5, 3, false, 2, 2);
		Assert.True(Match.secondaryObj1 && !Match.secondaryObj2);
		Assert.Equal(2, Match.SC1_Six_StarCounter);
		Assert.Equal(2, PlayerPrefs.GetInt("SC_Second_StarCount6"));
		Assert.Equal(0, PlayerPrefs.GetInt("SC_First_StarCount6"));
		Assert.Equal(1, PlayerPrefs.GetInt("22"));
		Assert.Equal(4000 + 1000 + 20, Manager.Total_Coins);
	}

	[Fact]
	public void ClearingTheLastRoundOpensTheNextLeagueAndLeagueOnesTrophyOnce()
	{
		StartRound(0, 14);
		EndRound(22, 0, 2);
		Assert.Equal(1, PlayerPrefs.GetInt("SuperSlogger"));
		Assert.Equal(1, PlayerPrefs.GetInt("16"));
		Assert.True(Manager.isTrophyWin_Condition);
		PlayToResult();
		Click("BTN_OK_NORMAL");
		Player.Frame();
		OpenLeague(0);
		Assert.Contains("TEX_QUICKCHALLENGE_POPUP_WIN_CONDITION_TROPHY_1", Screen);
		Click("BTN_BACK_NORMAL");
		Assert.Equal(GAME_STATE.SUB_CHALLANGES_ONE, GameStates.currentState);
		Click("BTN_QUICKCHALLENGE_OK_NORMAL");
		Assert.DoesNotContain("TROPHY_1", Screen);

		Click("BTN_CONTINUE_NORMAL");
		Player.Wait(1);
		EndRound(22, 0, 2);
		Assert.False(Manager.isTrophyWin_Condition);
	}

	[Fact]
	public void OnlyAnOverOfSixSinglesCounts()
	{
		StartRound(0, 0);
		Match.RunsSequenceList = new List<int> { 1, 1, 1, 1, 1, 1 };
		Match.CheckPerBallRuns();
		Assert.True(Match.isOneRun);
		Match.RunsSequenceList = new List<int> { 1, 1, 2, 1, 1, 1 };
		Match.CheckPerBallRuns();
		Assert.False(Match.isOneRun);
		Match.RunsSequenceList = new List<int> { 1, 1, 1, 1, 1 };
		Match.CheckPerBallRuns();
		Assert.False(Match.isOneRun);
	}

	[Fact]
	public void CoinsEarnedPayTheFirstMatchingTierAndTenPerBallLessOne()
	{
		StartRound(0, 4);
		Match.SC1_Five_StarCounter = 3;
		Match.SC1_Six_StarCounter = 1;
		Match.ballsRemaining = 0;
		Manager.Quick_Challenge_CoinsEarned();
		Assert.Equal(4000 + 500 - 10, Manager.Total_Coins);
		Assert.Equal(4490, PlayerPrefs.GetInt("Initial_coin"));
	}
}
