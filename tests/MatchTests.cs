/*
 * Drives Quick Match and Hit & Score through their menus and balls by clicking named buttons,
 * tapping and waiting, and reads the results from the match controller, the game manager, the
 * prefs and the screen text. StartQuickMatch takes a fresh game to the opening batsman screen.
 * PlayUntil then plays one step at a time, by tapping, pressing Continue or waiting, until a
 * condition holds. Some tests skip play by setting controller fields and calling its over, status
 * and decision methods directly, then checking the resulting state and coins. Restart saves the
 * prefs before resetting, so resumed matches are read back from disk.
 */
using System;
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

public class MatchTests : Game
{
	/// <summary>
	/// Read through properties on each use, so after a reset they return the current singletons.
	/// </summary>
	static InGamecontroller Match { get { return InGamecontroller.SharedInstance; } }
	static GameManager Manager { get { return GameManager.SharedInstance; } }

	/// <summary>Quick Match with the default team, 3 overs and bet 50; swipes: 0 bowling, 1 both, 2 batting.</summary>
	void StartQuickMatch(int swipes, Action atMenu = null)
	{
		StartAtMainMenu();
		if (atMenu != null) atMenu();
		Click("BTN_QUICK_MATCH_NORMAL");
		// Two Continue presses move past the team and overs screens.
		Click("BTN_CONTINUE_NORMAL");
		Click("BTN_CONTINUE_NORMAL");
		SwipeScrollableObjects.currentSelectedOption = 0;	// the option row keeps its choice between starts
		// Each drag swipes from right to left across the option row, moving one option along.
		for (int i = 0; i < swipes; i++) Player.Drag(700, 300, 200, 300);
		Click("BTN_CONTINUE_NORMAL");
		Player.Wait(1);
		// Ending on this screen shows the bet has been placed and the match scene is ready to
		// start.
		Assert.Equal(GAME_STATE.START_BATSMAN_SELECT_SCREEN, GameStates.currentState);
	}

	/// <summary>Plays as a user does (tap the ball, Continue on the select screens) until done() holds.</summary>
	static void PlayUntil(Func<bool> done, int steps = 4000)
	{
		// The condition is checked before each step, and each step does at most one thing: tap,
		// press Continue, or wait a quarter second. The steps parameter caps the loop.
		for (int i = 0; i < steps && !done(); i++)
		{
			GAME_STATE s = GameStates.currentState;
			// The ball is only tapped when the controller is ready.
			if (s == GAME_STATE.INGAME && Match.currentState == INGAME_STATES.READY_TO_PLAY) Player.Tap(480, 300);
			else if ((s == GAME_STATE.START_BATSMAN_SELECT_SCREEN || s == GAME_STATE.BATSMAN_SELECT_SCREEN || s == GAME_STATE.INNINGS_END
				|| (s == GAME_STATE.BOWLER_SELECT_SCREEN && !Match.isPlayerBatting)) && Player.Click("BTN_CONTINUE_NORMAL")) { }
			else Player.Wait(0.25f);
		}
		// On failure, the message includes the screen text to show where play stopped.
		Assert.True(done(), "not reached on\n" + Screen);
	}

