/*
 * Draws and drives the quick-challenge screens: the league list, the two league round screens, the
 * pay-or-clear prompt, an insufficient-coins popup, a trophy win-condition popup and an about
 * screen. Each screen draws through gui on every call, and a button's branch runs in the same call
 * that reports the press, usually by setting a new state through GameStates. Progress lives in
 * PlayerPrefs: an int of 1 under a round's key marks it unlocked, and SC_First_StarCountN and
 * SC_Second_StarCountN hold the stars of rounds 1 to 15 of the first and second league. The
 * selected round comes from SwipeScrollableObjects2.currentSelectedOption and the league from
 * LeagueSelectedNo. CheckCoinsForQuickChallenges either loads the round or opens
 * Complete_Previous_Quick_Challenge, which charges coins by round index and saves Total_Coins.
 */
using System;
using UnityEngine;

public partial class GameManager : MonoBehaviour {

	/// <summary>
	/// Fills the league list. It finds the objects container once and caches it, then writes the
	/// first league's star total as " = N / 45" onto child 0 and into QC_Total_Star_First. When the
	/// second league's unlock key is 1 it does the same for child 1 and QC_Total_Star_Second. The
	/// 45 is 15 rounds times the three titleStar objects each round tile has.
	/// </summary>
	void QuickChallengesWindow(int windowID)
	{
		if (quickChallengeObjects == null) {
			quickChallengeObjects = GameObject.Find ("QuickChallenges/BackGround/Objects");
		}
		if (quickChallengeObjects.transform.GetChild(0)!=null)
		{
			if(quickChallengeObjects.transform.GetChild(0).Find("trophyStarValue")!=null)
			{
				quickChallengeObjects.transform.GetChild(0).Find("trophyStarValue").GetComponent<TextMesh>()
					.text= " = "+(PlayerPrefs.GetInt("SC_First_StarCount1")+PlayerPrefs.GetInt("SC_First_StarCount2")+PlayerPrefs.GetInt("SC_First_StarCount3")+PlayerPrefs.GetInt("SC_First_StarCount4")+PlayerPrefs.GetInt("SC_First_StarCount5")
						+PlayerPrefs.GetInt("SC_First_StarCount6")+PlayerPrefs.GetInt("SC_First_StarCount7")+PlayerPrefs.GetInt("SC_First_StarCount8")+PlayerPrefs.GetInt("SC_First_StarCount9")+PlayerPrefs.GetInt("SC_First_StarCount10")
						+PlayerPrefs.GetInt("SC_First_StarCount11")+PlayerPrefs.GetInt("SC_First_StarCount12")+PlayerPrefs.GetInt("SC_First_StarCount13")+PlayerPrefs.GetInt("SC_First_StarCount14")+PlayerPrefs.GetInt("SC_First_StarCount15"))+" / 45";
			}
		}
		// The same sum is stored whether or not the label exists. For example, 3, 2 and 0 stars in
		// rounds 1 to 3 and none elsewhere give 5 and the label " = 5 / 45".
		QC_Total_Star_First=PlayerPrefs.GetInt("SC_First_StarCount1")+PlayerPrefs.GetInt("SC_First_StarCount2")+PlayerPrefs.GetInt("SC_First_StarCount3")+PlayerPrefs.GetInt("SC_First_StarCount4")+PlayerPrefs.GetInt("SC_First_StarCount5")
			+PlayerPrefs.GetInt("SC_First_StarCount6")+PlayerPrefs.GetInt("SC_First_StarCount7")+PlayerPrefs.GetInt("SC_First_StarCount8")+PlayerPrefs.GetInt("SC_First_StarCount9")+PlayerPrefs.GetInt("SC_First_StarCount10")
			+PlayerPrefs.GetInt("SC_First_StarCount11")+PlayerPrefs.GetInt("SC_First_StarCount12")+PlayerPrefs.GetInt("SC_First_StarCount13")+PlayerPrefs.GetInt("SC_First_StarCount14")+PlayerPrefs.GetInt("SC_First_StarCount15");
		
		// The second league's total is shown and stored only while
		// QuickChallengeIconsDetail_Prefs[1] reads 1; otherwise QC_Total_Star_Second keeps
		// whatever value it already had.
		if (PlayerPrefs.GetInt(QuickChallengeIconsDetail_Prefs[1]) == 1) {
					if (quickChallengeObjects.transform.GetChild (1) != null) {
						if (quickChallengeObjects.transform.GetChild (1).Find ("trophyStarValue") != null) {
							quickChallengeObjects.transform.GetChild (1).Find ("trophyStarValue").GetComponent<TextMesh> ()
						.text = " = " + (PlayerPrefs.GetInt ("SC_Second_StarCount1") + PlayerPrefs.GetInt ("SC_Second_StarCount2") + PlayerPrefs.GetInt ("SC_Second_StarCount3") + PlayerPrefs.GetInt ("SC_Second_StarCount4") + PlayerPrefs.GetInt ("SC_Second_StarCount5")
							+ PlayerPrefs.GetInt ("SC_Second_StarCount6") + PlayerPrefs.GetInt ("SC_Second_StarCount7") + PlayerPrefs.GetInt ("SC_Second_StarCount8") + PlayerPrefs.GetInt ("SC_Second_StarCount9") + PlayerPrefs.GetInt ("SC_Second_StarCount10")
							+ PlayerPrefs.GetInt ("SC_Second_StarCount11") + PlayerPrefs.GetInt ("SC_Second_StarCount12") + PlayerPrefs.GetInt ("SC_Second_StarCount13") + PlayerPrefs.GetInt ("SC_Second_StarCount14") + PlayerPrefs.GetInt ("SC_Second_StarCount15")) + " / 45";
						}
					} 
					QC_Total_Star_Second = PlayerPrefs.GetInt ("SC_Second_StarCount1") + PlayerPrefs.GetInt ("SC_Second_StarCount2") + PlayerPrefs.GetInt ("SC_Second_StarCount3") + PlayerPrefs.GetInt ("SC_Second_StarCount4") + PlayerPrefs.GetInt ("SC_Second_StarCount5")
						+ PlayerPrefs.GetInt ("SC_Second_StarCount6") + PlayerPrefs.GetInt ("SC_Second_StarCount7") + PlayerPrefs.GetInt ("SC_Second_StarCount8") + PlayerPrefs.GetInt ("SC_Second_StarCount9") + PlayerPrefs.GetInt ("SC_Second_StarCount10")
						+ PlayerPrefs.GetInt ("SC_Second_StarCount11") + PlayerPrefs.GetInt ("SC_Second_StarCount12") + PlayerPrefs.GetInt ("SC_Second_StarCount13") + PlayerPrefs.GetInt ("SC_Second_StarCount14") + PlayerPrefs.GetInt ("SC_Second_StarCount15");
				}
		// Children 0 to 4 are the five league tiles. Each needs title and Lock children carrying a
		// TextMesh and a Renderer. A tile shows the lock texture while its
		// QuickChallengeIconsDetail_Prefs key is 0 or unset, and the unlock texture for any other
		// value.
		for (int i=0;i<=4;i++)
		{
			TextMesh textMesh=quickChallengeObjects.transform.GetChild(i).Find("title").GetComponent<TextMesh>();
			textMesh.text=QuickChallengeIconsDetail[i];
			
			if(PlayerPrefs.GetInt(QuickChallengeIconsDetail_Prefs[i])==0){
				quickChallengeObjects.transform.GetChild(i).Find("Lock").GetComponent<Renderer>().material.mainTexture=(Texture2D)Resources.Load("TEXTURES/TEX_QUICKCHALLENGE_LOCK");
			}else{
				quickChallengeObjects.transform.GetChild(i).Find("Lock").GetComponent<Renderer>().material.mainTexture=(Texture2D)Resources.Load("TEXTURES/TEX_QUICKCHALLENGE_UNLOCK");
			}
		}
	}

