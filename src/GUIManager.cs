using UnityEngine;

/// <summary>
/// Added by GameManager.Awake to the GameManager object that is kept across scenes. Its OnGUI is
/// the game's only GUI pass: the screen of the current game state, the welcome animation and then
/// GameManager's notices, in that order.
/// </summary>
public class GUIManager : MonoBehaviour
{
	public delegate void Welcome();
	/// <summary>
	/// Raised on every GUI pass after the screen is drawn; a handler removes itself when done.
	/// </summary>
	public static event Welcome OnWelcome;

	public static GUIManager SharedInstance { get; private set; }

	/// <summary>
	/// While true, the main menu's buttons ignore taps.
	/// </summary>
	public bool store_popup_exit;

	void Awake()
	{
		SharedInstance = this;
	}

	/// <summary>
	/// The back key counts for the GUI pass of the frame it is pressed in.
	/// </summary>
	void Update()
	{
		gui.isBackKeyPressed = Input.GetKeyDown(KeyCode.Escape);
		if (gui.isBackKeyPressed)
		{
			gui.backKeycount++;
		}
	}

	void OnGUI()
	{
		gui.ScaleToScreen();
		GameStates.RunCurrentState();

		if (OnWelcome != null)
		{
			OnWelcome();
		}
		// GameManager's own OnGUI draws nothing, so its notices are drawn from here, on top.
		if (GameManager.current != null)
		{
			GameManager.current.PopUpManager();
		}
	}
}