	[Fact]
	public void BattingOnlyMatchPlaysBallByBallToTheResultPaysTheWinAndAddsItsRunsToTheTotal()
	{
		PlayerPrefs.SetInt("Total_Runs", 90);
		StartQuickMatch(2);
		// The 50 bet is taken from the starting 4000, leaving 3950.
		Assert.Equal(3950, Manager.Total_Coins);
		PlayUntil(() => Match.NoOfBallsThrown == 2);
		Assert.Contains("OVERS : 0." + Match.goodBallCnt, Screen);
		Player_Details striker = BatsmanScript.SharedInstance.BatsmanObject, runner = BatsmanScript.SharedInstance.RunnerObject;
		// The match total is the striker's runs, plus the runner's runs, plus the extras.
		Assert.Equal(Match.CurrentMatchRuns, striker.BatsmanRuns + runner.BatsmanRuns + Match.TotalGameExtras);
		// Each ball adds one entry to both lists.
		Assert.Equal(Match.RunsSequenceList.Count, Match.BallsTypeList.Count);

		PlayUntil(() => GameStates.currentState == GAME_STATE.GAME_DECISION);
		Assert.Equal(22, Match.TargetRuns);
		Player.Wait(3);
		// The flag is set once the result screen has paid out.
		Assert.Equal(1, PlayerPrefs.GetInt("QCoinsAdded"));
		if (Match.isPlayerTeamWin)
		{
			Assert.Contains("YOU WON !", Screen);
			// The coin band follows the run rate: up to 5 gives 75, up to 10 gives 100, and above
			// 10 gives 125. For example, a rate of 8 gives 100.
			int band = Match.RunRate <= 5 ? 75 : Match.RunRate <= 10 ? 100 : 125;
			Assert.Equal(band, Manager.CurrentCoinsEarned);
			// The coins gained are the breakdown the screen shows: the bet twice and the runs times the bat.
			int gained = 100 + Match.CurrentMatchRuns * Manager.BatPowerMultiplier;
			// For example, 25 runs with a bat multiplier of 2 gain 100 + 50 = 150, for a total of
			// 4100.
			Assert.Contains("label \"" + gained + "\" 269,602", Screen);
			Assert.Equal(3950 + gained, Manager.Total_Coins);
			Assert.Contains("label \"" + Manager.Total_Coins + "\"", Screen);
		}
		else
			Assert.Equal(Match.isMatchDraw ? 4000 : 3950, Manager.Total_Coins);
		// The saved coin pref always matches the manager's total.
		Assert.Equal(Manager.Total_Coins, PlayerPrefs.GetInt("Initial_coin"));

		// The runs reach the player's total, which raises the level shown on the menu strip.
		int total = 90 + Match.CurrentMatchRuns;
		Assert.Equal(total, PlayerPrefs.GetInt("Total_Runs"));
		Click("BTN_OK_NORMAL");
		Player.Wait(1);
		Click("BTN_QUICK_MATCH_NORMAL");
		// The runs shown are 90 from the earlier pref plus this match's runs.
		Assert.Contains("label \"" + total + "\" 554,9", Screen);
		Assert.Contains("label \"2\" 931,9", Screen);
	}

	[Fact]
	public void TheResultScreenVideoPaysAndHidesEvenAfterAFreeCoinsVideoClosedBeforeItsEnd()
	{
		StartQuickMatch(2, () =>
		{
			// The store video is marked as skipped, so closing it early pays nothing. The flag is
			// cleared before the result-screen video runs later.
			RewardBasedVideoAd.Skipped = true;
			Click("BTN_STORE_NORMAL");
			Click("BTN_STORE_BUY_NORMAL#4");
			RewardBasedVideoAd.Skipped = false;
			Click("BTN_BACK_NORMAL");
		});
		// The skipped store video paid nothing, so only the bet has been taken.
		Assert.Equal(3950, Manager.Total_Coins);
		PlayUntil(() => GameStates.currentState == GAME_STATE.GAME_DECISION);
		Player.Wait(3);
		int coins = Manager.Total_Coins;
		Click("BTN_QUICKCHALLENGE_VIDEO_NORMAL");
		Player.Frame();
		// The result-screen video pays 100 and then removes its own button.
		Assert.Equal(coins + 100, Manager.Total_Coins);
		Assert.DoesNotContain("BTN_QUICKCHALLENGE_VIDEO_NORMAL", Screen);
	}

	/// <summary>The game is quit and started again on the prefs it saved.</summary>
	void Restart()
	{
		// Saved before the reset, because the reset reads the prefs back from the last save.
		PlayerPrefs.Save();
		Player.Reset();
		StartAtMainMenu();
	}

	[Fact]
	public void AMatchStartedIsOnDiskWhenTheGameIsKilled()
	{
		StartQuickMatch(2);
		Player.Reset();	// killed: the prefs are read again from the last save
		// Both flags must reach disk as soon as the match starts, without any explicit save.
		Assert.Equal(1, PlayerPrefs.GetInt("QisShowGameSaveDataPopup"));
		Assert.Equal(1, PlayerPrefs.GetInt("QisBattingOnlySET"));
	}

	[Fact]
	public void AMatchQuitOnItsResultScreenIsNotOfferedAgain()
	{
		StartQuickMatch(0);
		PlayUntil(() => GameStates.currentState == GAME_STATE.GAME_DECISION);
		int coins = Manager.Total_Coins;
		Restart();
		Click("BTN_QUICK_MATCH_NORMAL");
		// A match that reached its result screen offers no resume popup, and the team screen opens
		// instead.
		Assert.Equal(GAME_STATE.SELECT_TEAM, GameStates.currentState);
		// Restarting returns no coins.
		Assert.Equal(coins, Manager.Total_Coins);
	}

