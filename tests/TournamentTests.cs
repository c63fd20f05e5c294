using UnityEngine;
using Xunit;

public class TournamentTests : Game
{
	static GameManager Gm { get { return GameManager.SharedInstance; } }

	static int Pref(string key) { return PlayerPrefs.GetInt(key); }

	// Main menu to the group table, with the team that many right-arrow taps after DD.
	void StartTournament(int team)
	{
		StartAtMainMenu();
		Click("BTN_TOURNAMENT_NORMAL");
		Assert.Equal(GAME_STATE.SELECT_TEAM_TOUR, GameStates.currentState);
		for (int i = 0; i < team; i++) Click("BTN_BLACK_RIGHTARROW_NORMAL");
		Click("BTN_CONTINUE_NORMAL");
		Assert.Equal(GAME_STATE.GROUP_POINTS_TABLE, GameStates.currentState);
	}

	// A tournament saved at that round, continued from the main menu with the same team.
	void Resume(int team, int round, int wins)
	{
		PlayerPrefs.SetInt("FirstTime", 1);
		PlayerPrefs.SetInt("checkForLeaderBoard", 1);
		PlayerPrefs.SetInt("Initial_coin", 4000);
		PlayerPrefs.SetInt("ShowTournamentTeamSelectScreen", 1);
		PlayerPrefs.SetInt("TournamentplayerTeamIndex", team);
		PlayerPrefs.SetInt("playerTournamentRoundIndex", round);
		PlayerPrefs.SetInt("playerTournamentWinCount", wins);
		PlayerPrefs.SetInt("SemiFinalTeamIndex", -1);
		PlayerPrefs.SetInt("FinalTeamIndex", -1);
		StartAtMainMenu();
		Click("BTN_TOURNAMENT_NORMAL");
		Assert.Contains("Do You Want To Continue With Same TEAM ?", Screen);
		Click("BTN_YES_NORMAL");
	}

	// From the group table or the match screen over the ground screen into the match.
	void ToMatch()
	{
		if (GameStates.currentState == GAME_STATE.GROUP_POINTS_TABLE) Click("BTN_CONTINUE_NORMAL");
		Assert.Equal(GAME_STATE.TOUR_TEAMS_MATCH, GameStates.currentState);
		Click("BTN_CONTINUE_NORMAL");
		Assert.Equal(GAME_STATE.OTHER_SELECTIONTOUR, GameStates.currentState);
		Click("BTN_CONTINUE_NORMAL");
		Player.Wait(3);
		Assert.Equal("InGame", Application.loadedLevelName);
	}

	// Plays to the result screen: taps call each ball in and pick the next bowler; the seed decides the balls.
	void PlayMatch()
	{
		for (int i = 0; i < 400 && GameStates.currentState != GAME_STATE.GAME_DECISION; i++)
		{
			Player.Tap(400, 390); Player.Tap(400, 470); Player.Tap(400, 550);
			Player.Click("BTN_CONTINUE_NORMAL");
			Player.Wait(4);
		}
		Assert.True(GAME_STATE.GAME_DECISION == GameStates.currentState, Screen);
	}

	// Ends the match being played with the given result and presses the result screen's OK.
	void Result(bool win, bool draw)
	{
		Gm.isBattingBowling = true;
		Gm.isPlayerTeamWin = win;
		Gm.isMatchDraw = draw;
		GameStates.SetCurrent_State_TO(GAME_STATE.GAME_DECISION);
		Player.Frame();
		Click("BTN_OK_NORMAL");
	}