	/// <summary>
	/// Draws a full 960x640 win-condition panel over the current screen. OK clears
	/// isTrophyWin_Condition, which SubChallenges_One checks before drawing this panel and before
	/// acting on its own Back and Continue buttons.
	/// </summary>
	void Trophy_Win_Condition()
	{
		gui.DrawTexture(0,0,960,640,IMAGE_TYPE.TEX_QUICKCHALLENGE_POPUP_WIN_CONDITION_BG);
		gui.DrawTexture(629,288,92,175,IMAGE_TYPE.TEX_QUICKCHALLENGE_POPUP_WIN_CONDITION_TROPHY_1);
		gui.DrawTexture(260,315,305,125,IMAGE_TYPE.TEX_QUICKCHALLENGE_POPUP_WIN_TEXT_CONDITION);

		if(gui.Button(435,500,132,75,IMAGE_TYPE.BTN_QUICKCHALLENGE_OK_NORMAL,IMAGE_TYPE.BTN_QUICKCHALLENGE_OK_ACTIVE))
		{
			isTrophyWin_Condition=false;
		}
	}

	/// <summary>
	/// Round screen for the first league. It makes sure the first child of SubChallanges1 is
	/// active, then draws the heading and the Back and Continue buttons. Next it refreshes the 15
	/// round tiles through SubChallenges_One_Window(0), and it draws the win-condition popup last
	/// so it sits on top.
	/// </summary>
	void SubChallenges_One()
	{
		// GameObject.Find only returns active objects, so SubChallanges1 itself has to stay
		// active; only its first child is toggled on and off.
		if(!GameObject.Find("SubChallanges1").transform.GetChild(0).gameObject.activeSelf)
		{
			GameObject.Find("SubChallanges1").transform.GetChild(0).gameObject.SetActive(true);
		}

		gui.Label(243, 38, 700, 50, "RULE THE NATION LEAGUE" , 45, myOrangeColor);
		
		// gui.Button is evaluated before the flag, so while the win-condition popup is up the
		// button is still drawn but its press is ignored.
		if(gui.Button(113,530,163,68,IMAGE_TYPE.BTN_BACK_NORMAL,IMAGE_TYPE.BTN_BACK_ACTIVE) && (!isTrophyWin_Condition)){

			// The tiles are hidden before the state changes so they are not left showing under the
			// league list.
			GameObject.Find("SubChallanges1").transform.GetChild(0).gameObject.SetActive(false);
			GameStates.SetCurrent_State_TO(GAME_STATE.QUICK_CHALLANGES);
		}

		if(gui.Button(670,530,211,68,IMAGE_TYPE.BTN_CONTINUE_NORMAL,IMAGE_TYPE.BTN_CONTINUE_ACTIVE) && (!isTrophyWin_Condition )){
			Debug.Log("Continue10");
			FlurryIntegration.SharedInstance.LogEventsFlurry(""+ANALYTICS_EVENTS.SUB_CHALLANGES);
			
			GameObject.Find("SubChallanges1").transform.GetChild(0).gameObject.SetActive(false);
			// Either loads the round or opens the pay-or-clear prompt, depending on the selected
			// round's unlock key; the tiles were hidden just before because both targets are other
			// screens.
			CheckCoinsForQuickChallenges();
		}

		SubChallenges_One_Window(0);
		// Drawn after the tiles and buttons so it overlays them.
		if (isTrophyWin_Condition) {
			Trophy_Win_Condition();
				}
	}