	[Fact]
	public void AMatchQuitOnItsInningsEndOrMidOverInTheSecondResumesWithItsSidesTargetAndBowler()
	{
		StartQuickMatch(1);
		PlayUntil(() => GameStates.currentState == GAME_STATE.INNINGS_END);
		Restart();
		Click("BTN_QUICK_MATCH_NORMAL");
		Click("BTN_YES_NORMAL");
		Player.Wait(4);
		Assert.Equal(GAME_STATE.INNINGS_END, GameStates.currentState);
		Click("BTN_CONTINUE_NORMAL");
		// The player waits for the first ball of the second innings to finish and for the
		// controller to be ready again.
		PlayUntil(() => Match.BallsTypeList.Count == 1 && Match.currentState == INGAME_STATES.READY_TO_PLAY);
		int target = Match.TargetRuns, runs = Match.CurrentMatchRuns;
		// Target, runs and bowler are captured here and compared after the second restart.
		string bowler = BowlerScript.SharedInstance.BowlerObject.Name;
		Restart();
		Click("BTN_QUICK_MATCH_NORMAL");
		Click("BTN_YES_NORMAL");
		Player.Wait(4);
		Assert.Equal(GAME_STATE.INGAME, GameStates.currentState);
		// The side that bats in the second innings comes back as the player's.
		Assert.True(Match.isPlayerBatting);
		Assert.Equal(target, Match.TargetRuns);
		Assert.Equal(runs, Match.CurrentMatchRuns);
		Assert.Equal(bowler, BowlerScript.SharedInstance.BowlerObject.Name);
	}

	[Fact]
	public void HitAndScoreGoesOnPastTenWicketsAndItsRunsAreBankedWhenLeft()
	{
		StartAtMainMenu();
		Click("BTN_FUN_N_EARN_NORMAL");
		Click("BTN_HITNSCORE_NORMAL");
		Player.Wait(1);
		// The step cap is raised because eleven wickets take far more balls than a three-over
		// match.
		PlayUntil(() => Match.WicketCount == 11 && Match.currentState == INGAME_STATES.READY_TO_PLAY, 40000);
		// No target is shown, because this mode has none.
		Assert.DoesNotContain("TARGET", Screen);
		int runs = Match.CurrentMatchRuns;
		Click("BTN_PAUSE_NORMAL");
		Click("BTN_PAUSE_MAIN_MENU_NORMAL");
		Click("BTN_YES_NORMAL");
		Player.Wait(1);
		Click("BTN_FUN_N_EARN_NORMAL");
		Click("BTN_HITNSCORE_NORMAL");
		Click("BTN_NO_NORMAL");
		// Choosing No at the resume prompt banks the left match's runs. The prefs were fresh, so
		// the total is just those runs.
		Assert.Equal(runs, Manager.Total_Runs);
		Player.Wait(1);
		Assert.Equal("FunGame", Application.loadedLevelName);
		// A new Hit & Score match starts from zero runs.
		Assert.Equal(0, Match.CurrentMatchRuns);
	}

	[Fact]
	public void BattingAndBowlingPlaysTwoInningsToTheTarget()
	{
		StartQuickMatch(1);
		// With one swipe, the player bowls first.
		Assert.False(Match.isPlayerBatting);
		PlayUntil(() => GameStates.currentState == GAME_STATE.BOWLER_SELECT_SCREEN && Match.NoOfOversDone == 1);
		Assert.Contains("CHOOSE BOWLER", Screen);
		PlayUntil(() => GameStates.currentState == GAME_STATE.INNINGS_END);
		int first = Match.CurrentMatchRuns;
		// The target is the first innings' runs plus one.
		Assert.Contains("TARGET : " + (first + 1), Screen);
		Click("BTN_CONTINUE_NORMAL");
		Player.Frame();
		Assert.Equal(GAME_STATE.START_BATSMAN_SELECT_SCREEN, GameStates.currentState);
		Assert.True(Match.isPlayerBatting);
		Assert.Equal(first + 1, Match.TargetRuns);
		Assert.Equal(0, Match.CurrentMatchRuns);
		PlayUntil(() => GameStates.currentState == GAME_STATE.GAME_DECISION);
		// The second innings ends by reaching the target, using up the 3 overs, or losing 10
		// wickets.
		Assert.True(Match.CurrentMatchRuns >= first + 1 || Match.NoOfOversDone == 3 || Match.WicketCount == 10);
	}

