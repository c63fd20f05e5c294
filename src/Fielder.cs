using UnityEngine;

/// <summary>
/// One fielder of InGamecontroller.Fielders. Each needs a CharacterController on its object
/// (InGamecontroller.OffFielderCharacterController switches it off).
/// </summary>
public class Fielder : MonoBehaviour {

	// Whether the fielders are chasing the ball; InGamecontroller switches it off when the players
	// are reset.
	public static bool fieldingActivated = false;

	// Set when this entry is the bowler, who keeps his place and never chases the ball.
	public BowlerScript Bowler;
	// Where the fielder stands before the ball; spawnFielders sets it from the formation, and the
	// scene for the bowler's entry.
	public Vector3 IdlePosition;
	// Set on the fielder nearest the ball (InGamecontroller.ActivateNearFielder).
	public bool activate = false;

	/// <summary>
	/// Takes his place for the next ball, not chasing anything.
	/// </summary>
	public void StartFielder () {
		transform.position = IdlePosition;
		activate = false;
	}
}
