using UnityEngine;

/// <summary>
/// The wicket keeper behind the striker's stumps.
/// </summary>
public class WicketKeeper : MonoBehaviour {

	public static WicketKeeper SharedInstance;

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
	/// Back behind the stumps for the next ball.
	/// </summary>
	public void StartWicketKeeper () {
		transform.position = startPosition;
		transform.rotation = startRotation;
	}
}
