/*
 * Draws the tournament screens (group standings, match setup with overs and bet, ground preview)
 * and the in-game pause menus with immediate-mode gui calls, where one call both draws a button
 * and reports its click. Each screen leaves by calling GameStates.SetCurrent_State_TO, and the
 * tournament path runs group table, then teams match, then ground options, then the InGame scene
 * load. Choices pass between screens through shared fields such as BetIndex, OverIndex and
 * TournamentplayerTeamIndex, and through PlayerPrefs flags. Many images come from a sprite strip
 * clipped inside BeginGroup and shifted by an index times the cell size. The pause screens freeze
 * play through setTimeScale and stop any pending TapControl coroutine before they change state.
 */
using UnityEngine;
using System;
using System.Threading;
using System.Linq;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Text.RegularExpressions;
using JetFuel.GooglePlayGameServices;
public partial class GameManager : MonoBehaviour {

    ///-------------------------------------TOURNAMENT STARTS-------------------------------------------
    void GroupsPointTable()
    {

        // Full-screen background and panel go first so that the labels and buttons drawn later sit
        // on top of them.
        gui.DrawTexture(0, 0, 960, 640, IMAGE_TYPE.TEX_COMMON_BG);
        gui.DrawTexture(44, 141, 877, 408, IMAGE_TYPE.TEX_TOURNAMENT_GROUP);
        gui.DrawTexture(251, 60, 445, 27, IMAGE_TYPE.TEX_TOURNAMENT_GROUP_STANDINGS);

        // HIT STRIP
        gui.DrawTexture(498, 0, 681, 42, IMAGE_TYPE.TEX_STRIP_POWERUP);
        //RUNS
        gui.Label(554, 9, 200, 50, "" + Total_Runs, 20, Color.white);

        //POWERUPS
        gui.Label(698, 9, 200, 50, "" + SharedInstance.Total_PowerUp, 20, Color.white);


        //COINS
        gui.Label(695, -2, 250, 50, "" + (Total_Coins - bet_Tournament[BetIndex]), 20, Color.white, TextAnchor.MiddleCenter);


        //Round
        gui.Label(931, 9, 250, 50, "" + Total_level, 20, Color.white);


        #region GROUP POINTTABLE NEW

        // Both branches lay out the player's group as a 2x2 grid. Group A uses team indexes 0–3
        // and group B uses 4–7.
        if (isPlayerInGroupA)
        {
            // The group label strip is 191 wide and is clipped to 95.5, which is half of it. An
            // offset of 0 shows the first half, the group A label, and the else branch shifts by
            // -95.5 to show the second half.
            gui.BeginGroup(430, 105, 95.5f, 18, "");
            gui.DrawTexture(0, 0, 191, 18, IMAGE_TYPE.TEX_GROUPS);
            gui.EndGroup();

            int[] TeamPos_Index = new int[4] { 0, 1, 2, 3 };
            TeamPos_Index[0] = TournamentplayerTeamIndex;
            // The lookup only finds a slot when the player's index appears in "0123".
            TeamPos_Index["0123".IndexOf(""+TournamentplayerTeamIndex)] = 0;

            // Slots 0 and 1 form the top row and slots 2 and 3 the bottom row. Each slot gets its
            // own fixed screen origin.
            for (int i = 0; i < 4; i++)
            {
                if (i == 0)
                {
                    xPosTeam = 80;
                    yPosTeam = 190;
                }
                else if (i == 1)
                {
                    xPosTeam = 535;
                    yPosTeam = 190;
                }
                else if (i == 2)
                {
                    xPosTeam = 80;
                    yPosTeam = 398;
                }
                else if (i == 3)
                {
                    xPosTeam = 534;
                    yPosTeam = 398;
                }


                // The country name strip is 255 tall and holds 8 rows of 31.875. Shifting it up by
                // 31.875 times the team index leaves only that team's row inside the clip.
                gui.BeginGroup(xPosTeam, yPosTeam, 291, 31.875f, "");
                gui.DrawTexture(0, -(31.875f * TeamPos_Index[i]), 291, 255.0f, IMAGE_TYPE.TEX_COUNTRYNAME_INNINGS_LEFT);
                gui.EndGroup();

                // In group A the GroupTable row equals the team index. Columns 0 and 2 go on the
                // upper line and 1 and 3 on the lower line, offset from the slot origin.
                gui.Label(xPosTeam - 2, yPosTeam + 60, 100, 50, "" + GroupTable[TeamPos_Index[i], 0], 24, Color.white);
                gui.Label(xPosTeam + 165, yPosTeam + 60, 100, 50, "" + GroupTable[TeamPos_Index[i], 2], 24, Color.white);
                gui.Label(xPosTeam - 2, yPosTeam + 103, 100, 50, "" + GroupTable[TeamPos_Index[i], 1], 24, Color.white);
                gui.Label(xPosTeam + 165, yPosTeam + 103, 100, 50, "" + GroupTable[TeamPos_Index[i], 3], 24, Color.white);
            }

        }
        else
        {
            gui.BeginGroup(430, 105, 95.5f, 18, "");
            gui.DrawTexture(-95.5f, 0, 191, 18, IMAGE_TYPE.TEX_GROUPS);
            gui.EndGroup();

            // Same swap over indexes 4–7. For example, with player index 6 the array goes
            // {6,5,6,7}, then IndexOf("6") in "4567" is 2, giving {6,5,4,7}.
            int[] TeamPos_Index = new int[4] { 4, 5, 6, 7 };
            TeamPos_Index[0] = TournamentplayerTeamIndex;
            TeamPos_Index["4567".IndexOf("" + TournamentplayerTeamIndex)] = 4;

            for (int i = 0; i < 4; i++)
            {
                if (i == 0)
                {
                    xPosTeam = 80;
                    yPosTeam = 190;
                }
                else if (i == 1)
                {
                    xPosTeam = 535;
                    yPosTeam = 190;
                }
                else if (i == 2)
                {
                    xPosTeam = 80;
                    yPosTeam = 398;
                }
                else if (i == 3)
                {
                    xPosTeam = 534;
                    yPosTeam = 398;
                }


                gui.BeginGroup(xPosTeam, yPosTeam, 291, 31.875f, "");
                gui.DrawTexture(0, -(31.875f * TeamPos_Index[i]), 291, 255.0f, IMAGE_TYPE.TEX_COUNTRYNAME_INNINGS_LEFT);
                gui.EndGroup();

                // In group B the GroupTable row is the team's position in "4567", which is the
                // team index minus 4. Team 6 uses row 2.
                gui.Label(xPosTeam - 2, yPosTeam + 60, 100, 50, "" + GroupTable["4567".IndexOf("" + TeamPos_Index[i]), 0], 24, Color.white);
                gui.Label(xPosTeam + 165, yPosTeam + 60, 100, 50, "" + GroupTable["4567".IndexOf("" + TeamPos_Index[i]), 2], 24, Color.white);
                gui.Label(xPosTeam - 2, yPosTeam + 103, 100, 50, "" + GroupTable["4567".IndexOf("" + TeamPos_Index[i]), 1], 24, Color.white);
                gui.Label(xPosTeam + 165, yPosTeam + 103, 100, 50, "" + GroupTable["4567".IndexOf("" + TeamPos_Index[i]), 3], 24, Color.white);
            }

        }
        // The popup is drawn after the table so it appears above it. Both buttons below ignore
        // clicks while the popup flag is set or a level is loading.
        if (Tournament_PopUp_Flag)
            Tournament_PopUp();

        if (gui.Button(40, 550, 163f, 68f, IMAGE_TYPE.BTN_BACK_NORMAL, IMAGE_TYPE.BTN_BACK_ACTIVE, false) && (!Tournament_PopUp_Flag) && !Application.isLoadingLevel)
        {
            // Resets the bet to the first entry so the coin label, which subtracts the current
            // bet, goes back to that entry's amount.
            BetIndex = 0;
            PlayerPrefs.SetInt("TournamentSelected", 0);
            // OtherSelectionTour sets ShowTournamentTeamSelectScreen to 1 before a match starts.
            // Once that has happened, Back leaves for the main menu scene instead of returning to
            // team selection.
            if (PlayerPrefs.GetInt("ShowTournamentTeamSelectScreen") == 0)
            {
                GameStates.SetCurrent_State_TO(GAME_STATE.SELECT_TEAM_TOUR);

            }
            else
            {
                GameStates.SetCurrent_State_TO(GAME_STATE.MAIN_MENU);
                Application.LoadLevel("MainMenu");
            }
        }
        if (gui.Button(723, 550, 211f, 68f, IMAGE_TYPE.BTN_CONTINUE_NORMAL, IMAGE_TYPE.BTN_CONTINUE_ACTIVE, false) && (!Tournament_PopUp_Flag) && !Application.isLoadingLevel)
        {

            Debug.Log("Continue6");

            isPlayingTournament = true;

            // Tournament matches are stored as batting-and-bowling, with the other two mode flags
            // cleared under the same DataPrefix.
            PlayerPrefs.SetInt(DataPrefix + "isBattingOnly", 0);
            PlayerPrefs.SetInt(DataPrefix + "isBowlingOnly", 0);
            PlayerPrefs.SetInt(DataPrefix + "isBattingBowling", 1);

            // Copies the tournament pairing into the general match indexes, and GetTeamInfo fills
            // the team objects that later screens use.
            playerTeamIndex = TournamentplayerTeamIndex;
            opponentTeamIndex = TournamentOppenentTeamIndex;

            PlayerTeam = GetTeamInfo(playerTeamIndex);
            OpponentTeam = GetTeamInfo(opponentTeamIndex);

            GameStates.SetCurrent_State_TO(GAME_STATE.TOUR_TEAMS_MATCH);

        }

        #endregion
    }

