/*
 * Shows the last-over runs objective of a match (objective 3, type 1) and starts it on Play. When
 * enabled, it reads the last-over target for the selected team, stars, attempts, achievement and
 * points from IPLEventManager. Each frame it rewrites the timer and swaps the lock overlay when
 * isSecondaryObjectiveLocked changes. Awake locates the ancestor components that hold the match
 * number and the team choice.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UIIPL2017Target5 : MonoBehaviour {
		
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
		
		// The target depends on TeamSelected, 0 or 1, on the shared ancestor UIIPL2017Objectives.
		int lastOverTarget								=	IPLEventManager.Instance.getIPLMatchesMaxRunsInLastOverTarget(uIIPL2017Match.Match, mUIIPL2017Objectives.TeamSelected);
		_Target.text									=	"Score " + lastOverTarget + " runs in last over";
		
		int stars										= 	mIPLEventManager.getStars(uIIPL2017Match.Match, 3, 1);
		Debug.Log("stars " + stars);

		// All three stars are cleared before the first `stars` are lit. For example, 0 stars
		// leaves all hidden. _Stars must hold at least three entries.
		for(int i = 0; i < 3; i++) {
			_Stars[i].SetActive(false);
		}

		for(int i = 0; i < stars; i++) {
			if(!_Stars[i].activeInHierarchy)
				_Stars[i].SetActive(true);
		}
		int attempts									= 	 mIPLEventManager.getAttempts(uIIPL2017Match.Match, 3, 1);
		// Example: 1 star and 4 attempts give "1PLAYED x4".
		_Attemps.text									=	stars + "PLAYED x"+ attempts.ToString();
		
		int achievedStatus								= 	mIPLEventManager.getAchievedStatus(uIIPL2017Match.Match, 3, 1);
		if(achievedStatus == 0) {
			_AchievementStatus.text						=	"Not Achieved".ToUpper();
		} else {
			_AchievementStatus.text						=	"Achieved".ToUpper();
		}
		_Points.text									=	mIPLEventManager.getPoints(uIIPL2017Match.Match, 3, 1).ToString();
	}
	
	void OnDisable() {
		
	}
	
	// Update is called once per frame
	void Update () {
		// The timer is read with index 4, while this objective's stats use 3.
		_Time.text	=	mIPLEventManager.showObjectiveTimer(uIIPL2017Match.Match, 4, 1);

		CheckLockUnlock();
	}

	private void CheckLockUnlock() {
		// The overlay hides when isSecondaryObjectiveLocked is true and shows when it is false.
		// updateTarget runs only on the hide transition.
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
		int lastOverTarget								=	IPLEventManager.Instance.getIPLMatchesMaxRunsInLastOverTarget(uIIPL2017Match.Match, mUIIPL2017Objectives.TeamSelected);
		_Target.text									=	"Score " + lastOverTarget + " runs in last over";
	}
	
	public void OnClick(string name_) {
		switch(name_) {
			case "Play":
				IPLEventStates currentState 				=	mIPLEventManager.getObjectiveState(uIIPL2017Match.Match, 3, 1);
				// Only states other than MATCH_TBD_STATE and OBJECTIVE_LOCKED record objective 3,
				// type 1 as current, start a one-over match and destroy the menu.
				if(currentState != IPLEventStates.MATCH_TBD_STATE && currentState != IPLEventStates.OBJECTIVE_LOCKED) {
					IPLEventManager.Instance.CurrentPlayingMatch							=	uIIPL2017Match.Match;
					IPLEventManager.Instance.CurrentPlayingObjectiveNumber					=	3;
					IPLEventManager.Instance.CurrentPlayingObjectiveTypeNumber				=	1;
					IPLEventManager.Instance.CurrentPlayingObjective						=	IPLEventManager.Objective.MaxRunInLastOver;
					GameManager.SharedInstance.IPL2017OneOverMatch();
					Destroy(mMainMenuParentGo);
				} else {
					Debug.Log("Show Locked");
				}
			break;
		}
	}
}
