/*
 * Draws the coin store and its purchase popups, the achievements list and the challenge-mode
 * picker as immediate-mode GUI, so each method is expected to run every frame while its game state
 * is current. The store screen reads the selection index from SwipeScrollableObjects and tints the
 * matching 3D item. It shows at most one of four popups, driven by the store_popup flags.
 * Confirming a purchase spends Total_Coins through Purchase_Items and writes the results to
 * PlayerPrefs. QuickChallenges stores LeagueSelectedNo, which the store's back button later reads
 * to pick the screen to return to. The achievement and challenge screens switch their scene
 * objects on when first drawn and off when the player leaves.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class GameManager : MonoBehaviour
{

	private void store ()
	{	
 	// The frame texture backs the four coin rows whose labels, price texts and buy buttons follow;
 	// each label sits a few pixels above its button, e.g. 1000 Coins at y 542 against its button
 	// at y 545.
 	gui.DrawTexture(0,495,960,135,IMAGE_TYPE.TEX_STORE_BUY_COINS_FRAME_ANDROID);

		if(JetFuel.InApp.UnibillAdapter.Instance._Currency != null && JetFuel.InApp.UnibillAdapter.Instance._Currency.Count >= 3)
		{
		}
		gui.Label(200,542,200,50,"1000 Coins",30,Color.white);
		gui.Label(200,570,200,50,"5000 Coins",30,Color.white);
		gui.Label(200,600,200,50,"10000 Coins",30,Color.white);
		gui.Label(200,515,200,50,"100 Coins",30,Color.white);
		// The 3D item carousel is re-enabled on every call and is only switched off again by the
		// back button.
		GameObject.Find("InAppSelection").transform.GetChild(0).gameObject.SetActive(true);
		DrawPowerStrip ();
		gui.Label(120,30,350,300,"STORE",55,new Color(1,0.7411765f,0));	
		
		
		// The three inactive page dots at x 460, 475 and 490 stand for selection options 0, 1 and
		// 2.
		gui.DrawTexture(460,485,10,10,IMAGE_TYPE.TEX_HELP_DOTS_SPRITE);
		gui.DrawTexture(475,485,10,10,IMAGE_TYPE.TEX_HELP_DOTS_SPRITE);
		gui.DrawTexture(490,485,10,10,IMAGE_TYPE.TEX_HELP_DOTS_SPRITE);
		
		// The active dot is drawn before the checks below update DotPos, so it shows the position
		// stored on the previous call.
		gui.DrawTexture(DotPos,485,10,10,IMAGE_TYPE.TEX_HELP_DOTS);
		// The selected item is tinted white and the other two grey; for options 0 to 2 exactly one
		// of the three checks matches, and any other value greys all three.
		if(SwipeScrollableObjects.currentSelectedOption == 0)
		{
			DotPos = 460;
		GameObject.Find("InAppSelection").transform.GetChild(0).GetChild(0).GetComponent<Renderer>().material.color= Color.white;
		
		}
		else
		{
				GameObject.Find("InAppSelection").transform.GetChild(0).GetChild(0).GetComponent<Renderer>().material.color= new Color(0.4784F,0.4352f,0.4352f,1);
		}
		if(SwipeScrollableObjects.currentSelectedOption == 1)
		{
			DotPos = 475;
		GameObject.Find("InAppSelection").transform.GetChild(0).GetChild(1).GetComponent<Renderer>().material.color= Color.white;
		
		}
		else
		{
				GameObject.Find("InAppSelection").transform.GetChild(0).GetChild(1).GetComponent<Renderer>().material.color= new Color(0.4784F,0.4352f,0.4352f,1);
		}
		if(SwipeScrollableObjects.currentSelectedOption == 2)
		{
			DotPos = 490;
		GameObject.Find("InAppSelection").transform.GetChild(0).GetChild(2).GetComponent<Renderer>().material.color= Color.white;
		
		}
		else
		{
				GameObject.Find("InAppSelection").transform.GetChild(0).GetChild(2).GetComponent<Renderer>().material.color= new Color(0.4784F,0.4352f,0.4352f,1);
		}
		
		// Prices are read from _Currency indices 0 to 2, so the coin buttons appear only once at
		// least three entries exist.
		if(JetFuel.InApp.UnibillAdapter.Instance._Currency != null && JetFuel.InApp.UnibillAdapter.Instance._Currency.Count >= 3)
		{
			
			
			
			
			if(gui.Button(638,545,100,26,IMAGE_TYPE.BTN_STORE_BUY_NORMAL, IMAGE_TYPE.BTN_STORE_BUY_ACTIVE,false,null,""))
			{
				// A buy tap is ignored while any popup is open, so no purchase starts behind a
				// dialog.
				if(!store_popup && !store_popup_success && !store_popup_insufficient_coins && !store_popup_Not_Succesfull)
				{
				unibillAdapter.InitPurchase(Purchase.Items.COINS_1000);
				}
			}
			gui.Label(648,547,200,50,JetFuel.InApp.UnibillAdapter.Instance._Currency[0],20,Color.white);	
		
		
			
			if(gui.Button(638,573,100,26,IMAGE_TYPE.BTN_STORE_BUY_NORMAL, IMAGE_TYPE.BTN_STORE_BUY_ACTIVE,false,null,""))
			{
				if(!store_popup && !store_popup_success && !store_popup_insufficient_coins && !store_popup_Not_Succesfull)
				{
				unibillAdapter.InitPurchase(Purchase.Items.COINS_5000);
				}
			}
			gui.Label(648,575,200,50,JetFuel.InApp.UnibillAdapter.Instance._Currency[1],20,Color.white);	
		
		
		
			if(gui.Button(638,602,100,26,IMAGE_TYPE.BTN_STORE_BUY_NORMAL, IMAGE_TYPE.BTN_STORE_BUY_ACTIVE,false,null,""))
			{
				if(!store_popup && !store_popup_success && !store_popup_insufficient_coins && !store_popup_Not_Succesfull)
				{
				unibillAdapter.InitPurchase(Purchase.Items.COINS_10000);
				}
			}
				gui.Label(648,604,200,50,JetFuel.InApp.UnibillAdapter.Instance._Currency[2],20,Color.white);	
		
			
			// The top row offers free coins through a rewarded ad instead of an in-app purchase,
			// behind the same popup guard.
			if(gui.Button(638,518,100,26,IMAGE_TYPE.BTN_STORE_BUY_NORMAL, IMAGE_TYPE.BTN_STORE_BUY_ACTIVE,false,null,""))
			{
				if(!store_popup && !store_popup_success && !store_popup_insufficient_coins && !store_popup_Not_Succesfull)
				{
					AdmobAdapter.Instance.ShowRewardedAtFreeCoins();
				
				}
				
			}
			gui.Label(648,522,200,50,"FREE",20,Color.white);	
			
		}
		
		
		// Each popup branch clears the other three flags, so when several are set the first in
		// this order wins: confirmation, success, insufficient coins, failure. A Yes in the
		// confirmation sets success or insufficient coins during the same call, and the branch
		// after it then draws that result straight away.
		if(store_popup)
		{
			store_popup_success = false;
			store_popup_Not_Succesfull = false;
			store_popup_insufficient_coins = false;
			PopUp_Confirmation();
		}
		if(store_popup_success)
		{
			store_popup = false;
			store_popup_Not_Succesfull = false;
			store_popup_insufficient_coins = false;
			PopUP_Success();
		}
		if(store_popup_insufficient_coins)
		{
			store_popup = false;
			store_popup_success = false;
			store_popup_Not_Succesfull = false;
			PopUp_Insufficient_Coins();
		}
		if(store_popup_Not_Succesfull)
		{
			store_popup = false;
			store_popup_success = false;
			store_popup_insufficient_coins = false;
			PopUP_Not_SuccessFull();
		}
		// Back and Purchase are only offered while no popup is showing.
		if(!store_popup_insufficient_coins && !store_popup && !store_popup_success && !store_popup_Not_Succesfull )
		{if(gui.Button(23, 435, 163, 68,  IMAGE_TYPE.BTN_BACK_NORMAL, IMAGE_TYPE.BTN_BACK_ACTIVE,false,null,""))
		
		{	AdmobAdapter.Instance.isFreeCoinsAdShown = false;
	// Leaving resets both ad flags and hides the carousel before the return state is chosen.
	AdmobAdapter.Instance.isDoubleAdShown = false;	Debug.Log("AS Caled");
			GameObject.Find("InAppSelection").transform.GetChild(0).gameObject.SetActive(false);
				// Return target: the main menu if the store was entered from there. Otherwise,
				// with a SwipeScrollableObjects2 option from 0 to 14, it is the previous state
				// while an InGamecontroller exists, the spin screen when isgatchGame is set, or
				// else the challenge screen chosen by LeagueSelectedNo. From GAME_DECISION the
				// state is left as is, and anything else goes back to previousState.
				if(GameStates.previousState  ==  GAME_STATE.MAIN_MENU)
 				{
		 		GameStates.SetCurrent_State_TO(GAME_STATE.MAIN_MENU);
					
				}
				else 
		if(SwipeScrollableObjects2.currentSelectedOption >= 0 && SwipeScrollableObjects2.currentSelectedOption <15)
		{
				if(InGamecontroller.SharedInstance != null)
		 		GameStates.SetCurrent_State_TO(GameStates.previousState);
				else if(isgatchGame)
		 		GameStates.SetCurrent_State_TO(GAME_STATE.SPIN_TO_WIN);
				else 
				switch (LeagueSelectedNo) {
				// LeagueSelectedNo is set by QuickChallenges; values 1 and 2 return to the matching
				// sub challenge, 3 (no round screen) to the leagues, while 4, 5 and any other value
				// leave the state unchanged.
				case 1:
					GameStates.SetCurrent_State_TO(GAME_STATE.SUB_CHALLANGES_ONE);
					break;
				case 2:
					GameStates.SetCurrent_State_TO(GAME_STATE.SUB_CHALLANGES_TWO);
					break;
				case 3:
					GameStates.SetCurrent_State_TO(GAME_STATE.QUICK_CHALLANGES);
					break;
				case 4:
					break;
				case 5:
					break;
				default:
					break;
				}
		}
		else
		if(GameStates.previousState ==GAME_STATE.GAME_DECISION)			
		{

	 	
		}
	else
	{
                 GameStates.SetCurrent_State_TO(GameStates.previousState);
		
	}}}
		
		if(!store_popup_insufficient_coins && !store_popup && !store_popup_success && !store_popup_Not_Succesfull)
		{if(gui.Button(740,435,211,68,IMAGE_TYPE.BTN_STORE_PURCHASE_NORMAL, IMAGE_TYPE.BTN_STORE_PURCHASE_ACTIVE,false,null,""))
		{
		// Purchase only opens the confirmation popup; coins are spent after Yes in
		// PopUp_Confirmation.
		store_popup = true;
		}
		}
	}
	


	/// <summary>
	/// Spends Total_Coins on the carousel option and saves the new balance under Initial_coin.
	/// Options 0 and 2 are one-off bat upgrades guarded by the Coins5000 and Coins10000 flags, and
	/// each makes Bat1 or Bat2 the only active bat. Option 1 costs 1000 and can be bought again and
	/// again. Any refusal, including an already owned bat, raises store_popup_insufficient_coins.
	/// The bat strings are only changed here; the caller writes them to PlayerPrefs.
	/// </summary>
	void Purchase_Items()
	{
				      if(SwipeScrollableObjects.currentSelectedOption == 0)
				      {
				      				      // Example: with Total_Coins 6000 and Coins5000 still 0,
				      				      // the balance drops to 1000, Bat1 becomes the active bat
				      				      // and the flag is set to 1, so a second attempt fails
				      				      // even with enough coins.
				      				      if(Total_Coins>=5000 && PlayerPrefs.GetInt("Coins5000") == 0)
				      {
				      	Total_Coins = Total_Coins - 5000;
						PlayerPrefs.SetInt ("Initial_coin", Total_Coins);

					Bat1 = "true";
				
							Bat0 = "false";
							Bat2 = "false";
						PlayerPrefs.SetInt("Coins5000", 1);
						FlurryIntegration.SharedInstance.LogEventsFlurry(""+ANALYTICS_EVENTS.BAT_POWER_MULTIPLIER_BAT1);
				}
				else
				{
				store_popup_insufficient_coins = true;
				
				}}
			if(SwipeScrollableObjects.currentSelectedOption== 1)
				{
					if(Total_Coins >= 1000) 
						{
							Total_Coins = Total_Coins - 1000;
							PlayerPrefs.SetInt ("Initial_coin", Total_Coins);
							// The 1000-coin power-up pack credits whichever mode is being played:
							// 5 to the IPL or weekly tournament count, or 25 to the regular total,
							// each under its own PlayerPrefs key. Only the IPL count is also
							// posted to the server.
							if(isPlayingIPL)
								{
									IPL_Total_PowerUp = IPL_Total_PowerUp + 5;
									PlayerPrefs.SetInt("IPLTotal_PowerUp",IPL_Total_PowerUp);
									PostIPLDataToServer();
								}
								else if(isPlayingWeekly_Tournament)
								{
					
									Weekly_Total_PowerUp = Weekly_Total_PowerUp + 5;
									PlayerPrefs.SetInt ("WTotal_PowerUp", Weekly_Total_PowerUp);
								}
								else
								{
				
									Total_PowerUp = Total_PowerUp + 25;
				

									PlayerPrefs.SetInt("Total_PowerUp", Total_PowerUp);
								}
						}
						else
						{
							store_popup_insufficient_coins = true;
				
						}
		}
		
		if(SwipeScrollableObjects.currentSelectedOption == 2)
				{
			if(Total_Coins>=10000 && PlayerPrefs.GetInt("Coins10000") == 0)

		{
				Total_Coins = Total_Coins - 10000;
				PlayerPrefs.SetInt("Initial_coin",Total_Coins);


					Bat2 = "true";
						
							Bat0 = "false";
							Bat1 = "false";
						PlayerPrefs.SetInt("Coins10000", 1);
						FlurryIntegration.SharedInstance.LogEventsFlurry(""+ANALYTICS_EVENTS.BAT_POWER_MULTIPLIER_BAT2);

		}
		else
		{
		store_popup_insufficient_coins = true;
	
		}
				
				}
	}
	
	/// <summary>
	/// Shown for any refusal from Purchase_Items; the text checks the one-off flags against the
	/// current selection to tell an owned bat apart from a short balance.
	/// </summary>
	private void PopUp_Insufficient_Coins()
	{gui.isBackKeyPressed = false;
		isTouchedorNot = true;
		gui.DrawTexture(0,0,960,670,IMAGE_TYPE.TEX_PAUSE_MENU_BG);
		if((PlayerPrefs.GetInt("Coins5000") == 1 && SwipeScrollableObjects.currentSelectedOption == 0)
		 ||(PlayerPrefs.GetInt("Coins10000") == 1 && SwipeScrollableObjects.currentSelectedOption == 2))
		{
				gui.Label(305,270,600,150, "You have already purchased this ",26,Color.white);
				
		}
		else
		 gui.Label(305,270,600,150, "Insufficient Coins !\n\n Buy or Win more Coins ! ",26,Color.white);
		
		
		
		if(gui.Button(400,370,151,69,IMAGE_TYPE.BTN_OK_NORMAL, IMAGE_TYPE.BTN_OK_ACTIVE,false,null,""))
				{store_popup_insufficient_coins = false;
					// The coroutine clears isTouchedorNot after half a second. WaitForSeconds runs
					// on scaled time, so with Time.timeScale at zero it would not finish, and the
					// flag is cleared here instead.
					StartCoroutine("waitForSomeTime_Touch");
				if(Time.timeScale <=0f)
					{
		
						isTouchedorNot = false;
			
					}
					// When the popup is opened from GAME_DECISION, OK moves the player into the
					// store.
					if(GameStates.currentState == GAME_STATE.GAME_DECISION)
			 	GameStates.SetCurrent_State_TO(GAME_STATE.STORE);
				}
	}
	/// <summary>
	/// Blocks touch input through isTouchedorNot while drawn. Yes runs Purchase_Items, shows the
	/// success popup unless insufficient coins was raised, and then saves all three bat strings. No
	/// just closes the popup.
	/// </summary>
	private void PopUp_Confirmation()
	 {
		isTouchedorNot = true;
		gui.DrawTexture(0,0,960,640,IMAGE_TYPE.TEX_PAUSE_MENU_BG);
		gui.Label(355,235,250,150,"Are You Sure You Want To Purchase ? ",26,Color.white,TextAnchor.UpperCenter);
		if(gui.Button(314,353,151,68,IMAGE_TYPE.BTN_YES_NORMAL, IMAGE_TYPE.BTN_YES_ACTIVE,false,null,""))
		{
			store_popup = false;
			StartCoroutine("waitForSomeTime_Touch");
				if(Time.timeScale <=0f)
				{
		
			isTouchedorNot = false;
			
				}
			Purchase_Items();
			store_popup_success = !store_popup_insufficient_coins;
			PlayerPrefs.SetString("Bat0", "" + Bat0);
			PlayerPrefs.SetString("Bat1", "" + Bat1);
			PlayerPrefs.SetString("Bat2", "" + Bat2);
		}
		if(gui.Button(513,353,151,68,IMAGE_TYPE.BTN_NO_NORMAL,IMAGE_TYPE.BTN_NO_ACTIVE,false,null,""))
		{
			store_popup = false;
		StartCoroutine("waitForSomeTime_Touch");
				if(Time.timeScale <=0f)
				{
		
			isTouchedorNot = false;
			
				}
		}}
	
	/// <summary>
	/// Releases the touch block 0.5 seconds of scaled game time after a popup button is pressed.
	/// </summary>
	IEnumerator waitForSomeTime_Touch()
	 {
 	yield return new WaitForSeconds(0.5f);
 	isTouchedorNot = false;
 	}
	/// <summary>
	/// The success and failure popups only clear their own flag on OK, which brings back the
	/// store's normal buttons.
	/// </summary>
	private void PopUP_Success()
	{gui.DrawTexture(0,0,960,640,IMAGE_TYPE.TEX_PAUSE_MENU_BG);
		gui.Label(375,235,300,150, "Purchased Successfull.",26,Color.white);
		if(gui.Button(415,353,162,79,IMAGE_TYPE.BTN_OK_NORMAL, IMAGE_TYPE.BTN_OK_ACTIVE,false,null,""))
		{
				store_popup_success = false;
		}
	}
	private void PopUP_Not_SuccessFull()
	{gui.DrawTexture(0,0,960,640,IMAGE_TYPE.TEX_PAUSE_MENU_BG);
		gui.Label(375,235,250,150, "Purchase Not Success.",26,Color.white);
		if(gui.Button(415,350,151,68,IMAGE_TYPE.BTN_OK_NORMAL, IMAGE_TYPE.BTN_OK_ACTIVE,false,null,""))
		{ 
			store_popup_Not_Succesfull = false;
		}
	}
	
	
	/// <summary>
	/// Activates the achievement list object the first time it is drawn, then draws the header and
	/// the two tabs and fills the rows through DoWindow. Back hides the list and returns to
	/// previousState.
	/// </summary>
	private void Achievements()
	{
	if(!GameObject.Find("AchievementBatting").transform.GetChild(0).gameObject.activeSelf)
		{
		GameObject.Find("AchievementBatting").transform.GetChild(0).gameObject.SetActive(true);
		}

	

	gui.DrawTexture(288,47,420,40,IMAGE_TYPE.TEXT_ACHIEVEMENTS);

		if(gui.Button(58,564,163,68,IMAGE_TYPE.BTN_BACK_NORMAL,IMAGE_TYPE.BTN_BACK_ACTIVE,false,null,""))
		{
			GameObject.Find("AchievementBatting").transform.GetChild(0).gameObject.SetActive(false);
			GameStates.SetCurrent_State_TO(GameStates.previousState);
		}
		
		// The tab textures only show which tab is active; invisible buttons over the same
		// rectangles switch the tab and reset the scroll to the top.
		if(Achievement_Batting_Tab)
		{
		gui.DrawTexture(64,51,93,109,IMAGE_TYPE.BTN_ACHIEVEMENT_BATTING_ACTIVE);
		gui.DrawTexture(834,52,93,109,IMAGE_TYPE.BTN_ACHIEVEMENT_BOWLING_NORMAL);
		}
		else
		{
		gui.DrawTexture(64,51,93,109,IMAGE_TYPE.BTN_ACHIEVEMENT_BATTING_NORMAL);
		gui.DrawTexture(834,52,93,109,IMAGE_TYPE.BTN_ACHIEVEMENT_BOWLING_ACTIVE);
		}
		
		if(gui.Button(64,51,93,109,"",GUIStyle.none))
		{
				Achievement_Batting_Tab = true;
				scrollPosition.y = 0;
		}
		if(gui.Button(834,52,93,109,"",GUIStyle.none))
		{
			
			
			Achievement_Batting_Tab = false;
			scrollPosition.y = 0;
		}
		DoWindow(0);
	}
	
	/// <summary>
	/// Writes titles, details and lock icons into 13 fixed rows of the scene list. The batting tab
	/// uses entries 0 to 12 of the name arrays and the other tab uses entries 13 to 25. A row shows
	/// the unlocked texture when the PlayerPrefs value under its AchievementIcons key is non-zero.
	/// The texts are reassigned on every call.
	/// </summary>
	void DoWindow(int windowID)
	{
	if( Achievement_Batting_Tab )
	{

	
		
		// The list object is looked up once and cached; the bowling branch below uses this cached
		// reference.
		if(achievementList == null)
		{
			achievementList = GameObject.Find("AchievementBatting").transform.GetChild(0).GetChild(0).gameObject;
		}
		int z = 0,totalAchieve=0;
		for(int i = 0;i < 13; i++)
		{
		TextMesh titleText = achievementList.transform.GetChild(i).GetChild(1).GetComponent<TextMesh>();
		titleText.text = AchievementIcons1[i];

		TextMesh detailText = achievementList.transform.GetChild(i).GetChild(2).GetComponent<TextMesh>();
		detailText.text = AchievementIconsDetail1[i];
			if(PlayerPrefs.GetInt(AchievementIcons[i])== 0)
		achievementList.transform.GetChild(i).GetChild(0).GetComponent<Renderer>().material.mainTexture = (Texture2D)Resources.Load("TEXTURES/TEX_LOCK");
			else
		achievementList.transform.GetChild(i).GetChild(0).GetComponent<Renderer>().material.mainTexture = (Texture2D)Resources.Load("TEXTURES/TEX_UNLOCK");
		z++;
		totalAchieve++;
		}
		}
		if( ! Achievement_Batting_Tab )
		{
			int achievementIndex = 13,totalAchieve=0;
		for(int i = 0;i <13; i++)
		{
			// achievementIndex runs from 13 to 25, so row maps it onto rows 0 to 12; for example
			// achievementIndex = 13 gives row = 0 and achievementIndex = 25 gives row = 12. The name
			// arrays need at least 26 entries.
			int row  = Mathf.Abs(13-achievementIndex);
		TextMesh titleText = achievementList.transform.GetChild(row).GetChild(1).GetComponent<TextMesh>();
		titleText.text = AchievementIcons1[achievementIndex];

		TextMesh detailText = achievementList.transform.GetChild(row).GetChild(2).GetComponent<TextMesh>();
		detailText.text = AchievementIconsDetail1[achievementIndex];
				if(PlayerPrefs.GetInt(AchievementIcons[achievementIndex])== 0)
		achievementList.transform.GetChild(row).GetChild(0).GetComponent<Renderer>().material.mainTexture = (Texture2D)Resources.Load("TEXTURES/TEX_LOCK");
			else
		achievementList.transform.GetChild(row).GetChild(0).GetComponent<Renderer>().material.mainTexture = (Texture2D)Resources.Load("TEXTURES/TEX_UNLOCK");
		achievementIndex++;
		totalAchieve++;
		}
		
		}
	}
	
 	/// <summary>
 	/// Converts a touch to a list row. Unity touch y counts up from the bottom, so it is flipped,
 	/// shifted by the scroll offset and both margins, then divided by the row height. Example:
 	/// screen height 640, touch y 440, scroll 50, margins 20 and 30 and row height 100 give (200 +
 	/// 50 - 50) / 100 = row 2.
 	/// </summary>
 	private int TouchToRowIndex(Vector2 touchPos)
	{ 
	
	 float	normalisedY = Screen.height - touchPos.y;
		normalisedY += scrollPosition.y;
		normalisedY -= windowMargin.y;
		normalisedY -= listMargin.y;
	
		int rowNum = (int)(normalisedY / rowSize.y);
	// The row number is capped at numRows.
	rowNum = Mathf.Min(rowNum, numRows);
	return rowNum;
	
	}
	
	/// <summary>
	/// Shows the challenge-mode picker; the scene object is enabled and the swipe state reset only
	/// when the picker is first activated.
	/// </summary>
	void QuickChallenges()
	{
	 if(!GameObject.Find("QuickChallenges").transform.GetChild(0).gameObject.activeSelf)
		{
		GameObject.Find("QuickChallenges").transform.GetChild(0).gameObject.SetActive(true);
		SwipeControl2.SharedInstance.ResetValues();
		}

		gui.Label(243, 26, 475, 60, "CHALLENGE MODE", 58,myOrangeColor);

			// Back clears challenge mode and both selection indices, so the picker reopens on the
			// first entry, then returns to team selection.
			if(gui.Button(113,530,163,68,IMAGE_TYPE.BTN_BACK_NORMAL,IMAGE_TYPE.BTN_BACK_ACTIVE,false,null,""))
			{
				isPlayingQuickChallenges = false;
		 		SwipeControl2.SharedInstance.ResetValues();
				SwipeControl2.SharedInstance.currentValue = 0;
				SwipeScrollableObjects1.currentSelectedOption = 0;
				GameObject.Find("QuickChallenges").transform.GetChild(0).gameObject.SetActive(false);
				GameStates.SetCurrent_State_TO(GAME_STATE.SELECT_TEAM_TOUR);
			}
			// Continue appears only when the PlayerPrefs key for the selected challenge holds 1.
			if(PlayerPrefs.GetInt(QuickChallengeIconsDetail_Prefs[SwipeScrollableObjects1.currentSelectedOption]) == 1 ) 
			{
				if(gui.Button(670,530,211,68,IMAGE_TYPE.BTN_CONTINUE_NORMAL,IMAGE_TYPE.BTN_CONTINUE_ACTIVE,false,null,""))
				{
				Debug.Log("Continue9");
				
				SwipeControl2.SharedInstance.ResetValues();
				GameObject.Find("QuickChallenges").transform.GetChild(0).gameObject.SetActive(false);
				// Options 0 and 1 open their own sub-challenge screens, while options 2 to 4 share
				// QUICK_CHALLANGES. Each option stores a LeagueSelectedNo from 1 to 5, which the
				// store's back button reads.
				switch (SwipeScrollableObjects1.currentSelectedOption) {
				case 0:
					GameStates.SetCurrent_State_TO(GAME_STATE.SUB_CHALLANGES_ONE);
					LeagueSelectedNo = 1;
					break;
				case 1:
					GameStates.SetCurrent_State_TO(GAME_STATE.SUB_CHALLANGES_TWO);
					LeagueSelectedNo = 2;
					break;
				case 2:
					GameStates.SetCurrent_State_TO(GAME_STATE.QUICK_CHALLANGES);
					LeagueSelectedNo = 3;
					break;
				case 3:
					GameStates.SetCurrent_State_TO(GAME_STATE.QUICK_CHALLANGES);
					LeagueSelectedNo = 4;
					break;
				case 4:
					GameStates.SetCurrent_State_TO(GAME_STATE.QUICK_CHALLANGES);
					LeagueSelectedNo = 5;
					break;

				default:
					break;
				}
				}
			}
		// The challenge list is drawn after the buttons on every call.
		QuickChallengesWindow(0);
	}
	
}
