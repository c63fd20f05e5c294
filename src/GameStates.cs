using System.Collections.Generic;

/// <summary>
/// The game's screens. GameManager registers one draw method per GAME_STATE; GUIManager runs the
/// one of currentState on every GUI pass.
/// </summary>
public static class GameStates
{
	public delegate void StateMethod();

	static Dictionary<GAME_STATE, StateMethod> states = new Dictionary<GAME_STATE, StateMethod>();

	public static GAME_STATE currentState;
	/// <summary>
	/// The state shown before the last switch, for the "back" buttons. Re-entering the current
	/// state makes both the same, e.g. HELP after HELP.
	/// </summary>
	public static GAME_STATE previousState;

	/// <summary>
	/// A later registration for the same state replaces the earlier one.
	/// </summary>
	public static void RegisterStates(GAME_STATE state, StateMethod method)
	{
		states[state] = method;
	}

	public static void SetCurrent_State_TO(GAME_STATE state)
	{
		previousState = currentState;
		currentState = state;
	}

	/// <summary>
	/// Draws the current screen; a state with no registered method draws nothing.
	/// </summary>
	public static void RunCurrentState()
	{
		StateMethod method;
		if (states.TryGetValue(currentState, out method))
		{
			method();
		}
	}
}