	[Fact]
	public void PlaysFromTeamSelectionThroughTheGroupRoundsToTheSemiFinal()
	{
		UnityEngine.Random.InitState(1);   // a seed under which the taps win all three group rounds
		StartTournament(0);   // DD of group A meets GL, KKR and KXIP
		Assert.Contains("label \"3500\"", Screen);   // 4000 less the first bet, 500
		for (int round = 0; round < 3; round++)
		{
			ToMatch();
			Assert.Equal(new[] { 1, 3, 2 }[round], Gm.opponentTeamIndex);
			Assert.Equal(500, Pref("TBetValue"));
			int coins = Gm.Total_Coins;
			PlayMatch();
			Assert.True(Gm.isPlayerTeamWin, Screen);
			Assert.Equal(1, Pref("TCoinsAdded"));
			Assert.True(Gm.Total_Coins >= coins + 1000);   // the bet back twice, and the runs
			int won = Gm.Total_Coins;
			Player.Wait(2);
			Assert.Equal(won, Gm.Total_Coins);
			Click("BTN_OK_NORMAL");
			Assert.Equal(0, Pref("TCoinsAdded"));
			Assert.Equal(round + 1, Pref("playerTournamentRoundIndex"));
			if (round == 0)
			{
				Assert.Equal(GAME_STATE.GROUP_POINTS_TABLE, GameStates.currentState);
				Assert.Equal(new[] { 1, 0, 0, 2 }, new[] { Gm.GroupTable[0, 0], Gm.GroupTable[0, 1], Gm.GroupTable[0, 2], Gm.GroupTable[0, 3] });
				Assert.Equal(1, Gm.GroupTable[1, 1]);   // GL lost
				Assert.Equal(2, Pref("GroupTable03"));
				Assert.Contains("label \"2\" 245,293", Screen);   // the points, bottom right of the first slot
			}
		}
		Assert.Equal(GAME_STATE.TOUR_TEAMS_MATCH, GameStates.currentState);
		Assert.Equal(3, Gm.playerTournamentRoundIndex);
		Assert.InRange(Pref("TournamentOppenentTeamIndex"), 4, 7);   // from group B
		Assert.Contains("texture TEX_MATCH_CATEGORY -133,44", Screen);   // the semi-final frame
	}

	[Fact]
	public void ABatsmanOutOnTheLastBallOfAnOverIsFollowedStraightIntoPlay()
	{
		StartTournament(0);
		ToMatch();
		UnityEngine.Random.InitState(14);   // a seed under which the player's batsman falls on an over's last ball
		InGamecontroller match = InGamecontroller.SharedInstance;
		bool outOnLastBall = false;
		for (int i = 0; i < 3000 && !outOnLastBall; i++)
		{
			int wickets = match.WicketCount, overs = match.NoOfOversDone;
			if (GameStates.currentState == GAME_STATE.INGAME && match.currentState == INGAME_STATES.READY_TO_PLAY) Player.Tap(400, 390);
			else if (!Player.Click("BTN_CONTINUE_NORMAL")) Player.Wait(0.25f);
			outOnLastBall = match.isPlayerBatting && match.WicketCount > wickets && match.NoOfOversDone > overs;
		}
		Assert.True(outOnLastBall, Screen);
		Player.Wait(10);   // the next batsman, then the next over's bowler, are picked by themselves
		Assert.Equal(GAME_STATE.INGAME, GameStates.currentState);
		Assert.Equal(INGAME_STATES.READY_TO_PLAY, match.currentState);
	}

	[Fact]
	public void SavedSemiFinalResumesAndALossThereShowsNotQualifiedAndResets()
	{
		UnityEngine.Random.InitState(7);   // a seed under which the semi-final is lost
		Resume(5, 3, 2);   // RPS of group B
		Assert.Equal(GAME_STATE.TOUR_TEAMS_MATCH, GameStates.currentState);
		int opponent = Pref("TournamentOppenentTeamIndex");
		Assert.InRange(opponent, 0, 3);
		Assert.Equal(Pref("SemiFinalTeamIndex"), opponent);   // group A teams are 0 to 3
		ToMatch();
		PlayMatch();
		Assert.False(Gm.isPlayerTeamWin);
		Click("BTN_OK_NORMAL");
		Assert.Contains("You Are Not Qualified For Next Round", Screen);
		Assert.Equal(3, Pref("playerTournamentRoundIndex"));
		Click("BTN_OK_ACTIVE");
		Player.Frame();
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Assert.Equal(GAME_STATE.MAIN_MENU, GameStates.currentState);
		Assert.Equal(0, Pref("playerTournamentRoundIndex"));
		Assert.Equal(0, Pref("ShowTournamentTeamSelectScreen"));
		Click("BTN_TOURNAMENT_NORMAL");
		Assert.Equal(GAME_STATE.SELECT_TEAM_TOUR, GameStates.currentState);
	}