	[Fact]
	public void PauseShowsTheScoreCardsAndResumesTheBall()
	{
		StartQuickMatch(2);
		// The test waits until the first ball has settled with the HUD shown and no umpire
		// decision pending.
		PlayUntil(() => Match.NoOfBallsThrown == 1 && GameStates.currentState == GAME_STATE.INGAME && Match.isDisplayHud && Match.currentState != INGAME_STATES.UMPIRE_DECISION);
		int runs = Match.CurrentMatchRuns;
		Click("BTN_PAUSE_NORMAL");
		Assert.Equal(GAME_STATE.PAUSE_MENU, GameStates.currentState);
		Assert.Contains("PAUSED", Screen);
		Player.Wait(5);
		Click("BTN_PAUSE_SCOREBOARD_NORMAL");
		Assert.Contains("label \"" + BatsmanScript.SharedInstance.BatsmanObject.Name + "\"", Screen);
		// A drag moves either card as far as the finger, however long the game has run.
		Player.Wait(60);
		Player.Drag(480, 400, 480, 370);
		// After a 30-point drag, the list sits at the same place even after the 60-second wait.
		Assert.Contains("texture TEX_PLAYER_LIST 7,59,", Screen);
		Click("BTN_SCOREBOARD_BOWLING_NORMAL");
		Assert.Contains(BowlerScript.SharedInstance.BowlerObject.Name, Screen);
		Player.Drag(480, 400, 480, 370);
		Assert.Contains("texture TEX_PLAYER_LIST 7,59,", Screen);
		Click("BTN_BACK_NORMAL");
		Click("BTN_NORMAL_HITPLAY_CLOSE_SYMBOL");
		Assert.Equal(GAME_STATE.INGAME, GameStates.currentState);
		// Pausing and resuming does not change the score.
		Assert.Equal(runs, Match.CurrentMatchRuns);
		PlayUntil(() => Match.NoOfBallsThrown == 2);
	}

	[Fact]
	public void MatchLeftForTheMainMenuResumesFromItsScore()
	{
		StartQuickMatch(2);
		PlayUntil(() => Match.NoOfBallsThrown == 3 && GameStates.currentState == GAME_STATE.INGAME && Match.isDisplayHud && Match.currentState != INGAME_STATES.UMPIRE_DECISION);
		int runs = Match.CurrentMatchRuns, balls = Match.goodBallCnt, overs = Match.NoOfOversDone;
		Click("BTN_PAUSE_NORMAL");
		Click("BTN_PAUSE_MAIN_MENU_NORMAL");
		Assert.Contains("RETURN", Screen);
		Click("BTN_YES_NORMAL");
		Player.Wait(1);
		Assert.Equal(GAME_STATE.MAIN_MENU, GameStates.currentState);

		Click("BTN_QUICK_MATCH_NORMAL");
		Assert.Equal(GAME_STATE.GAMEDATASAVE_POPUP, GameStates.currentState);
		Click("BTN_YES_NORMAL");
		Player.Wait(1);
		Assert.Equal("InGame", Application.loadedLevelName);
		Assert.Equal(runs, Match.CurrentMatchRuns);
		// Progress is compared in balls: overs * 6 + balls. For example, 0 overs and 3 balls gives
		// 3.
		Assert.Equal(overs * 6 + balls, Match.NoOfOversDone * 6 + Match.goodBallCnt);
		PlayUntil(() => Match.isDisplayHud && GameStates.currentState == GAME_STATE.INGAME);
		Assert.Contains("RUNS : " + runs + "/", Screen);
	}

	[Fact]
	public void HitAndScoreBatsOnlyWithItsOwnPause()
	{
		StartAtMainMenu();
		Click("BTN_FUN_N_EARN_NORMAL");
		Click("BTN_HITNSCORE_NORMAL");
		Player.Wait(1);
		Assert.Equal("FunGame", Application.loadedLevelName);
		Assert.True(Manager.isFunMode && Match.isPlayerBatting);
		PlayUntil(() => Match.NoOfOversDone == 1 && Match.isDisplayHud);
		// Completing an over in this mode does not open the bowler screen.
		Assert.NotEqual(GAME_STATE.BOWLER_SELECT_SCREEN, GameStates.currentState);
		PlayUntil(() => GameStates.currentState == GAME_STATE.INGAME && Match.isDisplayHud && Match.currentState != INGAME_STATES.UMPIRE_DECISION);
		Click("BTN_PAUSE_NORMAL");
		Click("BTN_PAUSE_RESUME_NORMAL");
		Assert.Equal(GAME_STATE.INGAME, GameStates.currentState);
	}

