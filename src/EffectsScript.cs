using UnityEngine;

/// <summary>
/// The match's screen effects. None is drawn here, so DisplayEffect does nothing.
/// </summary>
public class Effects : MonoBehaviour {

	public static Effects SharedInstance;

	void Awake () {
		SharedInstance = this;
	}

	public void DisplayEffect (EFFECTS effect) {
	}
}
