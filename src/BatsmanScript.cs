using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The batsmen at the crease. BatsmanObject is the striker and RunnerObject the non-striker,
/// taken from the batting side's list at GameManager's BatsManIndex and RunnerIndex.
/// </summary>
public class BatsmanScript : MonoBehaviour {

	public static BatsmanScript SharedInstance;

	public Player_Details BatsmanObject;
	public Player_Details RunnerObject;
	// The striker's hand; the fielders take the formation for it (InGamecontroller.spawnFielders).
	public BATSMAN_TYPE batsManType = BATSMAN_TYPE.RH;

	// Set on a dismissal and cleared when the next batsman comes in (or the innings ends).
	public bool isBatsManOut = false;
	// Whether the batsmen finished their run on the last ball; only then does the strike rotate at
	// the end of the over.
	public bool isLastBallRunComplete = true;
	// Set when the strike rotated at the end of an over, until the batsmen take their places for
	// the next ball.
	public bool isStrikeChanged = false;

	Vector3 startPosition;
	Quaternion startRotation;

	void Awake () {
		SharedInstance = this;
	}

	// Where the scene placed him.
	void Start () {
		startPosition = transform.position;
		startRotation = transform.rotation;
	}

	/// <summary>
	/// Takes the batsman and the runner GameManager selected from the batting side: the player's
	/// team while "isPlayerBatting" (under the mode's DataPrefix) is 1, the opponent's otherwise.
	/// </summary>
	public void setBatsManDetailsObject () {
		GameManager manager = GameManager.SharedInstance;
		List<Player_Details> team = PlayerPrefs.GetInt (manager.DataPrefix + "isPlayerBatting") == 1 ? manager.PlayerTeam : manager.OpponentTeam;
		BatsmanObject = team [manager.BatsManIndex];
		RunnerObject = team [manager.RunnerIndex];
		batsManType = BatsmanObject.batsManType;
		isBatsManOut = false;
	}

	/// <summary>
	/// The batsmen cross: the runner takes strike. GameManager's indexes are swapped with them, so
	/// its screens mark the right players and a new batsman after a wicket replaces the striker.
	/// </summary>
	public void StrikeChange () {
		Player_Details striker = BatsmanObject;
		BatsmanObject = RunnerObject;
		RunnerObject = striker;

		GameManager manager = GameManager.SharedInstance;
		int index = manager.BatsManIndex;
		manager.BatsManIndex = manager.RunnerIndex;
		manager.RunnerIndex = index;

		if (BatsmanObject != null) {
			batsManType = BatsmanObject.batsManType;
		}
	}

	/// <summary>
	/// The striker takes guard for the next ball: back at the crease, no run under way.
	/// </summary>
	public void StartBatsMan () {
		transform.position = startPosition;
		transform.rotation = startRotation;
		isLastBallRunComplete = true;
		isStrikeChanged = false;
	}
}
