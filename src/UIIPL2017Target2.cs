/*
 * Shows the sixes objective of a match (objective 0, type 1). On enable it fills the six target
 * for the selected team, the stars, attempts, achievement and points; the timer is refreshed every
 * frame. Update also polls isSecondaryObjectiveLocked to swap the locked overlay and refresh the
 * target text when that status changes. Play starts a one-over match only when the objective state
 * allows it. The match number and the team choice come from ancestor UIIPL2017Match and
 * UIIPL2017Objectives components found in Awake.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class UIIPL2017Target2 : MonoBehaviour {
		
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
		
		// TeamSelected is 0 for team A and 1 for team B, as set on the three-overs panel, so the
		// target follows the team chosen there.
		int sixTarget									=	IPLEventManager.Instance.getIPLMatchSixesTarget(uIIPL2017Match.Match, mUIIPL2017Objectives.TeamSelected);
		_Target.text									=	"Hit " + sixTarget + " 6s in 6 balls";
		
		int stars										= 	mIPLEventManager.getStars(uIIPL2017Match.Match, 0, 1);
		
		Debug.Log("stars " + stars);
		
		// All three stars are hidden first, then the first `stars` are shown. For example, stars =
		// 2 shows entries 0 and 1 and leaves 2 hidden. _Stars needs at least three entries, and
		// stars must not exceed its count.
		for(int i = 0; i < 3; i++) {
			_Stars[i].SetActive(false);
		}
		
		for(int i = 0; i < stars; i++) {
			if(!_Stars[i].activeInHierarchy)
				_Stars[i].SetActive(true);
		}
		
		int attempts									= 	 mIPLEventManager.getAttempts(uIIPL2017Match.Match, 0, 1);
		_Attemps.text									=	stars + " PLAYED x"+ attempts.ToString();
		
		int achievedStatus								= 	mIPLEventManager.getAchievedStatus(uIIPL2017Match.Match, 0, 1);
		if(achievedStatus == 0) {
			_AchievementStatus.text						=	"Not Achieved".ToUpper();
		} else {
			_AchievementStatus.text						=	"Achieved".ToUpper();
		}
		_Points.text									=	mIPLEventManager.getPoints(uIIPL2017Match.Match, 0, 1).ToString();
	}
	
	void OnDisable() {
		
	}
	
	// Update is called once per frame
	void Update () {
		// The timer is read with index 1, while the stats for this objective use index 0.
		_Time.text	=	mIPLEventManager.showObjectiveTimer(uIIPL2017Match.Match, 1, 1);

		CheckLockUnlock();
	}

	private void CheckLockUnlock() {
		Debug.Log(uIIPL2017Match.Match+" mIPLEventManager.isSecondaryObjectiveLocked(uIIPL2017Match.Match) "+ mIPLEventManager.isSecondaryObjectiveLocked(uIIPL2017Match.Match));
		// A true result hides _LockedScreen and refreshes the target text; a false result shows
		// the overlay. The activeInHierarchy checks mean each branch acts only when the overlay's
		// state changes, not every frame.
		if(mIPLEventManager.isSecondaryObjectiveLocked(uIIPL2017Match.Match)) {
			if(_LockedScreen.activeInHierarchy) {
				Debug.Log("  bbbbbbbbbbbbbbbb  ");
				updateTarget();
				_LockedScreen.SetActive(false);
			}
		} else {
			if(!_LockedScreen.activeInHierarchy) {
				Debug.Log("  aaaaaaaaaaaaaaa  ");
				_LockedScreen.SetActive(true);
			}
		}
	}
	
	public void updateTarget() {
		int sixTarget									=	IPLEventManager.Instance.getIPLMatchSixesTarget(uIIPL2017Match.Match, mUIIPL2017Objectives.TeamSelected);
		_Target.text									=	"Hit " + sixTarget + " 6s in 6 balls";
	}
	
	public void OnClick(string name_) {
		switch(name_) {
			case "Play":
				IPLEventStates currentState 												=	mIPLEventManager.getObjectiveState(uIIPL2017Match.Match, 0, 1);
				// Only states other than MATCH_TBD_STATE and OBJECTIVE_LOCKED start the match;
				// those two only log.
				if(currentState != IPLEventStates.MATCH_TBD_STATE && currentState != IPLEventStates.OBJECTIVE_LOCKED) {
					IPLEventManager.Instance.CurrentPlayingMatch							=	uIIPL2017Match.Match;
					IPLEventManager.Instance.CurrentPlayingObjectiveNumber					=	0;
					IPLEventManager.Instance.CurrentPlayingObjectiveTypeNumber				=	1;
					IPLEventManager.Instance.CurrentPlayingObjective						=	IPLEventManager.Objective.SixObjective;
					GameManager.SharedInstance.IPL2017OneOverMatch();
					Destroy(mMainMenuParentGo);
				} else {
					Debug.Log("Show Locked");
				}
			break;
		}
	}
}