	/// <summary>
	/// Second league's round screen. It works like SubChallenges_One but has no win-condition popup
	/// and no gating, so Back and Continue always respond; its tiles come from
	/// SubChallenges_One_Window(1).
	/// </summary>
	void SubChallenges_Two()
	{
		if(!GameObject.Find("SubChallanges2").transform.GetChild(0).gameObject.activeSelf)
		{
			GameObject.Find("SubChallanges2").transform.GetChild(0).gameObject.SetActive(true);
		}

		gui.Label(230, 38, 700, 45, "SUPER SLOGGER LEAGUE" , 45, myOrangeColor);
		
		if(gui.Button(113,530,163,68,IMAGE_TYPE.BTN_BACK_NORMAL,IMAGE_TYPE.BTN_BACK_ACTIVE)){
			
			GameObject.Find("SubChallanges2").transform.GetChild(0).gameObject.SetActive(false);
			GameStates.SetCurrent_State_TO(GAME_STATE.QUICK_CHALLANGES);
		}

		if(gui.Button(670,530,211,68,IMAGE_TYPE.BTN_CONTINUE_NORMAL,IMAGE_TYPE.BTN_CONTINUE_ACTIVE)){
			Debug.Log("Continue11");
			GameObject.Find("SubChallanges2").transform.GetChild(0).gameObject.SetActive(false);
			CheckCoinsForQuickChallenges();
			FlurryIntegration.SharedInstance.LogEventsFlurry(""+ANALYTICS_EVENTS.SUB_CHALLANGES);
		}

		SubChallenges_One_Window(1);
	}

