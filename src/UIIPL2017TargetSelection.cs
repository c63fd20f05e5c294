/*
 * Handles the Back button on the target-selection screen: it destroys the root Canvas object found
 * in Start and switches the game state to MAIN_MENU.
 */
using UnityEngine;

public class UIIPL2017TargetSelection : MonoBehaviour {
	
	[SerializeField]
	private int _Matches;

	[SerializeField]
	private GameObject _Match;

	int width 										= 960;
    private GameObject mMainMenuParentGo;

	void Start () {
		mMainMenuParentGo = GetComponentInParent<Canvas>().gameObject;
	}
	
	public void OnClick(string name_) {
		switch(name_) {
			case "Back":
				Destroy(mMainMenuParentGo);
				GameStates.SetCurrent_State_TO(GAME_STATE.MAIN_MENU);
			break;
		}
	}
	// Update is called once per frame
	void Update () {
		
	}
}
