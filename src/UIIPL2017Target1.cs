/*
 * Shows the three-overs match objective for one match, lets the player pick which of its two teams
 * to control, and starts that match. Awake finds three things: the ancestor UIIPL2017Match, which
 * supplies the match number; the ancestor UIIPL2017Objectives, which holds the team choice; and
 * the root Canvas object. OnEnable fills the team names, attempts and achievement text from the
 * IPLEventManager singleton for objective 0, type 0. Update refreshes the timer and star text
 * every frame. The TeamSelected value written here is read by the other target panels when they
 * look up their targets.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using JetFuel.GooglePlayGameServices;

public class UIIPL2017Target1 : MonoBehaviour {
		
	[SerializeField]
	private Text _TeamAName;
	[SerializeField]
	private Text _TeamBName;
	
	[SerializeField]
	private GameObject _TeamA;
	[SerializeField]
	private GameObject _TeamB;
	
	private UIIPL2017Match uIIPL2017Match;
	private UIIPL2017Objectives mUIIPL2017Objectives;
	
	[SerializeField]
	private Text _Time;
	
	[SerializeField]
	private Text _Attemps;
	
	[SerializeField]
	private Text _AchievementStatus;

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
		// Team A is the default choice, so TeamSelected and the two highlight objects agree from
		// the first frame.
		mUIIPL2017Objectives.TeamSelected = 0;
		_TeamA.SetActive(true);
		_TeamB.SetActive(false);
	}
	
	int stars;
	
	void OnEnable (){
		mIPLEventManager 								= 	IPLEventManager.Instance;
	
		string teamAName								= 	mIPLEventManager.getIPLTeamAName(uIIPL2017Match.Match);
		string teamBName								= 	mIPLEventManager.getIPLTeamBName(uIIPL2017Match.Match);

		_TeamAName.text									= 	teamAName;
		_TeamBName.text									= 	teamBName;
		
		updateStars();	
		
		int attempts									= 	 mIPLEventManager.getAttempts(uIIPL2017Match.Match, 0, 0);
		// updateStars has already run above, so this shorter label replaces its text until Update
		// calls updateStars again on the next frame.
		_Attemps.text									=	stars + " PLAYED x"+ attempts.ToString();
		
		int achievedStatus								= 	mIPLEventManager.getAchievedStatus(uIIPL2017Match.Match, 0, 0);
		if(achievedStatus == 0) {
			_AchievementStatus.text						=	"Not Achieved".ToUpper();
		} else {
			_AchievementStatus.text						=	"Achieved".ToUpper();
		}
		
		if(uIIPL2017Match.Match == 2) {
			Debug.Log("***** teamAName " + teamAName);
			Debug.Log("***** teamBName " + teamBName);
		}
	}
	
	// Update is called once per frame
	void Update () {
		_Time.text	=	mIPLEventManager.showObjectiveTimer(uIIPL2017Match.Match, 0, 0);
		
		updateStars();	
	}
	
	public void updateStars() {
		stars												=	mIPLEventManager.getStars(uIIPL2017Match.Match, 0, 0);
		// Example: 12 total stars, 2 stars here and 3 attempts give "T12 2 PLAYED x3".
		_Attemps.text									=	"T" + mIPLEventManager.IPLEventsTotalStars + " " + stars + " PLAYED x" + mIPLEventManager.getAttempts(uIIPL2017Match.Match, 0, 0).ToString();
	}
	
	public void checkIfMatchEnd() {
		
	}
	
	void OnDisable() {
		
	}

	public void OnClick(string name_) {
		switch(name_) {
			case "Play":
				
				string teamAName	= 	mIPLEventManager.getIPLTeamAName(uIIPL2017Match.Match);
				string teamBName	= 	mIPLEventManager.getIPLTeamBName(uIIPL2017Match.Match);
				
				// 0 means team A and 1 means team B. The chosen team becomes the player and the
				// other becomes the opponent, each stored as its position in GameManager's TEAMS.
				if(mUIIPL2017Objectives.TeamSelected == 0) { //TeamA
					GameManager.SharedInstance.playerTeamIndex		= 	GameManager.SharedInstance.TEAMS.IndexOf(teamAName);
					GameManager.SharedInstance.opponentTeamIndex	=	GameManager.SharedInstance.TEAMS.IndexOf(teamBName);
				} else { // TeamB
					GameManager.SharedInstance.playerTeamIndex		= 	GameManager.SharedInstance.TEAMS.IndexOf(teamBName);
					GameManager.SharedInstance.opponentTeamIndex	=	GameManager.SharedInstance.TEAMS.IndexOf(teamAName);
				}
				
				// These fields are set before IPL2017ThreeOversMatch is called. Objective and type
				// 0 are the same indices this panel reads its stats with.
				IPLEventManager.Instance.CurrentPlayingMatch					=	uIIPL2017Match.Match;
				IPLEventManager.Instance.CurrentPlayingObjectiveNumber			=	0;
				IPLEventManager.Instance.CurrentPlayingObjectiveTypeNumber		=	0;
				IPLEventManager.Instance.CurrentPlayingObjective				=	IPLEventManager.Objective.ThreeOversMatch;
				GameManager.SharedInstance.IPL2017ThreeOversMatch();
				// Destroying the Canvas root removes the whole menu, this component included.
				Destroy(mMainMenuParentGo);
			break;
			case "TeamA":
				mUIIPL2017Objectives.TeamSelected = 0;
				_TeamA.SetActive(true);
				_TeamB.SetActive(false);
			break;
			
			case "TeamB":
				mUIIPL2017Objectives.TeamSelected = 1;
				_TeamA.SetActive(false);
				_TeamB.SetActive(true);
			break;
		}
	}
}