    void Tour_Teams_Match()
    {
        // Header strip: runs, power-ups, coins and round. Coins are shown with the currently
        // chosen bet already taken off.
        gui.DrawTexture(0, 0, 960, 640, IMAGE_TYPE.TEX_COMMON_BG);
        gui.DrawTexture(114, 121, 752, 413, IMAGE_TYPE.TEX_TOUR_OVER_BG);
        gui.DrawTexture(121, 29, 62, 62, IMAGE_TYPE.TEX_TOUR_STUMPS);
        //HIT STRIP
        gui.DrawTexture(498, 0, 681, 42, IMAGE_TYPE.TEX_STRIP_POWERUP);

        //RUNS
        gui.Label(554, 9, 200, 50, "" + Total_Runs, 20, Color.white);
        //POWERUPS
        gui.Label(698, 9, 200, 50, "" + SharedInstance.Total_PowerUp, 20, Color.white);
        //COINS
        gui.Label(695, -2, 250, 50, "" + (Total_Coins - bet_Tournament[BetIndex]), 20, Color.white, TextAnchor.MiddleCenter);

      
        //Round
        gui.Label(931, 9, 250, 50, "" + Total_level, 20, Color.white);

        #region Match Round
        // The round label strip is 1026 wide and holds three cells of 342. Rounds below 3 use the
        // first cell. Otherwise the offset is (round-2)*-342, so round 3 gives -342 (second cell)
        // and round 4 gives -684 (third cell).
        if (playerTournamentRoundIndex < 3)
        {
            gui.BeginGroup(209, 44, 342, 32, "");
            gui.DrawTexture(0, 0, 1026, 32, IMAGE_TYPE.TEX_MATCH_CATEGORY);
            gui.EndGroup();
        }
        else
        {
            gui.BeginGroup(209, 44, 342, 32, "");
            gui.DrawTexture((playerTournamentRoundIndex - 2) * -342, 0, 1026, 32, IMAGE_TYPE.TEX_MATCH_CATEGORY);
            gui.EndGroup();
        }
        #endregion
        #region Team Name Panels
        // Team name strips are 160 tall with 20-pixel rows, which makes 8 rows for team indexes
        // 0–7. Each panel shifts its strip by -20 times its team index.
        gui.BeginGroup(145, 200, 163, 20, "");
        gui.DrawTexture(0, -20 * TournamentplayerTeamIndex, 163, 160, IMAGE_TYPE.TEX_COUNTRY_NAME_CENTER_UPPERLEFT);
        gui.EndGroup();

        gui.BeginGroup(671, 200, 163, 20, "");
        gui.DrawTexture(0, -20 * TournamentOppenentTeamIndex, 163, 160, IMAGE_TYPE.TEX_COUNTRY_NAME_CENTER_UPPERRIGHT);
        gui.EndGroup();
        #endregion
        #region
        //====================================================

        gui.BeginGroup(422, 292, 123, 25, "");
        // The overs strip is 125 tall with 25-pixel rows, which makes 5 cells. OverIndex must stay
        // within 0–4.
        gui.DrawTexture(0, -25 * OverIndex, 123, 125, IMAGE_TYPE.TEX_OVERS);
        gui.EndGroup();

        // The left arrow steps OverIndex down and wraps from 0 to 4. Clicks are ignored while the
        // popup is open.
        if (gui.Button(305, 264, 90, 90, IMAGE_TYPE.BTN_BLACK_LEFTARROW_NORMAL, IMAGE_TYPE.BTN_BLACK_LEFTARROW_ACTIVE, false) && (!Tournament_PopUp_Flag))
        {
            if (OverIndex == 0)
            {
                OverIndex = 4;
            }
            else
            {
                OverIndex--;
            }
        }
        // The right arrow steps OverIndex up and wraps from 4 to 0, so the value always stays
        // within the 5 cells of the strip.
        if (gui.Button(555, 264, 90, 90, IMAGE_TYPE.BTN_BLACK_RIGHTARROW_NORMAL, IMAGE_TYPE.BTN_BLACK_RIGHTARROW_ACTIVE, false) && (!Tournament_PopUp_Flag))
        {
            if (OverIndex == 4)
            {
                OverIndex = 0;
            }
            else
            {
                OverIndex++;
            }
        }
        #endregion

        // The bet amount strip is 240 tall with 24-pixel rows, which makes 10 cells for BetIndex
        // 0–9.
        gui.BeginGroup(437, 375, 80, 24, "");
        gui.DrawTexture(0, -24 * BetIndex, 80, 240, IMAGE_TYPE.TEX_BETAMOUNT_TOURNAMENT);
        gui.EndGroup();

        // Values above 9999 have at least five digits, so the label starts 14 pixels further left
        // to keep it centered under the bet image.
        if (BetLimit_Tournament[BetIndex] > 9999)
            gui.Label(436, 452, 500, 30, "" + BetLimit_Tournament[BetIndex], 30, Color.white);
        else
            gui.Label(450, 452, 500, 30, "" + BetLimit_Tournament[BetIndex], 30, Color.white);

        //===============BET PANELs BUTTONS=======================================
        if (gui.Button(566, 350, 73, 73, IMAGE_TYPE.BTN_BETPLUS_NORMAL, IMAGE_TYPE.BTN_BETPLUS_ACTIVE, false) && (!Tournament_PopUp_Flag))
        {
            // The bet rises only when a next entry exists in bet_Tournament and Total_Coins covers
            // it. This keeps BetIndex a valid index and never lets the chosen bet exceed the
            // coins.
            if (BetIndex + 1 < bet_Tournament.Length && Total_Coins >= bet_Tournament[BetIndex + 1])
            {
                if (BetIndex == 9)
                {
                    BetIndex = 0;
                }
                else
                {
                    BetIndex++;
                }
            }
        }
        // The minus button stops at 0 and does not wrap.
        if (gui.Button(305, 353, 73, 73, IMAGE_TYPE.BTN_BETMINUS_NORMAL, IMAGE_TYPE.BTN_BETMINUS_ACTIVE, false) && (!Tournament_PopUp_Flag))
        {
            if (BetIndex != 0)
            {
                BetIndex--;
            }
        }
        if (!Tournament_PopUp_Flag && gui.Button(113, 530, 163f, 68f, IMAGE_TYPE.BTN_BACK_NORMAL, IMAGE_TYPE.BTN_BACK_ACTIVE, false) && !Application.isLoadingLevel)
        {
            // setTournamentParameters runs before the screen is left. The round then decides where
            // Back goes: the group table before round 3, the main menu scene from round 3 on.
            setTournamentParameters();
            //Code to check for tournament Round
            if (SharedInstance.playerTournamentRoundIndex < 3)
            {
                GameStates.SetCurrent_State_TO(GAME_STATE.GROUP_POINTS_TABLE);
            }
            else
            {
                if (!Application.isLoadingLevel)
                {
                    GameStates.SetCurrent_State_TO(GAME_STATE.MAIN_MENU);
                    Application.LoadLevel("MainMenu");
                }
            }
        }
        if (!Tournament_PopUp_Flag && gui.Button(670, 530, 211f, 68f, IMAGE_TYPE.BTN_CONTINUE_NORMAL, IMAGE_TYPE.BTN_CONTINUE_ACTIVE, false))
        {
            Debug.Log("Continue7");

            PlayerPrefs.SetInt(DataPrefix + "isBattingOnly", 0);
            PlayerPrefs.SetInt(DataPrefix + "isBowlingOnly", 0);
            PlayerPrefs.SetInt(DataPrefix + "isBattingBowling", 1);

            // Adding OverIndex to the enum value selects the member OverIndex places after
            // TOURNAMENT_OVERS_ROUND_3_Bet_14. Its string form is then logged, so each overs
            // choice logs a different event.
            FlurryIntegration.SharedInstance.LogEventsFlurry("" + (ANALYTICS_EVENTS.TOURNAMENT_OVERS_ROUND_3_Bet_14 + OverIndex));

            playerTeamIndex = TournamentplayerTeamIndex;
            opponentTeamIndex = TournamentOppenentTeamIndex;

            PlayerTeam = GetTeamInfo(playerTeamIndex);
            OpponentTeam = GetTeamInfo(opponentTeamIndex);

            //Flurry Bet Amount
            if (BetIndex >= 0 && BetIndex <= 4)
                FlurryIntegration.SharedInstance.LogEventsFlurry("" + ANALYTICS_EVENTS.TOURNAMENT_BET_1);
            else
                FlurryIntegration.SharedInstance.LogEventsFlurry("" + ANALYTICS_EVENTS.TOURNAMENT_BET_2);

            // setTournamentParameters is called before the state moves on to ground options.
            setTournamentParameters();

            GameStates.SetCurrent_State_TO(GAME_STATE.OTHER_SELECTIONTOUR);
        }

        // The popup is drawn last so it covers the match setup. The arrow, bet and navigation
        // buttons above all check the flag, so they do nothing while it shows.
        if (Tournament_PopUp_Flag)
            Tournament_PopUp();

    }

