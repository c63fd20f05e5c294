/*
 * Resets and positions the on-field players for a delivery. ActivateBatsMen shows either the
 * player's or the opponent's right-handed batsman, then resetPlayers restarts the runner, bowler,
 * batsman, wicket keeper and umpire, clearing fielding state before spawnFielders places and
 * starts the fielders. Other helpers disable fielder character controllers and clear the power-up
 * flags.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class InGamecontroller : MonoBehaviour
{

		public void spawnFielders(){
			// j advances only when a fielder is given a position, so null slots and bowling
			// fielders do not skip children of the chosen position set.
			int j = 0;
		for (int i = 0; i < Fielders.Length; i++) {
				if (Fielders [i] != null) {
					if (Fielders [i].Bowler == null) {
				// Left-handed batsmen use set FieldingIndex; otherwise the index is shifted by
				// half the array, e.g. with 8 sets and FieldingIndex 2, a right-handed batsman
				// uses set 6.
				Fielders [i].IdlePosition = FieldingPositions [(BatsmanScript.SharedInstance.batsManType == BATSMAN_TYPE.LH_BATSMAN) ? FieldingIndex : FieldingIndex + FieldingPositions.Length / 2].GetChild (j++ ).position;
					}
					Fielders [i].StartFielder ();
				}
			}
		}

		public void OffFielderColliders(){
		}
		public void OffFielderCharacterController(){
			for (int i = 0; i < Fielders.Length; i++) {
				if (Fielders [i] != null) {
					Fielders [i].transform.GetComponent<CharacterController> ().enabled = false;
				}
			}
		}
		private void resetPlayers(){
			if (Runner.SharedInstance != null) {
				Runner.SharedInstance.StartRunner ();
			}
			if (BowlerScript.SharedInstance != null) {
				BowlerScript.SharedInstance.StartBowler ();
			}
		// Fielding state is cleared before spawnFielders starts the fielders below.
		Fielder.fieldingActivated = false;
			FielderIndexPrev = -1;
			spawnFielders ();
			if (BatsmanScript.SharedInstance != null) {
				BatsmanScript.SharedInstance.StartBatsMan ();
			}
			if (WicketKeeper.SharedInstance != null) {
				WicketKeeper.SharedInstance.StartWicketKeeper ();
			}
			Umpire.SharedInstance.UmpireStart ();
		}

		private void ActivateBatsMen(){
			if(isPlayerBatting)
			{	playerBatsMan_RH.gameObject.SetActive(true);
				OpponentBatsMan_RH.gameObject.SetActive(false);
			}else{
				playerBatsMan_RH.gameObject.SetActive(false);
				OpponentBatsMan_RH.gameObject.SetActive(true);
			}

			// Players are reset only after the matching batsman object has been activated.
			resetPlayers();
		}
		void resetPowerUps()
		{
			if(use_Power_BatMadUmpire)
			{
				use_Power_BatMadUmpire = false;
			}
			if(use_Power_VampireBatsMan)
			{
				use_Power_VampireBatsMan = false;
			}
			if(use_Power_SpringBat)
			{
				use_Power_SpringBat = false;
			}
			if(use_Power_BallMadUmpire)
			{
				use_Power_BallMadUmpire = false;
			}
			if(use_Power_FireBall)
			{
				use_Power_FireBall = false;
			}
			if(use_Power_SpeedBall)
			{
				use_Power_SpeedBall = false;
			}
		}
		void Adds(){
			
			if(SharedInstance != null) {
				
				if(currentState==INGAME_STATES.SET_BALL_CURSOR || currentState==INGAME_STATES.BATSMAN_ENTERING_GROUND  || currentState==INGAME_STATES.SET_SPIN_DIR || currentState==INGAME_STATES.READY_TO_PLAY  || currentState==INGAME_STATES.START_BOWLING || currentState==INGAME_STATES.SET_SPIN_DIR || currentState==INGAME_STATES.BOWLER_RETURN_BACK || currentState==INGAME_STATES.SET_BOWLING_SPEED ||  currentState==INGAME_STATES.SET_GAMEPLAY ||  currentState==INGAME_STATES.UMPIRE_DECISION || currentState == INGAME_STATES.SHOW_ENTIRE_GROUND_VIEW || currentState==INGAME_STATES.SHOW_PITCH || GameStates.currentState==GAME_STATE.LEADERBOARD || GameStates.currentState==GAME_STATE.STORE || currentState ==INGAME_STATES.TARGET_SCREEN || facebookpostflag || showFunModeTutorial || !GameManager.SharedInstance.isFunMode )
				{
						
				}else{
						

				}
			}else{

			}
		}



}