	/// <summary>
	/// Routes Continue from a round screen. If the selected round's unlock key for league 1 or 2 is
	/// 1, it moves to QUICK_CHALLANGES_LOAD and calls Quick_Challenge_CoinsDeduction; otherwise it
	/// moves to COMPLETE_PREVIOUS_QUICK_CHALLANGES. The three round groups (0–2, 3–8, 9–14) take
	/// the same branches, and only the first also logs which league was picked. Any other option,
	/// or any other league number, changes nothing.
	/// </summary>
	void CheckCoinsForQuickChallenges()
	{
		switch (SwipeScrollableObjects2.currentSelectedOption) {
				case 0:
				case 1:
				case 2:
			switch(LeagueSelectedNo)
			{
				// Example: league 1 with option 4 reads the key SubChallengeOneIcons[4]. A stored
				// 1 loads the round, while a 0 or an absent key (GetInt defaults to 0) opens the
				// prompt.
				case 1 : if(PlayerPrefs.GetInt(SubChallengeOneIcons[SwipeScrollableObjects2.currentSelectedOption])==1)
						 {
									GameStates.SetCurrent_State_TO(GAME_STATE.QUICK_CHALLANGES_LOAD);
									Quick_Challenge_CoinsDeduction();
						 }else{
									GameStates.SetCurrent_State_TO(GAME_STATE.COMPLETE_PREVIOUS_QUICK_CHALLANGES);
						 }
						Debug.Log ("First Selected");
						break;

				case 2 : if(PlayerPrefs.GetInt(SubChallengeTwoIcons[SwipeScrollableObjects2.currentSelectedOption])==1)
						 {
							GameStates.SetCurrent_State_TO(GAME_STATE.QUICK_CHALLANGES_LOAD);
							Quick_Challenge_CoinsDeduction();
						 }else{
							GameStates.SetCurrent_State_TO(GAME_STATE.COMPLETE_PREVIOUS_QUICK_CHALLANGES);
						 }
						Debug.Log ("Second Selected");
						break;
			}
				break;
				
				case 3 :
				case 4 :
				case 5 :
				case 6 :
				case 7 :
				case 8 : 
			switch(LeagueSelectedNo)
			{
				 case 1 : if(PlayerPrefs.GetInt(SubChallengeOneIcons[SwipeScrollableObjects2.currentSelectedOption])==1)
						{
								GameStates.SetCurrent_State_TO(GAME_STATE.QUICK_CHALLANGES_LOAD);
								Quick_Challenge_CoinsDeduction();
						}else{
								GameStates.SetCurrent_State_TO(GAME_STATE.COMPLETE_PREVIOUS_QUICK_CHALLANGES);
						}
						break;
				 case 2 : if(PlayerPrefs.GetInt(SubChallengeTwoIcons[SwipeScrollableObjects2.currentSelectedOption])==1)
						{
								GameStates.SetCurrent_State_TO(GAME_STATE.QUICK_CHALLANGES_LOAD);
								Quick_Challenge_CoinsDeduction();
						}else{
								GameStates.SetCurrent_State_TO(GAME_STATE.COMPLETE_PREVIOUS_QUICK_CHALLANGES);
						}
						break;
			}
				break;
			
				case 9 :
				case 10 :
				case 11 :
				case 12 :
				case 13 :
				case 14 :
			switch(LeagueSelectedNo)
			{
				case 1 : if(PlayerPrefs.GetInt(SubChallengeOneIcons[SwipeScrollableObjects2.currentSelectedOption])==1)
						{
								GameStates.SetCurrent_State_TO(GAME_STATE.QUICK_CHALLANGES_LOAD);
								Quick_Challenge_CoinsDeduction();
						}else{
								GameStates.SetCurrent_State_TO(GAME_STATE.COMPLETE_PREVIOUS_QUICK_CHALLANGES);
						}
						break;
				case 2 : if(PlayerPrefs.GetInt(SubChallengeTwoIcons[SwipeScrollableObjects2.currentSelectedOption])==1)
						{
								GameStates.SetCurrent_State_TO(GAME_STATE.QUICK_CHALLANGES_LOAD);
								Quick_Challenge_CoinsDeduction();
						}else{
								GameStates.SetCurrent_State_TO(GAME_STATE.COMPLETE_PREVIOUS_QUICK_CHALLANGES);
						}
						break;
			}
				break;
		}
	}

