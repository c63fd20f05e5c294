/*
 * Draws the in-match scorecard with Unity's immediate-mode GUI: a batting tab and a bowling tab,
 * plus a Back button that returns to the pause menu. ScoreBoard is the entry point. It takes
 * eleven-slot copies of the batting and bowling sides on first entry, draws the background and the
 * tab switch, and hands off to BatsmanScoreBoard or BowlingScoreBoard according to
 * battingScoreBoard. Each tab shows header totals from InGamecontroller and picks the team to list
 * from the saved isPlayerBatting preference. Each tab also keeps its own scroll position, which
 * both the GUI scroll view and its touch drag and fling code read and write.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public partial class GameManager : MonoBehaviour
{
	private void ScoreBoard()
	{
		// The two snapshot arrays are filled only while they are null, so they hold whatever the
		// teams looked like when the scorecard opened. Back nulls them again, so the next visit
		// takes a fresh copy.
		if (this.TempBattingTeam == null)
		{
			this.TempBattingTeam = new Player_Details[11];
			// The batting snapshot takes the player's team when isPlayerBatting is true. The
			// bowling snapshot below uses the opposite test, so each team lands in exactly one of
			// the two arrays.
			if (InGamecontroller.SharedInstance.isPlayerBatting)
			{
				this.PlayerTeam.CopyTo(this.TempBattingTeam);
			}
			else
			{
				this.OpponentTeam.CopyTo(this.TempBattingTeam);
			}
		}
		if (this.TempBowlingTeam == null)
		{
			this.TempBowlingTeam = new Player_Details[11];
			if (!InGamecontroller.SharedInstance.isPlayerBatting)
			{
				this.PlayerTeam.CopyTo(this.TempBowlingTeam);
			}
			else
			{
				this.OpponentTeam.CopyTo(this.TempBowlingTeam);
			}
		}
        // The scorecard background is drawn first on every call. The common background is drawn
        // here only for the batting tab, because BowlingScoreBoard draws its own.
        gui.DrawTexture(0f, 0f, 960f, 640f, IMAGE_TYPE.TEX_SCOREBOARD_BG);
		if (this.battingScoreBoard)
		{
            this.GetTeamDetails();
            gui.DrawTexture(0f, 0f, 960f, 640f, IMAGE_TYPE.TEX_COMMON_BG);
			// Pressing the tab button flips battingScoreBoard, which takes effect on the next
			// call. It also calls SetScroll_Position. If TapControl has a tap check running, it
			// stops every coroutine on TapControl and clears checkTap.
			if (gui.Button(42f, 554f, 161f, 68f, IMAGE_TYPE.BTN_SCOREBOARD_BOWLING_NORMAL, IMAGE_TYPE.BTN_SCOREBOARD_BOWLING_NORMAL, false, null, string.Empty))
			{
				this.battingScoreBoard = false;
				this.SetScroll_Position();
				if (TapControl.SharedInstance.checkTap)
				{
					TapControl.SharedInstance.StopAllCoroutines();
					TapControl.SharedInstance.checkTap = false;
				}
			}
			this.BatsmanScoreBoard();
		}
		else
		{
			this.GetTeamDetails();
			this.BowlingScoreBoard();
			// This is the mirror of the batting tab's switch: it sets battingScoreBoard back to
			// true, with the same scroll and TapControl handling.
			if (gui.Button(42f, 554f, 161f, 68f, IMAGE_TYPE.BTN_SCOREBOARD_BATTING_NORMAL, IMAGE_TYPE.BTN_SCOREBOARD_BATTING_ACTIVE, false, null, string.Empty))
			{
				this.battingScoreBoard = true;
				this.SetScroll_Position();
				if (TapControl.SharedInstance.checkTap)
				{
					TapControl.SharedInstance.StopAllCoroutines();
					TapControl.SharedInstance.checkTap = false;
				}
			}
		}
		// The hardware back key works like the Back button. isBackKeyPressed is cleared here so
		// one press is handled only once, and the state change leaves this screen for the pause
		// menu.
		if (gui.Button(735f, 554f, 163f, 68f, IMAGE_TYPE.BTN_BACK_NORMAL, IMAGE_TYPE.BTN_BACK_ACTIVE, false, null, string.Empty) || gui.isBackKeyPressed)
		{
			this.TempBattingTeam = null;
			this.TempBowlingTeam = null;
			gui.isBackKeyPressed = false;
			GameStates.SetCurrent_State_TO(GAME_STATE.PAUSE_MENU);
		}
	}

	private void BatsmanScoreBoard()
	{
		if (InGamecontroller.SharedInstance != null)
		{
			// The overs label joins completed overs and legal balls with a dot. For example,
			// NoOfOversDone 3 and goodBallCnt 4 show "OVERS : 3.4".
			gui.Label(609f, 41f, 400f, 100f, "EXTRAS : " + InGamecontroller.SharedInstance.TotalGameExtras, 18, this.myGrayColor);
			gui.Label(726f, 41f, 400f, 100f, string.Concat(new object[]
			{
				"OVERS : ",
				InGamecontroller.SharedInstance.NoOfOversDone,
				".",
				InGamecontroller.SharedInstance.goodBallCnt
			}), 18, this.myGrayColor);
			gui.Label(848f, 41f, 400f, 100f, "RUNS : " + InGamecontroller.SharedInstance.CurrentMatchRuns, 18, this.myGrayColor);
		}
		else
		{
			// With no InGamecontroller instance, the header shows fixed zero totals instead.
			gui.Label(609f, 41f, 400f, 100f, "EXTRAS : 0", 18, this.myGrayColor);
			gui.Label(726f, 41f, 400f, 100f, "OVERS : 0.0", 18, this.myGrayColor);
			gui.Label(848f, 41f, 400f, 100f, "RUNS : 0", 18, this.myGrayColor);
		}
		// PlayerPrefs.GetInt returns 0 for a missing key, so with no saved value this shows the
		// opponent's batting list.
		if (PlayerPrefs.GetInt(this.DataPrefix + "isPlayerBatting") == 0)
		{
            this.GetTeamDetails();
            gui.BeginGroup(19f, 26f, 920f, 539f, string.Empty);
            this.OpponentListWindowScoreCard(0);
			gui.EndGroup();
			// The group is one 55.75-high band tall, and it clips a 446-high flag strip, which
			// makes eight bands. Shifting the strip up by 55.75 times the team index shows that
			// team's band; index 2 draws it at y -111.5.
			gui.BeginGroup(43f, 25f, 215f, 55.75f, string.Empty);
            gui.DrawTexture(0f, -55.75f * this.opponentTeamIndex, 215f, 446f, IMAGE_TYPE.TEX_COUNTRY_NAME_CENTER_171x112);
			gui.EndGroup();
		}
		else
		{
            this.GetTeamDetails();
            gui.BeginGroup(19f, 26f, 920f, 539f, string.Empty);
            this.PlayerListWindowScoreCard(0);
			gui.EndGroup();
			gui.BeginGroup(43f, 25f, 215f, 55.75f, string.Empty);
            gui.DrawTexture(0f, -55.75f * this.playerTeamIndex, 215f, 446f, IMAGE_TYPE.TEX_COUNTRY_NAME_CENTER_171x112);
			gui.EndGroup();
		}
		// This touch zone is tested against raw touch.position, which Unity measures in pixels
		// from the bottom-left of the screen.
		this.touchZone_PlayerScoreCard = new Rect(0f, 0f, 920f, 529f);
		// With zero touches, or more than one, there is no drag, so the selection is cleared and
		// any remaining fling momentum is applied.
		if (Input.touchCount != 1)
		{
			this.selected_PlayerScoreCard = -1;
			if (this.scrollVelocity_PlayerScoreCard != 0f)
			{
				// Momentum decays over half a second: decayFraction is elapsed time since release
				// divided by 0.5, and Lerp clamps it to 0..1. At 0.125 s after release
				// decayFraction is 0.25 and the step uses 75% of the fling velocity.
				float decayFraction = (Time.realtimeSinceStartup - this.timeTouchPhaseEnded_PlayerScoreCard) / 0.5f;
				float scrollStep = Mathf.Lerp(this.scrollVelocity_PlayerScoreCard, 0f, decayFraction);
				this.scrollPosition_PlayerScoreCard.y = this.scrollPosition_PlayerScoreCard.y + scrollStep * Time.unscaledDeltaTime;
				// Momentum is cut off once decayFraction reaches 0.5 (0.25 s after release), while
				// the lerped step is still half the fling velocity.
				if (decayFraction >= 0.5f)
				{
					this.scrollVelocity_PlayerScoreCard = 0f;
				}
			}
		}
		else
		{
			Touch touch = Input.touches[0];
			if (touch.phase == TouchPhase.Began)
			{
				// A new touch records the row under the finger and stops any fling that is still
				// running.
				this.selected_PlayerScoreCard = this.TouchToRowIndex_PlayerScoreCard(touch.position);
				this.scrollVelocity_PlayerScoreCard = 0f;
			}
			else if (touch.phase == TouchPhase.Canceled)
			{
				this.selected_PlayerScoreCard = -1;
			}
			else if (touch.phase == TouchPhase.Moved && this.touchZone_PlayerScoreCard.Contains(touch.position))
			{
				// Dragging inside the zone cancels the row selection and scrolls by the finger's
				// vertical movement this event, so moving up raises scrollPosition.y.
				this.selected_PlayerScoreCard = -1;
				this.scrollPosition_PlayerScoreCard.y = this.scrollPosition_PlayerScoreCard.y + touch.deltaPosition.y;
			}
			else if (touch.phase == TouchPhase.Ended && this.selected_PlayerScoreCard <= -1)
			{
				// The fling only starts after a drag, which leaves the selection at -1; a plain
				// tap keeps its row index and skips this. The release speed counts only if the
				// last movement was at least 10 px. For example, 20 px in 0.016 s gives a velocity
				// of 1250.
				if (Mathf.Abs(touch.deltaPosition.y) >= 10f)
				{
					this.scrollVelocity_PlayerScoreCard = (int)(touch.deltaPosition.y / touch.deltaTime);
				}
				this.timeTouchPhaseEnded_PlayerScoreCard = Time.realtimeSinceStartup;
			}
		}
	}

	private void GetTeamDetails()
	{
	}

	private int TouchToRowIndex_PlayerScoreCard(Vector2 touchPos)
	{
		// The touch y is flipped against a 640-high screen to measure from the top. Adding the
		// scroll offset moves it into list space, and the two margins are then taken off.
		float adjustedTouchPos = 640f - touchPos.y;
		adjustedTouchPos += this.scrollPosition_PlayerScoreCard.y;
		adjustedTouchPos -= this.windowMargin_PlayerScoreCard.y;
		adjustedTouchPos -= this.listMargin_PlayerScoreCard.y;
		// The division truncates toward zero. For example, a touch at y 400 with scroll 100,
		// margins 30 and 20, and a row height of 80 gives (240 + 100 - 50) / 80 = 3.625, which is
		// row 3.
		int tappedRowIndex = (int)(adjustedTouchPos / this.rowSize_PlayerScoreCard.y);
		// Only the upper end is capped, and the cap allows numRows itself. There is no lower
		// clamp.
		return Mathf.Min(tappedRowIndex, this.numRows_PlayerScoreCard);
	}

    private void PlayerListWindowScoreCard(int windowID)
    {
        Rect position = new Rect(-32f, 63f, 967f, 467f);
        Rect viewRect = new Rect(0f, 0f, 80f, 971f);
        // BeginScrollView returns the scroll position after GUI input, and it is stored back into
        // the same field the touch code changes. The content is 971 high inside a 467-high view,
        // which is the scrollable range.
        this.scrollPosition_PlayerScoreCard = GUI.BeginScrollView(position, this.scrollPosition_PlayerScoreCard, viewRect, false, false);
        gui.DrawTexture(20f, 0f, 920f, 971f, IMAGE_TYPE.TEX_PLAYER_LIST);
        gui.DrawTexture(620f, 19f, 213f, 39f, IMAGE_TYPE.TEX_BAT_SPRITE);
        // Rows are 82 apart starting at y 114, so row 10 sits at 934, inside the 971-high content.
        for (int i = 0; i < this.PlayerTeam.Count; i++)
        {
            // The current batsman and the runner are drawn in orange, and everyone else in gray.
            // Any batsManType other than RH is shown as "Left".
            gui.Label(69f, i * 82 + 370 - 256, 250f, 75f, this.PlayerTeam[i].Name, 22, (this.BatsManIndex != i && this.RunnerIndex != i) ? this.myGrayColor : this.myOrangeColor);
            gui.Label(612f, i * 82 + 370 - 256, 200f, 75f, (this.PlayerTeam[i].batsManType != BATSMAN_TYPE.RH) ? "Left" : "Right", 18, (this.BatsManIndex != i && this.RunnerIndex != i) ? this.myGrayColor : this.myOrangeColor);
            gui.Label(715f, i * 82 + 370 - 256, 200f, 75f, string.Empty + this.PlayerTeam[i].BatsmanRuns, 18, (this.BatsManIndex != i && this.RunnerIndex != i) ? this.myGrayColor : this.myOrangeColor);
            gui.Label(815f, i * 82 + 370 - 256, 200f, 75f, string.Empty + this.PlayerTeam[i].BallsPlayed, 18, (this.BatsManIndex != i && this.RunnerIndex != i) ? this.myGrayColor : this.myOrangeColor);
            // The status column shows the dismissal text for a player who is out, and "Not out"
            // for one who has batted without being out. Players still available to bat leave it
            // blank.
            if (this.PlayerTeam[i].isOut)
            {
                gui.Label(390f, i * 82 + 370 - 256, 175f, 75f, string.Empty + this.PlayerTeam[i].outStatus, 14, this.myGrayColor);
            }
            else if (!this.PlayerTeam[i].isAvailable)
            {
                gui.Label(403f, i * 82 + 370 - 256, 175f, 75f, "Not out", 14, this.myGrayColor);
            }
        }
        GUI.EndScrollView();
    }
    private void OpponentListWindowScoreCard(int windowID)
    {
        Rect position = new Rect(-32f, 63f, 967f, 467f);
        Rect viewRect = new Rect(0f, 0f, 80f, 971f);
        this.scrollPosition_PlayerScoreCard = GUI.BeginScrollView(position, this.scrollPosition_PlayerScoreCard, viewRect, false, false);
        gui.DrawTexture(19f, 0f, 920f, 971f, IMAGE_TYPE.TEX_PLAYER_LIST);
        gui.DrawTexture(620f, 19f, 213f, 39f, IMAGE_TYPE.TEX_BAT_SPRITE);
        // This loop always reads OpponentTeam entries 0 through 10, so it needs at least eleven
        // entries. The player list uses the team's Count instead.
        for (int i = 0; i < 11; i++)
        {
            gui.Label(69f, i * 82 + 370 - 256, 250f, 75f, this.OpponentTeam[i].Name, 22, (this.BatsManIndex != i && this.RunnerIndex != i) ? this.myGrayColor : this.myOrangeColor);
            gui.Label(612f, i * 82 + 370 - 256, 200f, 75f, (this.OpponentTeam[i].batsManType != BATSMAN_TYPE.RH) ? "Left" : "Right", 18, (this.BatsManIndex != i && this.RunnerIndex != i) ? this.myGrayColor : this.myOrangeColor);
            gui.Label(715f, i * 82 + 370 - 256, 200f, 75f, string.Empty + this.OpponentTeam[i].BatsmanRuns, 18, (this.BatsManIndex != i && this.RunnerIndex != i) ? this.myGrayColor : this.myOrangeColor);
            gui.Label(815f, i * 82 + 370 - 256, 200f, 75f, string.Empty + this.OpponentTeam[i].BallsPlayed, 18, (this.BatsManIndex != i && this.RunnerIndex != i) ? this.myGrayColor : this.myOrangeColor);
            if (this.OpponentTeam[i].isOut)
            {
                gui.Label(390f, i * 82 + 370 - 256, 175f, 75f, string.Empty + this.OpponentTeam[i].outStatus, 14, this.myGrayColor);
            }
            else if (!this.OpponentTeam[i].isAvailable)
            {
                // A player who has batted and is not out gets "Not out", coloured like the rest
                // of the row.
                gui.Label(403f, i * 82 + 370 - 256, 175f, 75f, "Not out", 14, (this.BatsManIndex != i && this.RunnerIndex != i) ? this.myGrayColor : this.myOrangeColor);
            }
        }
        GUI.EndScrollView();
    }
    private void BowlingScoreBoard()
    {
        // The bowling tab draws the common background itself, over the scorecard background that
        // ScoreBoard drew.
        gui.DrawTexture(0f, 0f, 960f, 640f, IMAGE_TYPE.TEX_COMMON_BG);
        if (InGamecontroller.SharedInstance != null)
        {
            gui.Label(609f, 41f, 400f, 100f, "EXTRAS : " + InGamecontroller.SharedInstance.TotalGameExtras, 18, this.myGrayColor);
            gui.Label(726f, 41f, 400f, 100f, string.Concat(new object[]
			{
				"OVERS : ",
				InGamecontroller.SharedInstance.NoOfOversDone,
				".",
				InGamecontroller.SharedInstance.goodBallCnt
			}), 18, this.myGrayColor);
            gui.Label(848f, 41f, 400f, 100f, "RUNS : " + InGamecontroller.SharedInstance.CurrentMatchRuns, 18, this.myGrayColor);
        }
        else
        {
            gui.Label(609f, 41f, 400f, 100f, "EXTRAS : 0", 18, this.myGrayColor);
            gui.Label(726f, 41f, 400f, 100f, "OVERS : 0.0", 18, this.myGrayColor);
            gui.Label(848f, 41f, 400f, 100f, "RUNS : 0", 18, this.myGrayColor);
        }
        // This test is the reverse of the batting tab's: when the opponent bats, the player's team
        // is bowling, so the player's bowlers and flag are shown.
        if (PlayerPrefs.GetInt(this.DataPrefix + "isPlayerBatting") == 0)
        {
            // The bowling list is drawn through a GUI window with id 0 and no style, rather than a
            // plain group, and the draw callback is passed as a delegate.
            gui.Window(0, 19f, 26f, 920f, 539f, new GUI.WindowFunction(this.PlayerBowlingScoreBoard), string.Empty, GUIStyle.none);
            gui.BeginGroup(43f, 25f, 215f, 55.75f, string.Empty);
            gui.DrawTexture(0f, -55.75f * this.playerTeamIndex, 215f, 446f, IMAGE_TYPE.TEX_COUNTRY_NAME_CENTER_171x112);
            gui.EndGroup();
        }
        else
        {
            gui.Window(0, 19f, 26f, 920f, 539f, new GUI.WindowFunction(this.OpponentBowlingScoreBoard), string.Empty, GUIStyle.none);
            gui.BeginGroup(43f, 25f, 215f, 55.75f, string.Empty);
            gui.DrawTexture(0f, -55.75f * this.opponentTeamIndex, 215f, 446f, IMAGE_TYPE.TEX_COUNTRY_NAME_CENTER_171x112);
            gui.EndGroup();
        }
        // These bowling touch fields mirror the batting ones, so each tab keeps its own selection,
        // scroll position and fling.
        this.touchZone_PlayerScoreCardBowling = new Rect(0f, 0f, 920f, 529f);
        if (Input.touchCount != 1)
        {
            this.selected_PlayerScoreCardBowling = -1;
            if (this.scrollVelocity_PlayerScoreCardBowling != 0f)
            {
                // This uses the same half-second momentum decay and the same 0.5 cutoff as the
                // batting list, applied to the bowling fields.
                float decayFraction = (Time.realtimeSinceStartup - this.timeTouchPhaseEnded_PlayerScoreCardBowling) / 0.5f;
                float scrollStep = Mathf.Lerp(this.scrollVelocity_PlayerScoreCardBowling, 0f, decayFraction);
                this.scrollPosition_PlayerScoreCardBowling.y = this.scrollPosition_PlayerScoreCardBowling.y + scrollStep * Time.unscaledDeltaTime;
                if (decayFraction >= 0.5f)
                {
                    this.scrollVelocity_PlayerScoreCardBowling = 0f;
                }
            }
        }
        else
        {
            Touch touch = Input.touches[0];
            if (touch.phase == TouchPhase.Began)
            {
                this.selected_PlayerScoreCardBowling = this.TouchToRowIndex_PlayerScoreCardBowling(touch.position);
                this.scrollVelocity_PlayerScoreCardBowling = 0f;
            }
            else if (touch.phase == TouchPhase.Canceled)
            {
                this.selected_PlayerScoreCardBowling = -1;
            }
            else if (touch.phase == TouchPhase.Moved && this.touchZone_PlayerScoreCardBowling.Contains(touch.position))
            {
                this.selected_PlayerScoreCardBowling = -1;
                this.scrollPosition_PlayerScoreCardBowling.y = this.scrollPosition_PlayerScoreCardBowling.y + touch.deltaPosition.y;
            }
            else if (touch.phase == TouchPhase.Ended && this.selected_PlayerScoreCardBowling <= -1)
            {
                if (Mathf.Abs(touch.deltaPosition.y) >= 10f)
                {
                    // As in the batting list, the fling velocity is truncated to a whole number of
                    // pixels per second before it is stored.
                    this.scrollVelocity_PlayerScoreCardBowling = (int)(touch.deltaPosition.y / touch.deltaTime);
                }
                this.timeTouchPhaseEnded_PlayerScoreCardBowling = Time.realtimeSinceStartup;
            }
        }
    }
    /// <summary>
    /// This is the same mapping as TouchToRowIndex_PlayerScoreCard, using the bowling list's scroll
    /// position, margins, row height and row count.
    /// </summary>
    private int TouchToRowIndex_PlayerScoreCardBowling(Vector2 touchPos)
    {
        float adjustedTouchPos = 640f - touchPos.y;
        adjustedTouchPos += this.scrollPosition_PlayerScoreCardBowling.y;
        adjustedTouchPos -= this.windowMargin_PlayerScoreCardBowling.y;
        adjustedTouchPos -= this.listMargin_PlayerScoreCardBowling.y;
        int tappedRowIndex = (int)(adjustedTouchPos / this.rowSize_PlayerScoreCardBowling.y);
        return Mathf.Min(tappedRowIndex, this.numRows_PlayerScoreCardBowling);
    }
    private void PlayerBowlingScoreBoard(int windowID)
    {
        Rect position = new Rect(-32f, 63f, 967f, 467f);
        Rect viewRect = new Rect(0f, 0f, 80f, 971f);
        // This shares the bowling scroll field with OpponentBowlingScoreBoard, so whichever side
        // is shown takes over the same position.
        this.scrollPosition_PlayerScoreCardBowling = GUI.BeginScrollView(position, this.scrollPosition_PlayerScoreCardBowling, viewRect, false, false);
        gui.DrawTexture(19f, 0f, 920f, 971f, IMAGE_TYPE.TEX_PLAYER_LIST);
        gui.DrawTexture(350f, 19f, 213f, 39f, IMAGE_TYPE.TEX_BALL_SPRITE);
        // bowlerRow counts only players who have a bowling type, so bowler rows stack with no
        // gaps for non-bowlers.
        int bowlerRow = 0;
        for (int i = 0; i < this.PlayerTeam.Count; i++)
        {
            if (this.PlayerTeam[i].BowlerBowlingType != BOWLER_TYPE.NONE)
            {
                // Bowler rows are 80 apart and shifted by y. The name sits 27 above y + 80 ×
                // bowlerRow, so the third bowler's name is at y + 133. The other columns sit 25
                // higher still.
                gui.Label(69f, this.y + bowlerRow * 80 + 228 - 255, 250f, 75f, this.PlayerTeam[i].Name, 22, (this.BowlerIndex != i) ? this.myGrayColor : this.myOrangeColor);
                // A bowling type outside the three handled cases leaves the type column blank, and
                // the rest of the row is still drawn.
                switch (this.PlayerTeam[i].BowlerBowlingType)
                {
                    case BOWLER_TYPE.FAST_BOWLER:
                        gui.Label(275f, this.y + bowlerRow * 80 + 203 - 255, 200f, 75f, "Fast", 18, (this.BowlerIndex != i) ? this.myGrayColor : this.myOrangeColor, TextAnchor.MiddleCenter);
                        break;
                    case BOWLER_TYPE.MEDIUM_FAST_BOWLER:
                        gui.Label(275f, this.y + bowlerRow * 80 + 203 - 255, 200f, 75f, "Medium Fast", 18, (this.BowlerIndex != i) ? this.myGrayColor : this.myOrangeColor, TextAnchor.MiddleCenter);
                        break;
                    case BOWLER_TYPE.SPIN_BOWLER:
                        gui.Label(275f, this.y + bowlerRow * 80 + 203 - 255, 200f, 75f, "Spin", 18, (this.BowlerIndex != i) ? this.myGrayColor : this.myOrangeColor, TextAnchor.MiddleCenter);
                        break;
                }
                // Only the current bowler, matched by its index in the team list, is drawn in
                // orange.
                gui.Label(392f, this.y + bowlerRow * 80 + 203 - 255, 200f, 75f, this.PlayerTeam[i].BowlerRuns + " Runs", 18, (this.BowlerIndex != i) ? this.myGrayColor : this.myOrangeColor, TextAnchor.MiddleCenter);
                gui.Label(505f, this.y + bowlerRow * 80 + 203 - 255, 200f, 75f, this.PlayerTeam[i].Wickets + " Wickets", 18, (this.BowlerIndex != i) ? this.myGrayColor : this.myOrangeColor, TextAnchor.MiddleCenter);
                gui.Label(628f, this.y + bowlerRow * 80 + 203 - 255, 200f, 75f, this.PlayerTeam[i].Maidens + " Maidens", 18, (this.BowlerIndex != i) ? this.myGrayColor : this.myOrangeColor, TextAnchor.MiddleCenter);
                gui.Label(740f, this.y + bowlerRow * 80 + 203 - 255, 200f, 75f, this.PlayerTeam[i].OverCount + " Overs", 18, (this.BowlerIndex != i) ? this.myGrayColor : this.myOrangeColor, TextAnchor.MiddleCenter);
                bowlerRow++;
            }
        }
        GUI.EndScrollView();
    }
    private void OpponentBowlingScoreBoard(int windowID)
    {
        Rect position = new Rect(-32f, 63f, 967f, 467f);
        Rect viewRect = new Rect(0f, 0f, 80f, 971f);
        // The opponent list uses the same layout as the player list, but its rows are 9 px higher
        // (offset 264 instead of 255), and its ball header sits at a different place and width.
        this.scrollPosition_PlayerScoreCardBowling = GUI.BeginScrollView(position, this.scrollPosition_PlayerScoreCardBowling, viewRect, false, false);
        gui.DrawTexture(20f, 0f, 920f, 971f, IMAGE_TYPE.TEX_PLAYER_LIST);
        gui.DrawTexture(365f, 15f, 252f, 39f, IMAGE_TYPE.TEX_BALL_SPRITE);
        int bowlerRow = 0;
        for (int i = 0; i < this.OpponentTeam.Count; i++)
        {
            if (this.OpponentTeam[i].BowlerBowlingType != BOWLER_TYPE.NONE)
            {
                gui.Label(69f, this.y + bowlerRow * 80 + 228 - 264, 250f, 75f, this.OpponentTeam[i].Name, 22, (this.BowlerIndex != i) ? this.myGrayColor : this.myOrangeColor);
                switch (this.OpponentTeam[i].BowlerBowlingType)
                {
                    case BOWLER_TYPE.FAST_BOWLER:
                        gui.Label(275f, this.y + bowlerRow * 80 + 203 - 264, 200f, 75f, "Fast", 18, (this.BowlerIndex != i) ? this.myGrayColor : this.myOrangeColor, TextAnchor.MiddleCenter);
                        break;
                    case BOWLER_TYPE.MEDIUM_FAST_BOWLER:
                        gui.Label(275f, this.y + bowlerRow * 80 + 203 - 264, 200f, 75f, "Medium Fast", 18, (this.BowlerIndex != i) ? this.myGrayColor : this.myOrangeColor, TextAnchor.MiddleCenter);
                        break;
                    case BOWLER_TYPE.SPIN_BOWLER:
                        gui.Label(275f, this.y + bowlerRow * 80 + 203 - 264, 200f, 75f, "Spin", 18, (this.BowlerIndex != i) ? this.myGrayColor : this.myOrangeColor, TextAnchor.MiddleCenter);
                        break;
                }
                gui.Label(392f, this.y + bowlerRow * 80 + 203 - 264, 200f, 75f, this.OpponentTeam[i].BowlerRuns + " Runs", 18, (this.BowlerIndex != i) ? this.myGrayColor : this.myOrangeColor, TextAnchor.MiddleCenter);
                gui.Label(505f, this.y + bowlerRow * 80 + 203 - 264, 200f, 75f, this.OpponentTeam[i].Wickets + " Wickets", 18, (this.BowlerIndex != i) ? this.myGrayColor : this.myOrangeColor, TextAnchor.MiddleCenter);
                gui.Label(628f, this.y + bowlerRow * 80 + 203 - 264, 200f, 75f, this.OpponentTeam[i].Maidens + " Maidens", 18, (this.BowlerIndex != i) ? this.myGrayColor : this.myOrangeColor, TextAnchor.MiddleCenter);
                gui.Label(740f, this.y + bowlerRow * 80 + 203 - 264, 200f, 75f, this.OpponentTeam[i].OverCount + " Overs", 18, (this.BowlerIndex != i) ? this.myGrayColor : this.myOrangeColor, TextAnchor.MiddleCenter);
                bowlerRow++;
            }
        }
        GUI.EndScrollView();
    }
}