	[Fact]
	public void OverClosesOnTheSixthLegalBallNotOnExtrasAndCountsMaidensAndTheOverLimit()
	{
		StartQuickMatch(2);
		PlayUntil(() => Match.currentState == INGAME_STATES.READY_TO_PLAY);
		Player_Details bowler = BowlerScript.SharedInstance.BowlerObject;
		Match.BallsTypeList.Clear();
		// There are seven entries, two of them extras (a wide and a no-ball), so only 5 legal
		// balls count and the over stays open.
		Match.BallsTypeList.AddRange(new[] { BALL_TYPE.GOOD_BALL, BALL_TYPE.WIDE_BALL, BALL_TYPE.GOOD_BALL, BALL_TYPE.NO_BALL, BALL_TYPE.GOOD_BALL, BALL_TYPE.GOOD_BALL, BALL_TYPE.GOOD_BALL });
		// The runs at the start of the over are set to the current score, so no runs have been
		// made in this over.
		Match.RunsAtStartOfOver = Match.CurrentMatchRuns;
		Match.setOverDetails();
		Assert.Equal(0, Match.NoOfOversDone);
		Assert.Equal(5, Match.goodBallCnt);
		Assert.Equal(2, Match.OverExtras);

		int striker = Manager.BatsManIndex;
		// The sixth legal ball closes the over and clears the list.
		Match.BallsTypeList.Add(BALL_TYPE.GOOD_BALL);
		Match.setOverDetails();
		Assert.Equal(1, Match.NoOfOversDone);
		Assert.Empty(Match.BallsTypeList);
		Assert.Equal(1, bowler.Maidens);
		Assert.Equal(1, bowler.OverCount);
		Assert.False(bowler.isBowlerAvailable);	// OverLimit is 1 for 3 overs
		// The strike changes at the end of the over.
		Assert.NotEqual(striker, Manager.BatsManIndex);
		Assert.Equal(GAME_STATE.BOWLER_SELECT_SCREEN, GameStates.currentState);
		Player.Wait(5);
		// After the bowler screen, a different bowler is in place.
		Assert.NotEqual(bowler, BowlerScript.SharedInstance.BowlerObject);
		// An over that reaches the target ends the match without a bowler screen.
		Match.TargetRuns = Match.CurrentMatchRuns;
		Match.BallsTypeList.AddRange(new[] { BALL_TYPE.GOOD_BALL, BALL_TYPE.GOOD_BALL, BALL_TYPE.GOOD_BALL, BALL_TYPE.GOOD_BALL, BALL_TYPE.GOOD_BALL, BALL_TYPE.GOOD_BALL });
		Match.setOverDetails();
		Assert.Equal(GAME_STATE.GAME_DECISION, GameStates.currentState);
		// The test checks that the match reached the decision directly, not by way of the bowler
		// screen.
		Assert.NotEqual(GAME_STATE.BOWLER_SELECT_SCREEN, GameStates.previousState);
		// The team lists call their medium pacers "Medium": they bowl too.
		Assert.Contains(Manager.OpponentTeam, p => p.BowlerBowlingTypeLabel == "Medium" && p.BowlerBowlingType == BOWLER_TYPE.MEDIUM_FAST_BOWLER);
	}

