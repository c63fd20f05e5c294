/*
 * Drives the top bar of the team-selection screen and shows the IPL total star count every frame.
 * ContestRule swaps the matches panel for the rules panel. Leaderboard only starts a Google Play
 * Games login when the player is not authenticated, and shows the leaderboard once they are. Back
 * closes the rules panel if it is open; otherwise it destroys the Canvas root and returns to the
 * main menu.
 */
using UnityEngine;
using UnityEngine.UI;
using JetFuel.GooglePlayGameServices;

public class UIIPL2017TeamSelectionUpperBorder : MonoBehaviour {
		
	[SerializeField]
	private GameObject _ContestRule;

	[SerializeField]
	private GameObject _Matches;

	private IPLEventManager mIPLEventManager;
	
	[SerializeField]
	private Text _TotalStars;
	
	private GameObject mMainMenuParentGo;

	// Use this for initialization
	void Start () {
		mIPLEventManager = IPLEventManager.Instance;
		mMainMenuParentGo = GetComponentInParent<Canvas>().gameObject;
	}
	
	public void OnClick(string name_) {
		switch(name_) {
			case "ContestRule":
				_ContestRule.SetActive(true);
				_Matches.SetActive(false);
			break;

			case "Leaderboard":
				if(!GameSocialAdapter.Instance.Authenicated)
					GameSocialAdapter.Instance.LoginGPGS(true, false);
				else
					GameSocialAdapter.Instance.ShowLeaderboardUI("YOUR_LEADERBOARD_ID");
			break;
			
			case "Back":
				if(!_ContestRule.activeInHierarchy) {
					Destroy(mMainMenuParentGo);
					GameStates.SetCurrent_State_TO(GAME_STATE.MAIN_MENU);
				} else {
					_ContestRule.SetActive(false);
					_Matches.SetActive(true);
				}
				
			break;
		}
	}
	// Update is called once per frame
	void Update () {
		_TotalStars.text	=	mIPLEventManager.IPLEventsTotalStars.ToString();
	}
	
}
