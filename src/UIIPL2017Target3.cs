/*
 * Shows the fours objective of a match (objective 1, type 1) and starts it on Play. The fours
 * target, stars, attempts, achievement and points are read from IPLEventManager when the panel is
 * enabled. The timer text and the lock overlay are updated every frame. The target depends on the
 * team chosen through the shared ancestor UIIPL2017Objectives, and the match number on the
 * ancestor UIIPL2017Match.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class UIIPL2017Target3 : MonoBehaviour {
		
	[SerializeField]
	private Text _Target;
	
	private UIIPL2017Match uIIPL2017Match;
	private UIIPL2017Objectives mUIIPL2017Objectives;
	
	[SerializeField]
	private Text _Time;
	
	[SerializeField]
	private Text _Attemps;
	
	[SerializeField]
	private Text _AchievementStatus;

	[SerializeField]
	private GameObject _LockedScreen;

	[SerializeField]
	private Text _Points;

	[SerializeField]
	private List<GameObject> _Stars;

	private IPLEventManager mIPLEventManager;
	private GameObject mMainMenuParentGo;
	
	// Use this for initialization
	void Awake () {
		uIIPL2017Match	=	GetComponentInParent<UIIPL2017Match>();
		mUIIPL2017Objectives	= GetComponentInParent<UIIPL2017Objectives>();
		mMainMenuParentGo = GetComponentInParent<Canvas>().gameObject;
	}
	
	void Start () {
		 
	}
	
	void OnEnable (){
		mIPLEventManager 								= 	IPLEventManager.Instance;
		
		// The target is read again in updateTarget when the lock status flips, so a team change
		// made while the panel stays enabled shows up then.
		int fourTarget									=	IPLEventManager.Instance.getIPLMatchesFoursTarget(uIIPL2017Match.Match, mUIIPL2017Objectives.TeamSelected);
		_Target.text									=	"Hit " + fourTarget + " 4s in 6 balls";
		
		int stars										= 	mIPLEventManager.getStars(uIIPL2017Match.Match, 1, 1);
		Debug.Log("stars " + stars);
		
		int attempts									= 	 mIPLEventManager.getAttempts(uIIPL2017Match.Match, 1, 1);
		_Attemps.text									=	stars + " PLAYED x"+ attempts.ToString();
		
		int achievedStatus								= 	mIPLEventManager.getAchievedStatus(uIIPL2017Match.Match, 1, 1);
		if(achievedStatus == 0) {
			_AchievementStatus.text						=	"Not Achieved".ToUpper();
		} else {
			_AchievementStatus.text						=	"Achieved".ToUpper();
		}
		
		// Reset-then-fill keeps the star count exact on every enable. For example, stars = 1
		// leaves only entry 0 visible. Indices up to 2 and up to stars - 1 must exist in _Stars.
		for(int i = 0; i < 3; i++) {
			_Stars[i].SetActive(false);
		}
		
		for(int i = 0; i < stars; i++) {
			if(!_Stars[i].activeInHierarchy)
				_Stars[i].SetActive(true);
		}
		_Points.text									=	mIPLEventManager.getPoints(uIIPL2017Match.Match, 1, 1).ToString();
	}
	
	void OnDisable() {
		
	}
	
	// Update is called once per frame
	void Update () {
		// The timer uses index 2, one above this objective's number.
		_Time.text	=	mIPLEventManager.showObjectiveTimer(uIIPL2017Match.Match, 2, 1);

		CheckLockUnlock();
	}

	private void CheckLockUnlock() {
		// The overlay is hidden when isSecondaryObjectiveLocked returns true and shown when it
		// returns false. Each change happens only on a transition, because of the
		// activeInHierarchy checks.
		if(mIPLEventManager.isSecondaryObjectiveLocked(uIIPL2017Match.Match)) {
			if(_LockedScreen.activeInHierarchy) {
				updateTarget();
				_LockedScreen.SetActive(false);
			}
		} else {
			if(!_LockedScreen.activeInHierarchy) {
				_LockedScreen.SetActive(true);
			}
		}
	}
	
	public void updateTarget() {
		int fourTarget									=	IPLEventManager.Instance.getIPLMatchesFoursTarget(uIIPL2017Match.Match, mUIIPL2017Objectives.TeamSelected);
		_Target.text									=	"Hit " + fourTarget + " 4s in 6 balls";
	}
	
	public void OnClick(string name_) {
		switch(name_) {
			case "Play":
				IPLEventStates currentState 												=	mIPLEventManager.getObjectiveState(uIIPL2017Match.Match, 1, 1);
				// MATCH_TBD_STATE and OBJECTIVE_LOCKED block the start; any other state records
				// objective 1, type 1 as current and launches a one-over match.
				if(currentState != IPLEventStates.MATCH_TBD_STATE && currentState != IPLEventStates.OBJECTIVE_LOCKED) {
					IPLEventManager.Instance.CurrentPlayingMatch							=	uIIPL2017Match.Match;
					IPLEventManager.Instance.CurrentPlayingObjectiveNumber					=	1;
					IPLEventManager.Instance.CurrentPlayingObjectiveTypeNumber				=	1;
					IPLEventManager.Instance.CurrentPlayingObjective						=	IPLEventManager.Objective.FourObjective;
					GameManager.SharedInstance.IPL2017OneOverMatch();
					Destroy(mMainMenuParentGo);
				} else {
					Debug.Log("Show Locked");
				}
			break;
		}
	}
}
