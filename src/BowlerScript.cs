using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The bowler. BowlerObject is the fielding side's player at GameManager's BowlerIndex.
/// </summary>
public class BowlerScript : MonoBehaviour {

	public static BowlerScript SharedInstance;

	public Player_Details BowlerObject;
	// The bowler's runs when his over began; InGamecontroller.setOverDetails adds the runs scored
	// since then.
	public int bowlerRunsAtStartOfOver = 0;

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
	/// Takes the bowler GameManager selected for the over from the fielding side: the opponent's
	/// team while "isPlayerBatting" (under the mode's DataPrefix) is 1, the player's otherwise.
	/// </summary>
	public void SetBowlerDetailsObject () {
		GameManager manager = GameManager.SharedInstance;
		List<Player_Details> team = PlayerPrefs.GetInt (manager.DataPrefix + "isPlayerBatting") == 1 ? manager.OpponentTeam : manager.PlayerTeam;
		BowlerObject = team [manager.BowlerIndex];
		bowlerRunsAtStartOfOver = BowlerObject.BowlerRuns;
	}

	/// <summary>
	/// The bowler goes back to the top of his run-up for the next ball.
	/// </summary>
	public void StartBowler () {
		transform.position = startPosition;
		transform.rotation = startRotation;
	}
}
