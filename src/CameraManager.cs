using UnityEngine;

/// <summary>
/// The match camera. It keeps the view it shows (CAMERA_TYPES) and whether it looks from behind
/// the batsman, the Settings screen's camera choice: cameraCount 0 is the front view and 1 the
/// back view, kept by GameManager as isBackview and saved as "cameraCount" plus one.
/// </summary>
public class CameraManager : MonoBehaviour {

	public static CameraManager SharedInstance;

	public CAMERA_TYPES currentCameraType = CAMERA_TYPES.SHOW_PITCH;
	public bool isBackView;

	void Awake () {
		SharedInstance = this;
	}

	// The match opens on the pitch.
	void Start () {
		setCurrentCameraTypeTo (CAMERA_TYPES.SHOW_PITCH);
	}

	/// <summary>
	/// Switches to the view and re-reads the camera choice, logging a change. The Settings screen
	/// calls this on each arrow press, before saving, so the choice is taken from GameManager when
	/// one exists (fun mode forces the back view there) and otherwise from the saved preference.
	/// </summary>
	public void setCurrentCameraTypeTo (CAMERA_TYPES type) {
		bool backView = GameManager.SharedInstance != null ? GameManager.SharedInstance.isBackview : PlayerPrefs.GetInt ("cameraCount") - 1 != 0;
		if (type != currentCameraType || backView != isBackView) {
			Debug.Log ("Camera: " + type + (backView ? " (back view)" : " (front view)"));
		}
		currentCameraType = type;
		isBackView = backView;
	}
}
