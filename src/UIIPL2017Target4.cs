/*
 * Shows the max-runs-in-an-over objective of a match (objective 2, type 1) and starts it on Play.
 * On enable it reads the runs target for the selected team, stars, attempts and points, but sets
 * no achievement text. Update refreshes the timer and toggles the lock overlay, re-reading the
 * target when the overlay is hidden. The match number and team choice come from ancestor
 * components found in Awake.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UIIPL2017Target4 : MonoBehaviour {
		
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
		
		// The target comes from the team stored in TeamSelected on the shared ancestor
		// UIIPL2017Objectives.
		int runsTarget									=	IPLEventManager.Instance.getIPLMatchesMaxRunsInOverTarget(uIIPL2017Match.Match, mUIIPL2017Objectives.TeamSelected);
		_Target.text									=	"Score " + runsTarget + " runs in 6 balls";
		
		int stars										= 	mIPLEventManager.getStars(uIIPL2017Match.Match, 2, 1);
		Debug.Log("stars " + stars);
		
		// Hides all three stars, then shows the first `stars`. For example, 3 shows entries 0 to
		// 2. This needs at least three entries in _Stars.
		for(int i = 0; i < 3; i++) {
			_Stars[i].SetActive(false);
		}

		for(int i = 0; i < stars; i++) {
			if(!_Stars[i].activeInHierarchy)
				_Stars[i].SetActive(true);
		}
		int attempts									= 	 mIPLEventManager.getAttempts(uIIPL2017Match.Match, 2, 1);
		// There is no space after the star count: stars 2 and attempts 5 give "2PLAYED x5".
		_Attemps.text									=	stars + "PLAYED x"+ attempts.ToString();
		
		_Points.text									=	mIPLEventManager.getPoints(uIIPL2017Match.Match, 2, 1).ToString();
	}
	
	void OnDisable() {
		
	}
	
	// Update is called once per frame
	void Update () {
		// The timer uses index 3 for this objective.
		_Time.text	=	mIPLEventManager.showObjectiveTimer(uIIPL2017Match.Match, 3, 1);

		CheckLockUnlock();
	}

	private void CheckLockUnlock() {
		// A true lock result hides the overlay and refreshes the target; false shows it. The
		// activeInHierarchy checks restrict this to state changes.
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
		int runsTarget									=	IPLEventManager.Instance.getIPLMatchesMaxRunsInOverTarget(uIIPL2017Match.Match, mUIIPL2017Objectives.TeamSelected);
		_Target.text									=	"Score " + runsTarget + " runs in 6 balls";
	}
	
	public void OnClick(string name_) {
		switch(name_) {
			case "Play":
				IPLEventStates currentState 				=	mIPLEventManager.getObjectiveState(uIIPL2017Match.Match, 2, 1);
				// Blocked in MATCH_TBD_STATE and OBJECTIVE_LOCKED. Otherwise it records objective
				// 2, type 1 and launches a one-over match.
				if(currentState != IPLEventStates.MATCH_TBD_STATE && currentState != IPLEventStates.OBJECTIVE_LOCKED) {
					IPLEventManager.Instance.CurrentPlayingMatch							=	uIIPL2017Match.Match;
					IPLEventManager.Instance.CurrentPlayingObjectiveNumber					=	2;
					IPLEventManager.Instance.CurrentPlayingObjectiveTypeNumber				=	1;
					IPLEventManager.Instance.CurrentPlayingObjective						=	IPLEventManager.Objective.MaxRunInOver;
					GameManager.SharedInstance.IPL2017OneOverMatch();
					Destroy(mMainMenuParentGo);
				} else {
					Debug.Log("Show Locked");

				}
			break;
		}
	}
}
