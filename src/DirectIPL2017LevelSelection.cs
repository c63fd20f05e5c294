using UnityEngine;

public class DirectIPL2017LevelSelection : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// The flag is cleared before use so the mode is set up only once.
		if (GameManager.SharedInstance.isPlayingIPL2017) {
			GameManager.SharedInstance.isPlayingIPL2017=false;
			GameManager.SharedInstance.setIPL2017mode();
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