	#region Quick_Challenges_LeaguesSelection
	/// <summary>
	/// Refreshes the 15 round tiles of one league: windowID 0 is the first league, 1 the second,
	/// and other IDs do nothing. The container is found once and cached. While StarPrefs (or
	/// StarPrefs1) still reads 0, all three titleStar objects on every tile are hidden and the flag
	/// is saved as 1, so this reset runs only until that key is set. SetStar then applies each
	/// round's saved star count by tile index.
	/// </summary>
	void SubChallenges_One_Window(int windowID)
	{
		switch(windowID)
		{
			case 0:		if(subChallange1Object==null)
						{
							subChallange1Object=GameObject.Find("SubChallanges1/BackGround/Objects");
						}
						if(PlayerPrefs.GetInt("StarPrefs")==0)
						{
							for(int i=0;i<15;i++)
							{
								for (int j=1; j<=3; j++) 
								{
									subChallange1Object.transform.GetChild(i).Find("Lock").Find("titleStar"+j).gameObject.SetActive(false);
								}
							}
							PlayerPrefs.SetInt("StarPrefs",1);
						}
						for (int i=0; i<15; i++) {
							// Star keys are 1-based while tiles are 0-based, hence i+1: tile 0
							// reads SC_First_StarCount1 and tile 14 reads SC_First_StarCount15.
							SetStar(PlayerPrefs.GetInt("SC_First_StarCount"+(i+1)),i);
						}
						for (int i=0;i<15;i++)
						{
							TextMesh headingText=subChallange1Object.transform.GetChild(i).Find("textHeading").GetComponent<TextMesh>();
							headingText.text=SubChallengeOneIcons[i];
							TextMesh titleText=subChallange1Object.transform.GetChild(i).Find("title").GetComponent<TextMesh>();
							titleText.text=SubChallengeOneIconsDetail[i];

							// A tile's first child shows the lock strip while the round's unlock
							// key is 0 or unset, and the star strip otherwise.
							if(PlayerPrefs.GetInt(SubChallengeOneIcons[i])==0){
								subChallange1Object.transform.GetChild(i).GetChild(0).GetComponent<Renderer>().material.mainTexture=(Texture2D)Resources.Load("TEXTURES/TEXT_QUICKCHALLENGE_LOCK_STRIP");
							}else{
								subChallange1Object.transform.GetChild(i).GetChild(0).GetComponent<Renderer>().material.mainTexture=(Texture2D)Resources.Load("TEXTURES/TEXT_QUICKCHALLENGE_STAR_STRIP");
							}
						}
						break;

			case 1:		if(subChallange2Object==null)
						{
							subChallange2Object=GameObject.Find("SubChallanges2/BackGround/Objects");
						}
						if(PlayerPrefs.GetInt("StarPrefs1")==0)
						{
							for(int i=0;i<15;i++)
							{
								for (int j=1; j<=3; j++) 
								{
									subChallange2Object.transform.GetChild(i).Find("Lock").Find("titleStar"+j).gameObject.SetActive(false);
								}
							}
							PlayerPrefs.SetInt("StarPrefs1",1);
						}
						for (int i=0; i<15; i++) {
							// Same 1-based mapping for the second league: tile 0 reads
							// SC_Second_StarCount1.
							SetStar(PlayerPrefs.GetInt("SC_Second_StarCount"+(i+1)),i);
						}
						for (int i=0;i<15;i++)
						{
							// Only the title is written for this league's tiles; no heading text
							// is set.
							TextMesh titleText=subChallange2Object.transform.GetChild(i).Find("title").GetComponent<TextMesh>();
							titleText.text=SubChallengeOneIconsDetail[i];
							
							if(PlayerPrefs.GetInt(SubChallengeTwoIcons[i])==0){
								subChallange2Object.transform.GetChild(i).GetChild(0).GetComponent<Renderer>().material.mainTexture=(Texture2D)Resources.Load("TEXTURES/TEXT_QUICKCHALLENGE_LOCK_STRIP");
							}else{
								subChallange2Object.transform.GetChild(i).GetChild(0).GetComponent<Renderer>().material.mainTexture=(Texture2D)Resources.Load("TEXTURES/TEXT_QUICKCHALLENGE_STAR_STRIP");
							}
						}
						break;
		}
	}
	