    void OtherSelectionTour()
    {
        gui.DrawTexture(0, 0, 960, 640, IMAGE_TYPE.TEX_COMMON_BG);
        gui.DrawTexture(139, 70, 358, 32, IMAGE_TYPE.TEX_GROUNDOPTIONS);

        gui.DrawTexture(107, 131, 759, 386, IMAGE_TYPE.TEX_GROUNDOPTIONS_SCREEN);

        // The ground picture and its caption are found by adding TourGroundIndex to the Chepauk
        // entries. This depends on the grounds and their text images being listed in the same
        // order, one after another, in IMAGE_TYPE.
        gui.DrawTexture(138, 200, 689, 215, IMAGE_TYPE.TEX_GROUNDOPTIONS_SCREEN_CHEPAUK_GROUND + TourGroundIndex);
        gui.DrawTexture(333, 440, 284, 30, IMAGE_TYPE.TEX_GROUNDOPTIONS_SCREEN_CHEPAUK_GROUND_TEXT + TourGroundIndex);
        // HIT STRIP
        gui.DrawTexture(498, 0, 681, 42, IMAGE_TYPE.TEX_STRIP_POWERUP);


        //RUNS
        gui.Label(554, 9, 200, 50, "" + Total_Runs, 20, Color.white);

        //POWERUPS
        gui.Label(698, 9, 200, 50, "" + SharedInstance.Total_PowerUp, 20, Color.white);


        //COINS
        gui.Label(695, -2, 250, 50, "" + (Total_Coins - bet_Tournament[BetIndex]), 20, Color.white, TextAnchor.MiddleCenter);


        //Round
        gui.Label(931, 9, 250, 50, "" + Total_level, 20, Color.white);



        // Back returns to the teams match screen, calling setTournamentParameters first just as
        // that screen does on Continue.
        if (gui.Button(113, 530, 163f, 68f, IMAGE_TYPE.BTN_BACK_NORMAL, IMAGE_TYPE.BTN_BACK_ACTIVE, false))
        {
            setTournamentParameters();
            GameStates.SetCurrent_State_TO(GAME_STATE.TOUR_TEAMS_MATCH);
        }
        if (gui.Button(670, 530, 211f, 68f, IMAGE_TYPE.BTN_CONTINUE_NORMAL, IMAGE_TYPE.BTN_CONTINUE_ACTIVE, false))
        {
            Debug.Log("Continue8");

            // Everything the in-game scene needs is written to PlayerPrefs and fields before the
            // load: overs from overs[OverIndex], the over limit from OversLimit at the same index,
            // difficulty, mode and bet value.
            PlayerPrefs.SetInt(DataPrefix + "TotalOversToPlay", overs[OverIndex]);
            OverLimit = OversLimit[OverIndex];
            PlayerPrefs.SetInt("DifficultyIndex", DifficultyIndex);
            //Show TSelectTeamSreen again from the Pause screen only if we home from this page.
            PlayerPrefs.SetInt("ShowTournamentTeamSelectScreen", 1);
            PlayerPrefs.SetInt(DataPrefix + "isBattingBowling", 1);
            PlayerPrefs.SetInt(DataPrefix + "BetValue", bet_Tournament[BetIndex]);
            // BetDeduction runs only here, once the match is committed. Until then the coin label
            // only previews the deduction.
            BetDeduction();
            isShowPowerTip = true;
            Store.SharedInstance.Lock(STORE.JUMP_TO_SEMIFINAL);

            // The state changes to INGAME and the main-menu ad is destroyed before the InGame
            // scene starts loading.
            GameStates.SetCurrent_State_TO(GAME_STATE.INGAME);
            AdmobAdapter.Instance.DestroyMainMenu();
            LoadLevel("InGame");
        }

    }
    ///-------------------------------------TOURNAMENT ENDS-------------------------------------------




