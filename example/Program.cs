using System;
using UnityEngine;

/// <summary>Starts the game on the MainMenu scene and plays it from commands typed on standard input.</summary>
public static class Program
{
	public static int Main()
	{
		Scenes.Register();
		return Player.Run("MainMenu", Console.In, Console.Out);
	}
}
