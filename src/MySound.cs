using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The game's sound. No audio is played here: the modes and the looping clips still running are
/// kept, and the clips started are logged. The Settings screen saves "soundON" and "commentaryON"
/// as 0 for on and 1 for off (a missing key reads as on).
/// </summary>
public class MySound : MonoBehaviour {

	public static MySound SharedInstance;

	public bool isSoundOn = true;
	public bool isCommentaryOn = true;
	// Sound is held while paused; turning sound off pauses it too, so a clip started then is silent.
	public bool isPaused;

	// Looping clips now running, each with the object it plays on.
	readonly List<KeyValuePair<SOUND_CLIP, Transform>> looping = new List<KeyValuePair<SOUND_CLIP, Transform>>();

	void Awake () {
		SharedInstance = this;
		isSoundOn = PlayerPrefs.GetInt ("soundON") == 0;
		isCommentaryOn = PlayerPrefs.GetInt ("commentaryON") == 0;
		isPaused = !isSoundOn;
	}

	/// <summary>
	/// Starts the clip on the object. A looping clip already running there is left as it is, so
	/// the screens may ask for their music on every pass.
	/// </summary>
	public static void playSound (SOUND_CLIP clip, Transform source, bool loop) {
		MySound sound = SharedInstance;
		if (sound == null) {
			return;
		}
		if (loop) {
			// Sources destroyed with their scene stop with them.
			sound.looping.RemoveAll (s => s.Value == null);
			if (sound.looping.Exists (s => s.Key == clip && s.Value == source)) {
				return;
			}
			sound.looping.Add (new KeyValuePair<SOUND_CLIP, Transform> (clip, source));
		}
		Debug.Log ("Sound: " + clip + (loop ? " looping" : "") + " on " + source.name + (sound.isPaused ? " (paused)" : ""));
	}

	public static void StopSound (SOUND_CLIP clip, Transform source) {
		MySound sound = SharedInstance;
		if (sound != null && sound.looping.RemoveAll (s => s.Key == clip && s.Value == source) > 0) {
			Debug.Log ("Sound: " + clip + " stopped");
		}
	}

	public void PauseSound () {
		if (!isPaused) {
			isPaused = true;
			Debug.Log ("Sound: paused");
		}
	}

	public void ResumeSound () {
		if (isPaused) {
			isPaused = false;
			Debug.Log ("Sound: resumed");
		}
	}

	/// <summary>
	/// Saves and applies the Settings screen's sound choice.
	/// </summary>
	public void setSoundMode (bool on) {
		isSoundOn = on;
		PlayerPrefs.SetInt ("soundON", on ? 0 : 1);
		if (on) {
			ResumeSound ();
		} else {
			PauseSound ();
		}
	}

	public void setCommentaryMode (bool on) {
		isCommentaryOn = on;
		PlayerPrefs.SetInt ("commentaryON", on ? 0 : 1);
		Debug.Log ("Commentary: " + (on ? "on" : "off"));
	}
}