	[Fact]
	public void OddRunsCrossTheBatsmenAndAWicketCallsTheNextBatsman()
	{
		StartQuickMatch(2);
		// Reseeded so the balls give both an odd run and a wicket within the loop's limit.
		UnityEngine.Random.InitState(5);
		int sawOdd = 0, sawOut = 0;
		// Plays at most 60 balls, stopping early once both events have been seen or the match has
		// ended.
		for (int ball = 0; ball < 60 && (sawOdd == 0 || sawOut == 0) && GameStates.currentState != GAME_STATE.GAME_DECISION; ball++)
		{
			PlayUntil(() => Match.currentState == INGAME_STATES.READY_TO_PLAY && GameStates.currentState == GAME_STATE.INGAME);
			Player_Details striker = BatsmanScript.SharedInstance.BatsmanObject;
			int wickets = Match.WicketCount;
			Player.Tap(480, 300);
			// The over's last ball goes straight to the bowler screen.
			PlayUntil(() => Match.currentState == INGAME_STATES.UMPIRE_DECISION || Match.NoOfBallsThrown == 0 || GameStates.currentState == GAME_STATE.GAME_DECISION);
			string shown = Screen;
			// On an over's last ball, the strike also changes at the over end, so the runner check
			// is skipped.
			bool overEnd = Match.goodBallCnt == 0 && Match.NoOfBallsThrown == 0;
			if ((shown.Contains("label \"1 RUN\"") || shown.Contains("label \"3 RUNS\"")) && !overEnd)
			{
				sawOdd++;
				// After an odd run, the former striker is now the runner.
				Assert.Same(striker, BatsmanScript.SharedInstance.RunnerObject);
			}
			if (shown.Contains("label \"OUT\""))
			{
				sawOut++;
				Assert.Equal(wickets + 1, Match.WicketCount);
				Assert.True(striker.isOut);
				Player.Wait(2.5f);
				Assert.Equal(GAME_STATE.BATSMAN_SELECT_SCREEN, GameStates.currentState);
				Click("BTN_CONTINUE_NORMAL");
				// After Continue, the new striker is not out.
				Assert.False(BatsmanScript.SharedInstance.BatsmanObject.isOut);
			}
		}
		Assert.True(sawOdd > 0 && sawOut > 0);
	}

	[Fact]
	public void DecisionIsWinLossOrDrawOneRunShortAndCoinsFollowTheRunRateBand()
	{
		StartQuickMatch(2);
		PlayUntil(() => Match.currentState == INGAME_STATES.READY_TO_PLAY);
		// All 3 overs are done with a target of 30.
		Match.TargetRuns = 30; Match.NoOfOversDone = 3; Match.goodBallCnt = 0;

		Match.CurrentMatchRuns = 29; Match.RunRate = 9.6f;
		Match.CheckGameDecision();
		// One run short of the target is a draw, not a loss.
		Assert.True(Match.isMatchDraw && !Manager.isPlayerTeamWin);
		Assert.Equal(4000, Manager.Total_Coins);	// the bet comes back

		foreach (var band in new[] { new[] { 4, 75 }, new[] { 8, 100 }, new[] { 11, 125 } })
		{
			// These flags are cleared so each pass makes a fresh decision.
			Match.MatchEnd = false; Match.isPlayerTeamWin = false; Match.CurrentCoinsEarned = 0;
			// With 31 runs the target is passed, and the rates 4, 8 and 11 fall in the 75, 100 and
			// 125 bands.
			Match.CurrentMatchRuns = 31; Match.RunRate = band[0];
			Match.CheckGameDecision();
			Assert.True(Manager.isPlayerTeamWin);
			Assert.Equal(band[1], Manager.CurrentCoinsEarned);
		}

		Match.MatchEnd = false; Match.isPlayerTeamWin = false;
		// All out for 20 after 2 overs, short of the target of 30.
		Match.CurrentMatchRuns = 20; Match.WicketCount = 10; Match.NoOfOversDone = 2;
		int coins = Manager.Total_Coins;
		Match.CheckGameStatus();
		Assert.Equal(GAME_STATE.GAME_DECISION, GameStates.currentState);
		Assert.False(Manager.isPlayerTeamWin || Manager.isMatchDraw);
		// A loss pays nothing.
		Assert.Equal(coins, Manager.Total_Coins);
		Player.Frame();
		Assert.Contains("YOU LOST", Screen);
	}

	[Fact]
	public void FirstInningsEndsOnItsOversWithoutATarget()
	{
		StartQuickMatch(1);
		PlayUntil(() => Match.currentState == INGAME_STATES.READY_TO_PLAY);
		Match.CurrentMatchRuns = 500;
		Match.CheckGameStatus();
		// With no target in the first innings, even 500 runs do not end it.
		Assert.NotEqual(GAME_STATE.INNINGS_END, GameStates.currentState);
		Match.NoOfOversDone = 3; Match.CurrentMatchRuns = 17;
		Match.CheckGameStatus();
		Assert.Equal(GAME_STATE.INNINGS_END, GameStates.currentState);
		Match.SetInningEndVariables();
		// The target is the first innings' runs plus one: 17 + 1 = 18.
		Assert.Equal(18, Match.TargetRuns);
		Assert.True(Match.isPlayerBatting);
		// The side change is saved to prefs, and the overs are reset for the second innings.
		Assert.Equal(1, PlayerPrefs.GetInt("QisPlayerBatting"));
		Assert.Equal(0, Match.NoOfOversDone);
	}
}
