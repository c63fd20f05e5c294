using UnityEngine;

/// <summary>
/// The match's screen effects. Only the effect now shown is kept; DisplayEffect(EFFECTS.NONE)
/// clears it, as the innings end does.
/// </summary>
public class Effects : MonoBehaviour {

	public static Effects SharedInstance;

	public EFFECTS currentEffect = EFFECTS.NONE;

	void Awake () {
		SharedInstance = this;
	}

	public void DisplayEffect (EFFECTS effect) {
		currentEffect = effect;
	}
}
