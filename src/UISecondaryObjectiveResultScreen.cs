/*
 * Fills the result screen shown after a secondary objective. SetValue picks the messages and a
 * star count from the attempts recorded for the current objective in IPLEventManager, then moves
 * the game state to IPL2017_OBJECTIVE_RESULTSCREEN. MainMenu returns to the main menu and clears
 * the current-playing fields and the four and six totals.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UISecondaryObjectiveResultScreen : MonoBehaviour {
	/// <summary>
	/// This static guard is shared by all instances, so SetValue acts only on its first call after
	/// an Awake resets it.
	/// </summary>
	private	static	bool	mOnce;
	
	public	static	UISecondaryObjectiveResultScreen	mInstance = null;
	
	private	bool	mAchieved;
	[SerializeField]
	private Text	_Result1;
	[SerializeField]
	private Text	_Result2;

	[SerializeField]
    private List<GameObject> _Stars;

	public bool Achieved {
		get {
			return mAchieved;
		}
		set {
			mAchieved = value;
		}
	}
	void Awake() {
		mOnce 					= false;
		mAchieved = false;
	}
	
	public void SetValue(bool achieved, string objectiveResult_, int required_, int scored_, int oversPlayed_, int totalOversToPlay_) {
		int tempStar											= 0;
		if(!mOnce) {
			mOnce												= true;
			mAchieved = achieved;
			int attempts										= IPLEventManager.Instance.getAttempts(IPLEventManager.Instance.CurrentPlayingMatch, IPLEventManager.Instance.CurrentPlayingObjectiveNumber, IPLEventManager.Instance.CurrentPlayingObjectiveTypeNumber);
			// Fewer attempts earn more stars: 1 gives 3, 2 gives 2, 3 gives 1, and anything above
			// 3 still gives 1. Stars are lit only when the objective was achieved.
			if(attempts <= 3) {
				tempStar										= 4 - attempts;
			} else {
				tempStar 										= 1;
			}
			
			for(int i = 0; i < 3; i++) {
				_Stars[i].SetActive(false);
			}

			if(achieved) {
				_Result1.text					= "Well played".ToUpper();
				_Result2.text					= "You have collected".ToUpper();
				
				for(int i = 0; i < tempStar; i++) {
					_Stars[i].SetActive(true);
				}
			} else {
				_Result1.text					= "Well tried".ToUpper();
				_Result2.text					= "You can still \nwin the match".ToUpper();
			}
			GameStates.SetCurrent_State_TO(GAME_STATE.IPL2017_OBJECTIVE_RESULTSCREEN);
		}
	}
	
	public void OnClick(string name_) {
		switch(name_) {
				
			case "MainMenu":
				GameStates.SetCurrent_State_TO(GAME_STATE.PAUSE_TO_MAIN_MENU);
				
				IPLEventManager.Instance.CurrentPlayingObjective					=	IPLEventManager.Objective.None;
				GameManager.SharedInstance.totalNumberOfFour							=	0;
				GameManager.SharedInstance.totalNumberOfSix 							=	0;
				IPLEventManager.Instance.CurrentPlayingMatch					=	0;
				IPLEventManager.Instance.CurrentPlayingObjectiveNumber			=	0;
				IPLEventManager.Instance.CurrentPlayingObjectiveTypeNumber		=	0;
				break;
		}
	}
}
