using UnityEngine;

/// <summary>
/// The non-striking batsman's figure at the bowler's end.
/// </summary>
public class Runner : MonoBehaviour {

	public static Runner SharedInstance;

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
	/// Back at the non-striker's crease for the next ball.
	/// </summary>
	public void StartRunner () {
		transform.position = startPosition;
		transform.rotation = startRotation;
	}
}