    void FunModePause()
    {

        // Pause panel for fun mode. Each button first stops any pending TapControl coroutines and
        // clears checkTap, so a pending tap cannot act after the screen changes.
        gui.DrawTexture(100, 124, 759, 393, IMAGE_TYPE.TEX_PAUSE_FUN_BG);

        if (gui.Button(680, 265, 70, 69, IMAGE_TYPE.BTN_STORE_NORMAL, IMAGE_TYPE.BTN_STORE_ACTIVE, false))
        {

            if (TapControl.SharedInstance.checkTap)
            {
                TapControl.SharedInstance.StopAllCoroutines();
                TapControl.SharedInstance.checkTap = false;
            }
          
            GameStates.SetCurrent_State_TO(GAME_STATE.STORE);
        }


        // The hardware back key acts as Resume. Clearing isBackKeyPressed consumes the press so it
        // does not fire again on the next pass.
        if (gui.Button(358, 174, 240f, 68f, IMAGE_TYPE.BTN_PAUSE_RESUME_NORMAL, IMAGE_TYPE.BTN_PAUSE_RESUME_ACTIVE, false) || gui.isBackKeyPressed)
        {

            gui.isBackKeyPressed = false;

            if (TapControl.SharedInstance.checkTap)
            {
                TapControl.SharedInstance.StopAllCoroutines();
                TapControl.SharedInstance.checkTap = false;
            }
			
            // Undoes the setTimeScale(0) from PauseMenu, then resumes sound, returns to INGAME and
            // restarts the looping crowd track on the controller's transform.
            setTimeScale(1);

            MySound.SharedInstance.ResumeSound();
            GameStates.SetCurrent_State_TO(GAME_STATE.INGAME);
            MySound.playSound(SOUND_CLIP.INGAME_CROWD_MUSIC, InGamecontroller.SharedInstance.transform, true);
        }
        if (gui.Button(358, 261, 240f, 68f, IMAGE_TYPE.BTN_PAUSE_HELP_NORMAL, IMAGE_TYPE.BTN_PAUSE_HELP_ACTIVE, false))
        {
            if (TapControl.SharedInstance.checkTap)
            {
                TapControl.SharedInstance.StopAllCoroutines();
                TapControl.SharedInstance.checkTap = false;
            }
            
            GameStates.SetCurrent_State_TO(GAME_STATE.HELP);
            // helpCount is set to 3 only when help is opened from the fun-mode pause.
            helpCount = 3;
        }

        if (gui.Button(358, 348, 240f, 68f, IMAGE_TYPE.BTN_PAUSE_MAIN_MENU_NORMAL, IMAGE_TYPE.BTN_PAUSE_MAIN_MENU_ACTIVE, false))
        {
            if (TapControl.SharedInstance.checkTap)
            {
                TapControl.SharedInstance.StopAllCoroutines();
                TapControl.SharedInstance.checkTap = false;
            }
              // Main menu goes through the PAUSE_TO_MAIN_MENU state instead of loading the scene
              // directly.
              GameStates.SetCurrent_State_TO(GAME_STATE.PAUSE_TO_MAIN_MENU);
        }
    }