	[Fact]
	public void BetTakenAndGroupRoundsScoreWinTwoTieOneEachMoveOnEitherWayAndNeedTwoWins()
	{
		StartTournament(0);
		Click("BTN_CONTINUE_NORMAL");
		Click("BTN_BETPLUS_NORMAL");   // the second bet, 1000, which may win 2000
		Assert.Contains("label \"2000\" 450,452", Screen);
		Assert.Contains("label \"3000\" 695,-2", Screen);
		ToMatch();
		Assert.Equal(1000, Pref("TBetValue"));
		Assert.Equal(3000, Gm.Total_Coins);
		Result(false, true);   // tie with GL
		Assert.Equal(GAME_STATE.GROUP_POINTS_TABLE, GameStates.currentState);
		Assert.Equal(new[] { 0, 0, 1, 1 }, new[] { Gm.GroupTable[0, 0], Gm.GroupTable[0, 1], Gm.GroupTable[0, 2], Gm.GroupTable[0, 3] });
		Assert.Equal(new[] { 0, 0, 1, 1 }, new[] { Gm.GroupTable[1, 0], Gm.GroupTable[1, 1], Gm.GroupTable[1, 2], Gm.GroupTable[1, 3] });
		// KXIP and KKR cannot pass the player's one point with a win, so both lose.
		Assert.Equal(1, Gm.GroupTable[2, 1]);
		Assert.Equal(1, Gm.GroupTable[3, 1]);
		Assert.Equal(3, Pref("TournamentOppenentTeamIndex"));   // KKR next

		ToMatch();
		Result(false, false);   // lost to KKR, still on to round 2
		Assert.Equal(GAME_STATE.GROUP_POINTS_TABLE, GameStates.currentState);
		Assert.Equal(new[] { 1, 1, 0, 2 }, new[] { Gm.GroupTable[3, 0], Gm.GroupTable[3, 1], Gm.GroupTable[3, 2], Gm.GroupTable[3, 3] });
		Assert.Equal(1, Gm.GroupTable[0, 1]);
		Assert.Equal(2, Pref("playerTournamentRoundIndex"));
		Assert.Equal(0, Pref("playerTournamentWinCount"));
		Assert.Equal(2, Pref("TournamentOppenentTeamIndex"));   // KXIP last

		ToMatch();
		Result(true, false);   // one win of three is not enough
		Assert.Contains("You Are Not Qualified For Next Round", Screen);
	}

	[Fact]
	public void JumpToSemiFinalIsUsedOnceAndWinningTheFinalEndsTheTournament()
	{
		PlayerPrefs.SetInt("JUMP TO SEMIFINAL", 1);	// the item as the store keeps it
		Resume(2, 1, 0);   // KXIP, after its first group round
		Assert.Equal(GAME_STATE.TOUR_TEAMS_MATCH, GameStates.currentState);
		Assert.Equal(3, Pref("playerTournamentRoundIndex"));
		Assert.InRange(Pref("TournamentOppenentTeamIndex"), 4, 7);
		ToMatch();
		Assert.False(Store.SharedInstance.isUnLock(STORE.JUMP_TO_SEMIFINAL));
		int semi = Pref("SemiFinalTeamIndex");
		Result(true, false);
		Assert.Equal(GAME_STATE.TOUR_TEAMS_MATCH, GameStates.currentState);
		Assert.Equal(4, Pref("playerTournamentRoundIndex"));
		Assert.Equal(1, Gm.TourGroundIndex);
		Assert.NotEqual(semi <= 1, Pref("FinalTeamIndex") <= 1);   // the finalist comes from the other half
		Assert.Contains("texture TEX_MATCH_CATEGORY -475,44", Screen);   // the final frame
		ToMatch();
		Result(true, false);
		Player.Frame();
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Assert.Equal(GAME_STATE.MAIN_MENU, GameStates.currentState);
		Assert.Equal(0, Pref("playerTournamentRoundIndex"));
		Assert.Equal(0, Pref("playerTournamentWinCount"));
		Assert.Equal(0, Pref("ShowTournamentTeamSelectScreen"));
	}

	[Fact]
	public void UnderAThousandCoinsAfterAGroupRoundTheInsufficientCoinsPopupLeadsToTheStore()
	{
		PlayerPrefs.SetInt("FirstTime", 1);
		PlayerPrefs.SetInt("Initial_coin", 1400);
		StartTournament(0);
		ToMatch();
		Assert.Equal(900, Gm.Total_Coins);
		Result(false, false);
		Assert.Equal(GAME_STATE.GAME_DECISION, GameStates.currentState);
		Assert.Contains("Insufficient Coins !", Screen);
		Assert.Equal(1, Pref("playerTournamentRoundIndex"));
		Click("BTN_OK_NORMAL#2");   // the popup's OK opens the store over the match
		Player.Frame();
		Assert.Equal(GAME_STATE.STORE, GameStates.currentState);
		Assert.Contains("label \"STORE\"", Screen);
	}
}
