/*
 * Tests the Premier League 2017 event screen by writing its schedule and result files into a
 * temporary web root before the game reads them. Each test writes the schedule first and then
 * opens the event from the main menu. Rows give team names, start and end as hours from now, and
 * the winner. Result files written later are picked up by the game's own polling, by a restart, or
 * by a direct call. Tests read the event state through the manager singleton and the rendered
 * screen text, and several also set its attempts and rewards directly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using JetFuel.GooglePlayGameServices;
using UnityEngine;
using Xunit;

/// <summary>The Premier League 2017 event, on schedule files written here with dates around now.</summary>
public class IPLTests : Game
{
	/// <summary>
	/// A fresh directory for each test instance, so schedules and results written by one test never
	/// reach another.
	/// </summary>
	readonly string root = Path.Combine(Path.GetTempPath(), "cricket-tests", "www-" + Guid.NewGuid());
	string Prod { get { return Path.Combine(root, "downloads.example", "match_info", "prod"); } }

	/// <summary>
	/// Base constructors run first, so the base class has already cleared WWW_ROOT; setting it here
	/// points the game at this test's root.
	/// </summary>
	public IPLTests()
	{
		Directory.CreateDirectory(Prod);
		Environment.SetEnvironmentVariable("WWW_ROOT", root);
	}

	/// <summary>
	/// A property, not a cached field, so after Player.Reset it returns whichever manager instance
	/// exists at that moment.
	/// </summary>
	static IPLEventManager M { get { return IPLEventManager.Instance; } }

	// Upcoming, running, just ended, settled yesterday, and one with a team still to be decided.
	static readonly object[][] Usual = {
		new object[] { "MI", "RPS", 1.0, 4.0, "TBD" }, new object[] { "GL", "KKR", -0.5, 2.0, "TBD" },
		new object[] { "DD", "SH", -3.5, -0.2, "TBD" }, new object[] { "RCB", "KXIP", -24.0, -20.0, "Team A" },
		new object[] { "MI", "TBD", 30.0, 33.0, "TBD" } };

	/// <summary>
	/// Objective 0 carries the match details, and objectives 1 to 4 carry per-team targets:
	/// objective k gets k + plus for team A and k + plus + 1 for team B. With plus 10, objective 1
	/// is 11 and 12, and objective 2 is 12 and 13.
	/// </summary>
	static Dictionary<string, object> Targets(Dictionary<string, object> o0, int plus)
	{
		var m = new Dictionary<string, object> { { "objective0", o0 } };
		for (int k = 1; k <= 4; k++) m["objective" + k] = new Dictionary<string, object> { { "Target Team A", k + plus }, { "Target Team B", k + plus + 1 } };
		return m;
	}

	// The league's clock (IST) as the schedule writes it.
	static string[] At(double hours)
	{
		// The offset is applied before the hours are added, so the date written is the one in that
		// zone. For example, 23:00 UTC becomes 04:30 on the next day.
		DateTimeOffset t = DateTimeOffset.UtcNow.ToOffset(new TimeSpan(5, 30, 0)).AddHours(hours);
		// The schedule uses its own separators: the date is written as dd##MM##yyyy and the time
		// as HH*mm*ss.
		return new[] { t.ToString("dd##MM##yyyy"), t.ToString("HH*mm*ss") };
	}

	void Schedule(params object[][] rows)
	{
		var all = new Dictionary<string, object>();
		for (int i = 0; i < rows.Length; i++)
		{
			// Columns 2 and 3 must be boxed doubles, because the cast would throw on an int.
			string[] s = At((double)rows[i][2]), e = At((double)rows[i][3]);
			// Row i becomes entry "Match"+i with match number i, so rows map to 0-based match
			// indexes.
			all["Match" + i] = Targets(new Dictionary<string, object> { { "Match", i }, { "Team A", rows[i][0] }, { "Team B", rows[i][1] },
				{ "Start Date", s[0] }, { "Start Time", s[1] }, { "End Date", e[0] }, { "End Time", e[1] }, { "Team Won", rows[i][4] } }, 0);
		}
		File.WriteAllText(Path.Combine(Prod, "matches.json"), JsonSerializer.Serialize(all));
	}

	void Result(int n, string won, int plus = 10)
	{
		// The team names are read back from the manager, so the schedule must already be loaded
		// before this is called.
		var o0 = new Dictionary<string, object> { { "Match", n }, { "Team A", M.getIPLTeamAName(n) }, { "Team B", M.getIPLTeamBName(n) }, { "Team Won", won } };
		File.WriteAllText(Path.Combine(Prod, "match" + n + ".json"), JsonSerializer.Serialize(new Dictionary<string, object> { { "MatchUpdate", Targets(o0, plus) } }));
	}

	void Open()
	{
		StartAtMainMenu();
		Click("BTN_IPL_NORMAL");
		Player.Wait(1);
		Assert.Equal(GAME_STATE.IPL2017_MATCH_SELECTION, GameStates.currentState);
	}

	// Pages to match n with the arrows (the event opens on the day's match).
	void GoTo(int n)
	{
		while (Screen.Contains("uibutton Left")) Click("Left");
		// The page is first rewound to match 0 by pressing Left until that button disappears, then
		// advanced n times. The label is 1-based, so n = 3 shows MATCH #4.
		for (int i = 0; i < n; i++) Click("Right");
		Assert.Contains("text MatchNumber \"MATCH #" + (n + 1) + "\"", Screen);
	}

	void Restart()
	{
		// Saved first because a reset reads the prefs again from the last save, so unsaved picks
		// would be lost.
		PlayerPrefs.Save();
		Player.Reset();
		Open();
	}

	[Fact]
	public void WithNoScheduleTheOfflinePopupShowsAndYesRetries()
	{
		StartAtMainMenu();
		Click("BTN_IPL_NORMAL");
		Player.Wait(1);
		// There is no matches.json yet, so the event stays on loading and shows the offline popup.
		Assert.Equal(GAME_STATE.IPL2017_LOADING, GameStates.currentState);
		Assert.Contains("You appear to be offline", Screen);
		Assert.False(M.scheduledataRecieved);
		// An error page in place of the schedule is no schedule either.
		File.WriteAllText(Path.Combine(Prod, "matches.json"), "<html>502 Bad Gateway</html>");
		Click("BTN_YES_NORMAL");
		Player.Wait(1);
		Assert.Contains("You appear to be offline", Screen);
		Assert.False(M.scheduledataRecieved);

		// The Yes button retries the download, and this time a valid schedule is on disk.
		Schedule(Usual);
		Click("BTN_YES_NORMAL");
		Player.Wait(1);
		Assert.Equal(GAME_STATE.IPL2017_MATCH_SELECTION, GameStates.currentState);
		// All five rows of the usual schedule are loaded.
		Assert.Equal(5, M.getNoOfIPLMatches());
	}

	[Fact]
	public void TheEventScreenIsBuiltFromItsPrefabsAndRendersThroughItsCamera()
	{
		Schedule(Usual);
		Open();
		Canvas canvas = GameObject.Find("IPL2017TeamSelection (2)(Clone)").GetComponent<Canvas>();
		// The event canvas must render through the camera instantiated with the event, not through
		// any other camera.
		Assert.Same(GameObject.Find("IPL2017UICamera(Clone)").GetComponent<Camera>(), canvas.worldCamera);
		foreach (string part in new[] { "text TotalStars \"0\"", "uibutton ContestRule", "uibutton Leaderboard", "uibutton Sixes", "text Discription", "uibutton Play", "uibutton TutorialNext" })
			Assert.Contains(part, Screen);
		Assert.NotNull(Resources.Load<GameObject>("Prefabs/IPL2017/IPL2017SecondaryObjectiveResultScreen").GetComponent<UISecondaryObjectiveResultScreen>());
	}

	[Fact]
	public void MatchesPageWithArrowsAndShowTimersTabsAndTheChosenTeamsTargets()
	{
		Schedule(Usual);
		Open();
		GoTo(0);
		Assert.DoesNotContain("uibutton Left", Screen);
		Assert.Contains("text Discription \"PREDICT & PICK YOUR TEAM\"", Screen);
		// Match 0 starts one hour after the schedule is written, so the countdown reads 00:59:xx.
		// The 0[0-1] pattern also accepts a reading of 01:00:00.
		Assert.Matches("text TimeRemaining \"0[0-1]:[0-5][0-9]:[0-5][0-9]\"", Screen);
		Click("Right");
		Assert.Contains("text TimeRemaining \"IPL Match Started\"", Screen);
		Click("Right");
		Assert.Contains("text TimeRemaining \"IPL Match End\"", Screen);
		Assert.Contains("text Discription \"PICK YOUR TEAM\"", Screen);
		Click("Right");
		Assert.Contains("text TimeRemaining \"Post Match\"", Screen);
		// Match 3's Team Won is "Team A", which is RCB in that row.
		Assert.Contains("text Result \"Result: RCB won the match\"", Screen);
		Click("Right");
		Assert.DoesNotContain("uibutton Right", Screen);
		Assert.Contains("text MatchNumber \"MATCH #5\"", Screen);

		Click("Left");
		Click("TeamB");
		Click("Fours");
		// In the usual schedule, plus is 0, so team B's objective 2 target is 2 + 1 = 3. The fours
		// tab shows that target.
		Assert.Contains("text Objective \"HIT 3 4S IN 6 BALLS\"", Screen);
		Click("LastOver");
		// Objective 4 for team B gives 4 + 1 = 5 on the last-over tab.
		Assert.Contains("text Objective \"SCORE 5 RUNS IN LAST OVER\"", Screen);
		Click("MatchTab");
		Click("TeamA");
		Assert.Contains("text Selected \"PICKED\"", Screen);
		Click("BestOver");
		// Objective 3 for team A gives 3 on the best-over tab.
		Assert.Contains("text Objective \"SCORE 3 RUN IN 6 BALLS\"", Screen);
		Click("Info");
		Assert.DoesNotContain("text Objective", Screen);
	}

	[Fact]
	public void PicksAndTutorialPageAreKeptAcrossStartsTbdCannotBePickedAndTheBarsButtonsWork()
	{
		Schedule(Usual);
		Open();
		GoTo(4);
		Click("TeamB");
		Assert.DoesNotContain("PICKED", Screen);
		// Team B of match 4 is TBD, so the click stores no pick and the pref keeps its default of
		// -1.
		Assert.Equal(-1, PlayerPrefs.GetInt("TeamSelected4", -1));
		Click("Left");
		Click("TeamB");
		Click("TutorialNext");
		Assert.Contains("uibutton TutorialDone", Screen);

		Restart();
		Assert.Contains("uibutton TutorialDone", Screen);
		GoTo(3);
		Assert.Contains("text Selected \"PICKED\"", Screen);
		// The stored pick for team B is 1.
		Assert.Equal(1, PlayerPrefs.GetInt("TeamSelected3"));
		Click("TutorialDone");
		Assert.DoesNotContain("Tutorial", Screen);

		Click("ContestRule");
		Assert.Contains("uibutton Close", Screen);
		Assert.DoesNotContain("MatchNumber", Screen);
		Click("Close");
		Assert.Contains("text MatchNumber", Screen);
		Assert.DoesNotContain("uibutton Close", Screen);

		int calls = GameSocialAdapter.Instance.Calls.Count;
		Click("Leaderboard");
		// The expected call depends on the adapter's sign-in state: the leaderboard is shown when
		// signed in, and a sign-in is asked for otherwise.
		Assert.Equal(GameSocialAdapter.Instance.Authenicated ? "ShowLeaderboardUI(YOUR_LEADERBOARD_ID)" : "LoginGPGS(True, False)", GameSocialAdapter.Instance.Calls.Last());
		// Exactly one call is added per click.
		Assert.Equal(calls + 1, GameSocialAdapter.Instance.Calls.Count);

		Click("Back");
		Player.Frame();
		Assert.Equal(GAME_STATE.MAIN_MENU, GameStates.currentState);
		Assert.Null(GameObject.Find("IPL2017TeamSelection (2)(Clone)"));
	}

	[Fact]
	public void PlayingTheThreeOverMatchStartsItWithThePickedTeams()
	{
		Schedule(Usual);
		Open();
		GoTo(1);
		Click("Play");
		// With no team picked, Play does not start the match and the attempt count stays at 0.
		Assert.Equal("PLAY", GameObject.Find("IPL2017TeamSelection (2)(Clone)/Matches/Match/Objectives/Play/Label").GetComponent<UnityEngine.UI.Text>().text);
		Assert.Equal(0, M.getAttempts(1, 0, 0));
		Click("TeamB");
		Click("Play");
		Player.Frame();
		Assert.Equal("InGame", Application.loadedLevelName);
		Assert.Equal(IPLEventManager.Objective.ThreeOversMatch, M.CurrentPlayingObjective);
		Assert.Equal(1, M.getAttempts(1, 0, 0));
		// Match 1 is GL against KKR, and team B was picked, so the player is KKR and the opponent
		// is GL.
		Assert.Equal(GameManager.SharedInstance.TEAMS.IndexOf("KKR"), PlayerPrefs.GetInt("IPL2017playerTeamIndex"));
		Assert.Equal(GameManager.SharedInstance.TEAMS.IndexOf("GL"), PlayerPrefs.GetInt("IPL2017opponentTeamIndex"));
	}

	[Fact]
	public void AOneOverObjectiveIsPlayedScoredShownAndOkReturnsToTheEvent()
	{
		Schedule(Usual);
		Open();
		// The bonus objectives open when the result is in: the next start asks for it.
		Result(3, "Team A", 0);
		Restart();
		GoTo(3);
		Click("TeamA");
		Click("Sixes");
		Assert.DoesNotContain("LOCKED", Screen);
		Click("Play");
		Player.Wait(3);
		Assert.Equal("InGame", Application.loadedLevelName);
		Assert.Equal(1, M.getAttempts(3, 0, 1));
		Click("BTN_CONTINUE_NORMAL");
		// Each round waits, taps, waits again and presses Continue if it is shown, for at most 20
		// rounds until the result screen appears.
		for (int i = 0; i < 20 && GameStates.currentState != GAME_STATE.IPL2017_OBJECTIVE_RESULTSCREEN; i++)
		{
			Player.Wait(10);
			Player.Tap(480, 400);
			Player.Wait(12);
			Player.Click("BTN_CONTINUE_NORMAL");
		}
		Assert.Equal(GAME_STATE.IPL2017_OBJECTIVE_RESULTSCREEN, GameStates.currentState);
		Assert.Contains("text Result1 \"WELL PLAYED\"", Screen);
		// All three star lines must read STAR.
		Assert.Equal(3, Screen.Split('\n').Count(l => l == "text Star1 \"STAR\"" || l == "text Star2 \"STAR\"" || l == "text Star3 \"STAR\""));

		Click("BTN_OK_NORMAL");
		Click("BTN_YES_NORMAL");
		Player.Wait(3);
		Assert.Equal(GAME_STATE.IPL2017_MATCH_SELECTION, GameStates.currentState);
		// After the valid hours: three stars for one attempt, no bonus.
		Assert.Equal(1, M.getAchievedStatus(3, 0, 1));
		Assert.Equal(3, M.getStars(3, 0, 1));
		Assert.Contains("text TotalStars \"3\"", Screen);
	}

	[Fact]
	public void TheLockedScreenKeepsABonusObjectiveOfALiveMatchFromBeingPlayed()
	{
		Schedule(Usual);
		Open();
		GoTo(1);
		Click("TeamA");
		Click("Sixes");
		Assert.Contains("text Locked \"LOCKED\"", Screen);
		Click("Play");
		Player.Wait(3);
		// The locked objective does not start, so the state stays on match selection and no
		// attempt is counted.
		Assert.Equal(GAME_STATE.IPL2017_MATCH_SELECTION, GameStates.currentState);
		Assert.Equal(0, M.getAttempts(1, 0, 1));
	}

	[Fact]
	public void AResultDroppedOnTheServerSettlesTheStarsWithThePredictionBonus()
	{
		Schedule(Usual);
		Open();
		// The three-over match won during the valid hours with team A picked.
		M.CurrentlySelectedTeam = 0;
		M.updateAttempts(2, 0, 0, 1);
		M.updateRewards(2, 0, 0, 1);
		// The three-over match was won on the first attempt, which gives 4 stars before the result
		// arrives.
		Assert.Equal(3 * 1 + 1 * 1, M.getStars(2, 0, 0));
		Assert.False(M.isSecondaryObjectiveLocked(2));
		GoTo(2);
		Click("TeamA");
		Click("Fours");
		Assert.Contains("text Locked \"LOCKED\"", Screen);

		Result(2, "Team A");
		// The result is polled about every ten seconds, so an 11-second wait covers one poll.
		Player.Wait(11);
		// The lock lifts on the fours tab: its goal is the fours target.
		Assert.DoesNotContain("LOCKED", Screen);
		// The targets are read from the result with plus 10: objective 2 for team A is 2 + 10 =
		// 12.
		Assert.Contains("text Objective \"HIT 12 4S IN 6 BALLS\"", Screen);
		Assert.Equal(3 * 2 + 1 * 2, M.getStars(2, 0, 0));
		Assert.Equal(2, M.getIPLBonus(2, 1, 3));
		Assert.True(M.isSecondaryObjectiveLocked(2));
		// Objective 1 for team A is now 1 + 10 = 11, replacing the schedule's value of 1.
		Assert.Equal(11, M.getIPLMatchSixesTarget(2, 0));
		Assert.Equal(8, M.IPLEventsTotalStars);
		// The new total of 8 is also submitted to the leaderboard.
		Assert.Equal("SubmitLeaderboardScore(LEADERBOARD_ID_PLACEHOLDER, 8)", GameSocialAdapter.Instance.Calls.Last());
		GoTo(2);
		// Team A of match 2 is DD.
		Assert.Contains("text Result \"Result: DD won the match\"", Screen);
		Assert.Contains("text MatchStars \"x8\"", Screen);
		Click("Sixes");
		Assert.DoesNotContain("LOCKED", Screen);
		// The schedule puts match 2's end 0.2 hours, or 12 minutes, before it was written. The
		// pattern allows any minute from 40 to 49.
		Assert.Matches("text TimeRemaining \"14:4[0-9]:[0-5][0-9]\"", Screen);
	}

	[Fact]
	public void ATieStaysOpenAndIsAskedForAgainEveryTenSeconds()
	{
		Schedule(Usual);
		Open();
		Result(2, "Tie");
		Player.Wait(11);
		// A tie is shown as a result but leaves the bonus objectives unlocked, and the targets
		// stay those of the schedule: objective 1 for team A is still 1.
		Assert.Equal("Result: It's a Tie", M.getMatchResult(2));
		Assert.False(M.isSecondaryObjectiveLocked(2));
		Assert.Equal(1, M.getIPLMatchSixesTarget(2, 0));

		Result(2, "Team B");
		Player.Wait(11);
		// A later poll replaces the tie: team B of match 2 is SH.
		Assert.Equal("Result: SH won the match", M.getMatchResult(2));
		Assert.True(M.isSecondaryObjectiveLocked(2));
	}

	[Fact]
	public void StarsAndPointsFollowTheAttempts()
	{
		Schedule(Usual);
		Open();
		M.updateRewards(3, 1, 0, 0);
		// An update with 0 attempts gives 0 stars.
		Assert.Equal(0, M.getStars(3, 0, 1));
		int[] expected = { 3, 2, 1, 1 };
		for (int attempts = 1; attempts <= 4; attempts++)
		{
			M.updateRewards(3, 1, attempts - 1, attempts);
			// Stars fall with attempts: 3, 2, 1, and then 1 for four attempts or more.
			Assert.Equal(expected[attempts - 1], M.getIPLDisplayStars(3, 1, attempts - 1));
		}
		M.updatePoints(3, 0, 0, 3);
		Assert.Equal(700, M.getPoints(3, 0, 0));
		int[] bases = { 800, 700, 600, 500 };
		for (int objNo = 0; objNo < 4; objNo++)
		{
			M.updatePoints(3, objNo, 1, 2);
			// With this call, each objective gets 8/10 of its base. For objective 1, that is 700 *
			// 8 / 10 = 560.
			Assert.Equal(bases[objNo] * 8 / 10, M.getPoints(3, objNo, 1));
		}
		M.updatePoints(3, 0, 0, 11);
		// With 11 attempts, the points go below zero.
		Assert.Equal(-100, M.getPoints(3, 0, 0));
	}

	[Fact]
	public void TheBonusFactorFollowsTheMatchType()
	{
		var rows = new object[59][];
		// Fifty-nine future matches, one each hour starting 48 hours ahead, so the match indexes
		// reach 58.
		for (int i = 0; i < 59; i++) rows[i] = new object[] { "MI", "DD", 48.0 + i, 51.0 + i, "TBD" };
		Schedule(rows);
		Open();
		Assert.Equal(2, M.getBonusFactor(54));
		Assert.Equal(3, M.getBonusFactor(55));
		Assert.Equal(3, M.getBonusFactor(57));
		Assert.Equal(5, M.getBonusFactor(58));
	}

	[Fact]
	public void APredictionLostOrWonOutsideTheValidHoursKeepsTheStandingBonuses()
	{
		Schedule(Usual);
		Open();
		// Lost: team B picked, team A wins.
		M.CurrentlySelectedTeam = 1;
		M.updateAttempts(2, 0, 0, 2);
		M.updateRewards(2, 0, 0, 2);
		Result(2, "Team A");
		// Won, but played while the match ran (before the valid hours).
		M.CurrentlySelectedTeam = 0;
		M.updateAttempts(1, 0, 0, 1);
		M.updateRewards(1, 0, 0, 1);
		Assert.Equal(3, M.getStars(1, 0, 0));
		Player.Wait(11);
		// The lost prediction gets 3 stars: 2 for the second attempt and 1 for the standing bonus.
		Assert.Equal(2 * 1 + 1 * 1, M.getStars(2, 0, 0));
		Assert.Equal(0, M.getIPLBonus(2, 1, 0));
		Assert.Equal(1, M.getIPLBonus(2, 0, 0));
		Result(1, "Team A");
		// The parser is fed the file text directly instead of waiting for a poll.
		M.setdataAfterUpdatedResultsRecieved(File.ReadAllText(Path.Combine(Prod, "match1.json")));
		Assert.Equal(3, M.getStars(1, 0, 0));
		// Match 1 was won while it was still running, so its stars and bonus stay at 3 and 1.
		Assert.Equal(1, M.getIPLBonus(1, 0, 0));
	}

	[Fact]
	public void StatesMoveWithTheClockAndTheBonusObjectivesStayLockedUntilAResult()
	{
		// Match 0 starts 5 seconds and ends 20 seconds after the schedule is written. Match 1
		// ended 16 hours earlier.
		Schedule(new object[] { "MI", "RPS", 5 / 3600.0, 20 / 3600.0, "Team A" }, new object[] { "GL", "KKR", -24.0, -16.0, "TBD" });
		Open();
		Assert.Equal(IPLEventStates.AFTER_OBJECTIVE_VALID_HOURS, M.getObjectiveState(1, 0, 0));
		Assert.Equal(IPLEventStates.PRE_MATCH, M.getObjectiveState(0, 0, 0));
		Assert.False(M.isSecondaryObjectiveLocked(0));
		Assert.Equal("Post Match", M.showObjectiveTimer(1, 0, 1));
		// Six seconds pass match 0's start.
		Player.Wait(6);
		Assert.Equal(IPLEventStates.MATCH_START, M.getObjectiveState(0, 0, 0));
		Assert.Equal("IPL Match Started", M.showObjectiveTimer(0, 0, 0));
		Assert.Equal("Locked", M.showObjectiveTimer(0, 0, 1));
		// With 21 seconds gone in total, match 0 is past its end.
		Player.Wait(15);
		Assert.Equal(IPLEventStates.MATCH_END, M.getObjectiveState(0, 0, 0));
		Assert.False(M.isSecondaryObjectiveLocked(1));
	}

	[Fact]
	public void TheTotalIsRebuiltFromEveryObjectiveAndKeptAcrossStarts()
	{
		Schedule(Usual);
		Open();
		M.updateRewards(3, 0, 0, 1);
		M.updateRewards(3, 1, 2, 2);
		M.updateTotalStars();
		// Called twice, the total does not double, so it is rebuilt rather than added to.
		M.updateTotalStars();
		Assert.Equal(5, M.IPLEventsTotalStars);
		Restart();
		// The total and the per-objective stars come back from the saved prefs after the restart.
		Assert.Equal(5, M.IPLEventsTotalStars);
		Assert.Equal(3, M.getStars(3, 0, 0));
		Assert.Equal(2, M.getStars(3, 2, 1));
		M.updateTotalStars();
		Assert.Equal(5, M.IPLEventsTotalStars);
		Assert.Contains("text TotalStars \"5\"", Screen);
	}
}