    /// <summary>
    /// Sets both Time.timeScale and the TimeScale field, but only when an InGamecontroller exists
    /// and isLaftShot is false. Otherwise both pausing and resuming leave time unchanged.
    /// </summary>
    public void setTimeScale(float Value)
    {

        if (InGamecontroller.SharedInstance != null && !InGamecontroller.SharedInstance.isLaftShot)
        {

            Time.timeScale = Value;
            TimeScale = Value;
			
        }
    }

    /// <summary>
    /// Drawn while the game is paused. Time scale is set to 0 and sound paused at the top of each
    /// call, and a Resume or close in the same call sets the scale back to 1 afterwards.
    /// </summary>
    void PauseMenu()
    {
        bool gotbutton = true;
        int btnRow2X = 505, btnRow2Y = 446;

        setTimeScale(0);

        MySound.SharedInstance.PauseSound();
        // Fun mode uses its own panel. Every other mode shares the panel below, with a header
        // chosen by tournament type.
        if (SharedInstance.isFunMode)
        {
            FunModePause();
        }
        else
        {
            //entire pop ui blackbox
            gui.DrawTexture(74, 48, 814, 558, IMAGE_TYPE.TEXT_HITPLAY_BG);

            //close sign popup black
            gui.DrawTexture(882, 48, 60, 71, IMAGE_TYPE.TEX_BLACKBG_CLOSE);

            // IPL and weekly tournament matches show a title. Other matches show the two team
            // names taken from the 8-row name strip.
            if (isPlayingIPL)
            {
                //show t20 tournament text
                gui.Label(255, 110, 900, 200, "T20 Tournament", 60, myOrangeColor);
                gui.Label(367, 202, 320, 300, "PAUSED", 60, Color.white);
            }
            else if (isPlayingWeekly_Tournament)
            {
                //weekly tournament
                gui.Label(320, 100, 900, 200, "Weekly Tournament", 50, myOrangeColor);
                gui.Label(367, 202, 320, 300, "PAUSED", 60, Color.white);
            }else
            {
               
                // GetTeamDetails is called before playerTeamIndex and opponentTeamIndex are used
                // to offset the name strips.
                GetTeamDetails();
                    //your team
                    gui.Label(122, 138, 200, 200, "YOUR TEAM", 22, myGrayColor);
                    gui.BeginGroup(123, 168, 163, 20, "");
                    gui.DrawTexture(0, -20 * playerTeamIndex, 163, 160, IMAGE_TYPE.TEX_COUNTRY_NAME_CENTER_UPPERLEFT);
                gui.EndGroup();




                //vs player v opponent
                gui.Label(425, 134, 200, 200, "V.S", 50, myOrangeColor);

                gui.Label(367, 203, 300, 300, "PAUSED", 60, Color.white);


                //opponent team
                gui.Label(668, 138, 200, 200, "OPPONENT TEAM", 22, myGrayColor);
                gui.BeginGroup(675, 168, 163, 20, "");
                gui.DrawTexture(0, -20 * opponentTeamIndex, 163, 160, IMAGE_TYPE.TEX_COUNTRY_NAME_CENTER_UPPERRIGHT);
                gui.EndGroup();

            }

            //popup close button
            if (gui.Button(855, 40, 110, 85, "", GUIStyle.none) ||
                gui.Button(892, 65, 32, 32, IMAGE_TYPE.BTN_NORMAL_HITPLAY_CLOSE_SYMBOL, IMAGE_TYPE.BTN_ACTIVE_HITPLAY_CLOSE_SYMBOL, false) || gui.isBackKeyPressed)
            {
                // Close can come from the wide invisible hit area, the close icon or the back key.
                // The back key flag is cleared so the press is handled once.
                gui.isBackKeyPressed = false;
                if (TapControl.SharedInstance.checkTap)
                {
                    TapControl.SharedInstance.StopAllCoroutines();
                    TapControl.SharedInstance.checkTap = false;
                }
                setTimeScale(1);
                // Sound is resumed only when the soundON pref is 0.
                if (PlayerPrefs.GetInt("soundON") == 0)
                {
                    MySound.SharedInstance.ResumeSound();
                }

                GameStates.SetCurrent_State_TO(GAME_STATE.INGAME);
                //Play crowd ssound sfx3-123-track3
                MySound.playSound(SOUND_CLIP.INGAME_CROWD_MUSIC, InGamecontroller.SharedInstance.transform, true);

                // Resets the leaderboard scroll position, so the leaderboard list starts at the
                // top the next time it is shown.
                scrollPosition_leaderboard = new Vector2(0, 0);
            }

            //move position if your not at championship cup
            int btnRow1X, btnRow1Y;
            // In IPL and weekly matches the scoreboard and achievements buttons are not drawn, so
            // the leaderboard moves to the bottom-left slot. In other matches it sits to the right
            // of the scoreboard.
            if (isPlayingIPL || isPlayingWeekly_Tournament)
            {
                btnRow1X = 175;
                btnRow1Y = 446;
            }
            else
            {
                btnRow1X = 510;
                btnRow1Y = 264;
            }

            if (gotbutton)
            {
                if (gui.Button(btnRow1X, btnRow1Y, 250f, 68f, IMAGE_TYPE.BTN_LEADERBOARD_NORMAL, IMAGE_TYPE.BTN_LEADERBOARD_ACTIVE, false))
                {
                    // Before authentication the button triggers a login. Once signed in, it opens
                    // the leaderboard UI.
                    if (!GameSocialAdapter.Instance.Authenicated)
                    {
                        GameSocialAdapter.Instance.Login(true, true);
                    }
                    else
                    {
                        GameSocialAdapter.Instance.ShowLeaderboardUI("YOUR_LEADERBOARD_ID");
                    }
                }
            }
            else
            {
                btnRow2X = btnRow1X;
                btnRow2Y = btnRow1Y;
            }

            if (gui.Button(505, 356f, 240f, 68f, IMAGE_TYPE.BTN_PAUSE_HELP_NORMAL, IMAGE_TYPE.BTN_PAUSE_HELP_ACTIVE, false))
            {
                if (TapControl.SharedInstance.checkTap)
                {
                    TapControl.SharedInstance.StopAllCoroutines();
                    TapControl.SharedInstance.checkTap = false;
                }
               
                GameStates.SetCurrent_State_TO(GAME_STATE.HELP);
            }


            if (gui.Button(175, 356f, 240f, 68f, IMAGE_TYPE.BTN_PAUSE_STORE_NORMAL, IMAGE_TYPE.BTN_PAUSE_STORE_ACTIVE, false))
            {
                if (TapControl.SharedInstance.checkTap)
                {
                    TapControl.SharedInstance.StopAllCoroutines();
                    TapControl.SharedInstance.checkTap = false;
                }

                // SkeletonIRVExample is looked up once and cached. The store opens only when it
                // exists and reports a verified connection; otherwise the connectivity popup type
                // is set and the state stays the same.
                if (skeletonIRVExample == null)
                    skeletonIRVExample = FindObjectOfType<SkeletonIRVExample>();
                if (skeletonIRVExample != null && skeletonIRVExample.isNetVerified())
                {
                    GameStates.SetCurrent_State_TO(GAME_STATE.STORE);
                }
                else
                {
                    _currentPopUp = POP_TYPE.INTERNETCONNECTIVITYISSUE;
                }
            }
            // Main menu uses the second-row slot at 505,446, next to the leaderboard or
            // achievements button in the bottom row.
            if (gui.Button(btnRow2X, btnRow2Y, 240f, 68f, IMAGE_TYPE.BTN_PAUSE_MAIN_MENU_NORMAL, IMAGE_TYPE.BTN_PAUSE_MAIN_MENU_ACTIVE, false))
            {
                if (TapControl.SharedInstance.checkTap)
                {
                    TapControl.SharedInstance.StopAllCoroutines();
                    TapControl.SharedInstance.checkTap = false;
                }
                GameStates.SetCurrent_State_TO(GAME_STATE.PAUSE_TO_MAIN_MENU);
            }


            // Tournament matches stop here, so the scoreboard and achievements buttons appear only
            // in regular matches. Their slot at 175–180,446 is then used by the leaderboard.
            if (isPlayingWeekly_Tournament || isPlayingIPL)
                return;
            //move if your the championship cup
            if (gui.Button(175, 264, 240f, 68f, IMAGE_TYPE.BTN_PAUSE_SCOREBOARD_NORMAL, IMAGE_TYPE.BTN_PAUSE_SCOREBOARD_ACTIVE, false))
            {
                if (TapControl.SharedInstance.checkTap)
                {
                    TapControl.SharedInstance.StopAllCoroutines();
                    TapControl.SharedInstance.checkTap = false;
                }
               
                GameStates.SetCurrent_State_TO(GAME_STATE.SCORE_BOARD);
            }
            if (gotbutton)
                if (gui.Button(180, 446, 250f, 68f, IMAGE_TYPE.BTN_ACHIEVMENT_NORMAL, IMAGE_TYPE.BTN_ACHIEVMENT_ACTIVE, false))
                {
                    // Like the leaderboard, this logs in when not authenticated and otherwise
                    // opens the achievements UI.
                    if (!GameSocialAdapter.Instance.Authenicated)
                    {
                        GameSocialAdapter.Instance.Login(true, true);
                    }
                    else
                    {
                        GameSocialAdapter.Instance.ShowAchievementsUI();
                    }
                }

        }
    }
}