	/// <summary>
	/// Pay-or-clear prompt for a locked round. showPopupFlag hides the shadow, text and Yes/No
	/// buttons and shows the insufficient-coins popup instead, so setting it swaps one view for the
	/// other. Round 0 sets it at once, and so does a round whose unlock key is already 1. Prices go
	/// by round index: 1–2 cost 1000, 3–8 cost 2000 and 9–14 cost 5000.
	/// </summary>
	public void Complete_Previous_Quick_Challenge()
	{
		gui.DrawTexture(0,0,960,640,IMAGE_TYPE.TEX_COMMON_BG);
		if(!showPopupFlag)
		{
			gui.DrawTexture(110,125,750,335,IMAGE_TYPE.TEX_TOUR_OVERSSHADOW);
		}
		
		if(SwipeScrollableObjects2.currentSelectedOption == 0)
		{
			showPopupFlag = true;
		}
		else if(!showPopupFlag)
		{	
			// && binds tighter than ||, so this reads as (league 1 and its key is 1) or (league 2
			// and its key is 1).
			if((LeagueSelectedNo==1) && (PlayerPrefs.GetInt(SubChallengeOneIcons[SwipeScrollableObjects2.currentSelectedOption])==1) || ((LeagueSelectedNo==2) && (PlayerPrefs.GetInt(SubChallengeTwoIcons[SwipeScrollableObjects2.currentSelectedOption])==1)))
			{
				showPopupFlag = true;
			}
			else
			{
				// The wide gap in the sentence leaves room for the price, which is drawn as a
				// separate label at x=310 on the same line.
				gui.Label(265,225,500,150,"Pay               coins or clear previous challenge to proceed",22,Color.white);
				
				switch (SwipeScrollableObjects2.currentSelectedOption) {
					case 1:
					case 2:
							gui.Label(310,225,60,40,"1000",22,Color.white);
							break;
					case 3:
					case 4:
					case 5:
					case 6:
					case 7:
					case 8:
							gui.Label(310,225,60,40,"2000",22,Color.white);
							break;
					case 9:
					case 10:
					case 11:
					case 12:
					case 13:
					case 14:
							gui.Label(310,225,60,40,"5000",22,Color.white);
							break;
				}
			}
		}
		
		
		// Yes: when Total_Coins is below the price for the round's range, it only raises the
		// popup. Otherwise it subtracts the price, sets the round's unlock key for leagues 1 to 5
		// to 1 and moves to QUICK_CHALLANGES_LOAD. Example: option 5 with 2500 coins leaves 500
		// and unlocks the round, while with 1500 coins the popup shows and the 1500 stays.
		if(!showPopupFlag && gui.Button(275,345,152,68,IMAGE_TYPE.BTN_YES_NORMAL,IMAGE_TYPE.BTN_YES_ACTIVE)){
			
			if( (SwipeScrollableObjects2.currentSelectedOption >= 1) && (SwipeScrollableObjects2.currentSelectedOption < 3))
			{
				if(Total_Coins < 1000)
				{
					showPopupFlag = true;
				}
				else
				{	
					Total_Coins=Total_Coins-1000;
					switch (LeagueSelectedNo) {
						case 1:
							PlayerPrefs.SetInt(SubChallengeOneIcons[SwipeScrollableObjects2.currentSelectedOption],1);
							break;
						case 2:
							PlayerPrefs.SetInt(SubChallengeTwoIcons[SwipeScrollableObjects2.currentSelectedOption],1);
							break;
						case 3:
							PlayerPrefs.SetInt(SubChallengeThreeIcons[SwipeScrollableObjects2.currentSelectedOption],1);
							break;
						case 4:
							PlayerPrefs.SetInt(SubChallengeFourIcons[SwipeScrollableObjects2.currentSelectedOption],1);
							break;
						case 5:
							PlayerPrefs.SetInt(SubChallengeFiveIcons[SwipeScrollableObjects2.currentSelectedOption],1);
							break;
					}
					GameStates.SetCurrent_State_TO(GAME_STATE.QUICK_CHALLANGES_LOAD);
				}
				
			}
			else if(SwipeScrollableObjects2.currentSelectedOption >= 3  && SwipeScrollableObjects2.currentSelectedOption < 9 )
			{
				if(Total_Coins < 2000)
				{
					showPopupFlag=true;
				}
				else
				{	
					Total_Coins=Total_Coins-2000;
					switch (LeagueSelectedNo) {
						case 1:
							PlayerPrefs.SetInt(SubChallengeOneIcons[SwipeScrollableObjects2.currentSelectedOption],1);
							break;
						case 2:
							PlayerPrefs.SetInt(SubChallengeTwoIcons[SwipeScrollableObjects2.currentSelectedOption],1);
							break;
						case 3:
							PlayerPrefs.SetInt(SubChallengeThreeIcons[SwipeScrollableObjects2.currentSelectedOption],1);
							break;
						case 4:
							PlayerPrefs.SetInt(SubChallengeFourIcons[SwipeScrollableObjects2.currentSelectedOption],1);
							break;
						case 5:
							PlayerPrefs.SetInt(SubChallengeFiveIcons[SwipeScrollableObjects2.currentSelectedOption],1);
							break;
					}
					GameStates.SetCurrent_State_TO(GAME_STATE.QUICK_CHALLANGES_LOAD);
				}
				
			}
			else if(SwipeScrollableObjects2.currentSelectedOption >= 9  && SwipeScrollableObjects2.currentSelectedOption < 15 )
			{
				if(Total_Coins < 5000)
				{
					showPopupFlag=true;
				}
				else
				{	
					Total_Coins=Total_Coins-5000;
					switch (LeagueSelectedNo) {
						case 1:
							PlayerPrefs.SetInt(SubChallengeOneIcons[SwipeScrollableObjects2.currentSelectedOption],1);
							break;
						case 2:
							PlayerPrefs.SetInt(SubChallengeTwoIcons[SwipeScrollableObjects2.currentSelectedOption],1);
							break;
						case 3:
							PlayerPrefs.SetInt(SubChallengeThreeIcons[SwipeScrollableObjects2.currentSelectedOption],1);
							break;
						case 4:
							PlayerPrefs.SetInt(SubChallengeFourIcons[SwipeScrollableObjects2.currentSelectedOption],1);
							break;
						case 5:
							PlayerPrefs.SetInt(SubChallengeFiveIcons[SwipeScrollableObjects2.currentSelectedOption],1);
							break;
					}
					GameStates.SetCurrent_State_TO(GAME_STATE.QUICK_CHALLANGES_LOAD);
				}	
			}
			
			// Saved after every Yes press, even one that charged nothing, so Initial_coin mirrors
			// Total_Coins.
			PlayerPrefs.SetInt("Initial_coin",Total_Coins);
		}
		
		if(!showPopupFlag && gui.Button(545,345,152,68,IMAGE_TYPE.BTN_NO_NORMAL,IMAGE_TYPE.BTN_NO_ACTIVE)){
			// League 3 has no round screen (its Continue stays on the leagues), so No returns there;
			// leagues 4 and 5 have no screen to return to, so No keeps this state.
			switch (LeagueSelectedNo) {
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
			}
		}
		
		// Checked last so that a flag set by Yes in this call shows the popup in the same call.
		if (showPopupFlag) {
			PopUp_Insufficient_Coins_Quick_Challenges ();
		}
	}
	
