using UnityEngine;

/// <summary>
/// Added by GameManager.Awake to the GameManager object that is kept across scenes. Its OnGUI is
/// the game's only GUI pass: the screen of the current game state, the welcome animation, the exit
/// prompt of the main menu and then GameManager's notices, in that order.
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
	/// True while the main menu's exit prompt is up; the menu buttons ignore taps meanwhile.
	/// </summary>
	public bool store_popup_exit;

	void Awake()
	{
		SharedInstance = this;
	}

	/// <summary>
	/// The back key counts for the GUI pass of the frame it is pressed in. On the main menu it
	/// opens the exit prompt, or closes it when already open, unless a notice is showing.
	/// </summary>
	void Update()
	{
		gui.isBackKeyPressed = Input.GetKeyDown(KeyCode.Escape);
		if (gui.isBackKeyPressed)
		{
			gui.backKeycount++;
		}

		if (GameStates.currentState != GAME_STATE.MAIN_MENU)
		{
			store_popup_exit = false;
		}
		else if (gui.isBackKeyPressed && GameManager.currentPopUp == POP_TYPE.NONE)
		{
			store_popup_exit = !store_popup_exit;
			gui.isBackKeyPressed = false;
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
		if (store_popup_exit)
		{
			ExitPopUp();
		}
		// GameManager's own OnGUI draws nothing, so its notices are drawn from here, on top.
		if (GameManager.current != null)
		{
			GameManager.current.PopUpManager();
		}
	}

	void ExitPopUp()
	{
		GUI.enabled = true;
		gui.DrawTexture(0, 0, 960, 640, IMAGE_TYPE.TEX_QUIT_GAME_BG);
		gui.Label(285, 120, 390, 280, " Do you want to Exit?", 32, Color.white, TextAnchor.MiddleCenter);
		if (gui.Button(420, 345, 152, 68, IMAGE_TYPE.BTN_YES_NORMAL, IMAGE_TYPE.BTN_YES_ACTIVE))
		{
			Application.Quit();
		}
		if (gui.Button(420, 415, 152, 68, IMAGE_TYPE.BTN_NO_NORMAL, IMAGE_TYPE.BTN_NO_ACTIVE))
		{
			store_popup_exit = false;
		}
	}
}
