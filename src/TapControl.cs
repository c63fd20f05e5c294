using UnityEngine;
using System.Collections;

/// <summary>
/// The tap input of the match. A finger (or the mouse) going down during the match starts a tap
/// check, which lasts until it is lifted: lifted without moving far, it is a tap, and isTapped
/// tells the match so until the match takes it (clears isTapped). A screen button pressed by the
/// same finger (pause menu, scoreboard tabs, result screens) stops the check with
/// StopAllCoroutines and clears checkTap, so the press never reaches the match.
/// </summary>
public class TapControl : MonoBehaviour {

	public static TapControl SharedInstance;

	// True while a tap check runs.
	public bool checkTap = false;
	// A tap on the match not taken yet.
	public bool isTapped = false;

	// The furthest a finger may move, in pixels of the 960 wide layout, and still tap.
	const float maxMove = 20f;

	void Awake () {
		SharedInstance = this;
	}

	void Update () {
		if (!checkTap && GameStates.currentState == GAME_STATE.INGAME && Input.GetMouseButtonDown (0)) {
			checkTap = true;
			StartCoroutine (CheckTap (Input.mousePosition));
		}
	}

	IEnumerator CheckTap (Vector2 start) {
		// The GUI pass of the press frame runs before this resumes, so a button it hits stops the
		// check first.
		do {
			yield return null;
			if (Vector2.Distance (Input.mousePosition, start) > maxMove * Screen.width / 960f) {
				// A swipe, not a tap.
				checkTap = false;
				yield break;
			}
		} while (!Input.GetMouseButtonUp (0));

		checkTap = false;
		// A press that took the game off the match (the pause button) is no tap on it.
		if (GameStates.currentState == GAME_STATE.INGAME) {
			isTapped = true;
		}
	}
}
