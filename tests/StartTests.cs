/*
 * Checks the first start: the tribute screen, then the celebration screen a frame later, then the
 * main menu with 4000 coins, and that the first-splash flag is saved.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class StartTests : Game
{
	[Fact]
	public void FirstStartShowsTributeThenCelebrationThenMainMenuAndKeepsPrefs()
	{
		Player.Start("MainMenu");
		Assert.Equal(GAME_STATE.TRIBUTE_SCREEN, GameStates.currentState);
		Player.Frame();
		Assert.Equal(GAME_STATE.CELEBRATION_SCREEN, GameStates.currentState);
		Player.Wait(6);
		Assert.Equal(GAME_STATE.MAIN_MENU, GameStates.currentState);
		Assert.Contains("label \"4000\"", Screen);
		Assert.Equal(4000, GameManager.SharedInstance.Total_Coins);

		Assert.Equal(0, Player.Run("MainMenu", new StringReader("quit\n"), new StringWriter()));
		// Reloads prefs from storage after the quit run, so the FirstTimeSplash check proves the
		// flag was saved and not just kept in memory.
		PlayerPrefs.Reload();
		Assert.Equal(1, PlayerPrefs.GetInt("FirstTimeSplash"));
	}
}
