using UnityEngine;

/// <summary>
/// The umpire at the bowler's end. InGamecontroller.resetPlayers restarts him without a null
/// check, so the match scenes must hold one.
/// </summary>
public class Umpire : MonoBehaviour {

	public static Umpire SharedInstance;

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
	/// Back at his place behind the stumps for the next ball.
	/// </summary>
	public void UmpireStart () {
		transform.position = startPosition;
		transform.rotation = startRotation;
	}
}
