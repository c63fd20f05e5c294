using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the game the way the example does, on fresh PlayerPrefs, and drives it by name.</summary>
public abstract class Game
{
	protected readonly string prefsFile = Path.Combine(Path.GetTempPath(), "cricket-tests", Guid.NewGuid() + ".json");

	protected Game()
	{
		Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", prefsFile);
		Environment.SetEnvironmentVariable("WWW_ROOT", null);
		Scenes.Register();
		Player.Reset();
		// A new start of the game: the back-key count is kept in a static.
		gui.backKeycount = 0;
		UnityEngine.Random.InitState(7);
	}

	/// <summary>A later start (past the first five): the game opens on the main menu.</summary>
	protected void StartAtMainMenu()
	{
		PlayerPrefs.SetInt("FirstTimeSplash", 1);
		PlayerPrefs.SetInt("PopUpCount", 5);
		Player.Start("MainMenu");
		Player.Frame();
		Assert.Equal(GAME_STATE.MAIN_MENU, GameStates.currentState);
	}

	protected static string Screen { get { return Player.Screen(); } }

	protected static void Click(string name) { Assert.True(Player.Click(name), "no button " + name + " on\n" + Screen); }
}