	/// <summary>
	/// Insufficient-coins popup. It clears gui.isBackKeyPressed on each call. OK moves to the STORE
	/// state and clears showPopupFlag, so the prompt shows its buttons again the next time it is
	/// drawn.
	/// </summary>
	void PopUp_Insufficient_Coins_Quick_Challenges()
	{
		gui.isBackKeyPressed=false;
		gui.DrawTexture(0,0,960,670,IMAGE_TYPE.TEX_PAUSE_MENU_BG);
		gui.Label(355,270,600,150,"  Insufficient coins !\n\nBuy or Win more Coins ! ",26,Color.white);
		
		if(gui.Button(400,370,151,69,IMAGE_TYPE.BTN_OK_NORMAL,IMAGE_TYPE.BTN_OK_ACTIVE))
		{
			GameStates.SetCurrent_State_TO(GAME_STATE.STORE);
			showPopupFlag=false;
		}
	}
	#endregion
	
	
	#region AboutUs
	void AboutUs()
	{	
		gui.DrawTexture(0,0,960,640,IMAGE_TYPE.TEX_COMMON_BG);
		gui.DrawTexture(67,52,825,546,IMAGE_TYPE.TEX_HELP_ABOUTUS_BG);
		gui.Label(100 , 250 , 775 , 1045 ,"Cricket Unlimited 2017" , 24 , Color.white , TextAnchor.UpperCenter);
		gui.Label(100 , 290 , 775 , 1045 , " Version : "+Application.version , 24 , Color.white , TextAnchor.UpperCenter);
		gui.Label(100 , 330 , 775 , 1045 , "© ZenviLin Technologies Pvt. Ltd." ,24, Color.white , TextAnchor.UpperCenter);
		
		if(gui.Button(250,400,163,68,IMAGE_TYPE.BTN_PRIVACY_NORMAL,IMAGE_TYPE.BTN_PRIVACY_ACTIVE)){
			Application.OpenURL("http://zenvilin.example/private.html");
		}
		
		if(gui.Button(550,400,163,68,IMAGE_TYPE.BTN_RATEUS_NORMAL,IMAGE_TYPE.BTN_RATEUS_ACTIVE)){
			Application.OpenURL("https://play.google.com/store/apps/details?id=YOUR_APP_ID&hl=en");

		}
		
		if(gui.Button(58,564,163,68,IMAGE_TYPE.BTN_BACK_NORMAL,IMAGE_TYPE.BTN_BACK_ACTIVE)){
			Yposition=0; 
			GameStates.SetCurrent_State_TO(GAME_STATE.MAIN_MENU);
		}
		
		// Yposition is only bounded here: once it drops below -750 it wraps back to 450.
		if(Yposition < -750) {Yposition=450;}
	}
	#endregion 
}
