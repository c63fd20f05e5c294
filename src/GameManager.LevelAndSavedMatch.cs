/*
 * Turns the accumulated run total into a level from 1 to 15, scrolls the leaderboard by touch
 * drag, and saves and restores a match in progress through PlayerPrefs. SaveData and GetData form
 * one pair: SaveData writes settings under DataPrefix with a "SET" suffix, and GetData reads them
 * back. W_SaveData and W_GetData form the other pair, using a fixed "W" or "IPL" prefix. Each
 * player becomes one dash-joined record of 26 fields, and the readers split it and parse a subset
 * of those positions back into the PlayerTeam and OpponentTeam entries. Both readers finish by
 * switching the game state to INGAME and loading a scene.
 */
using System;
using UnityEngine;

public partial class GameManager : MonoBehaviour
{
    /// <summary>
    /// Sets Total_level in memory from Total_Runs. The bands are 100 runs wide up to 500, 200 wide
    /// up to 1500, and 300 wide up to 2700. For example, 1250 runs falls in 1100–1299 and gives
    /// level 9.
    /// </summary>
    public void SetGameLevel()
    {
        // Any value under 100, including zero or a negative total, gives level 1. Each later
        // test's lower bound repeats the previous upper bound, so the bands meet with no gap.
        if (Total_Runs < 100)
        {
            Total_level = 1;
        }
        else if (Total_Runs >= 100 && Total_Runs < 200)
        {
            Total_level = 2;
        }
        else if (Total_Runs >= 200 && Total_Runs < 300)
        {
            Total_level = 3;
        }
        else if (Total_Runs >= 300 && Total_Runs < 400)
        {
            Total_level = 4;
        }
        else if (Total_Runs >= 400 && Total_Runs < 500)
        {
            Total_level = 5;
        }
        else if (Total_Runs >= 500 && Total_Runs < 700)
        {
            // Here the bands widen to 200 runs. 500–699 gives level 6, and level 10 ends at 1499.
            Total_level = 6;
        }
        else if (Total_Runs >= 700 && Total_Runs < 900)
        {
            Total_level = 7;
        }
        else if (Total_Runs >= 900 && Total_Runs < 1100)
        {
            Total_level = 8;
        }
        else if (Total_Runs >= 1100 && Total_Runs < 1300)
        {
            Total_level = 9;
        }
        else if (Total_Runs >= 1300 && Total_Runs < 1500)
        {
            Total_level = 10;
        }
        else if (Total_Runs >= 1500 && Total_Runs < 1800)
        {
            // Here the bands widen to 300 runs. For example, 2000 runs falls in 1800–2099 and
            // gives level 12.
            Total_level = 11;
        }
        else if (Total_Runs >= 1800 && Total_Runs < 2100)
        {
            Total_level = 12;
        }
        else if (Total_Runs >= 2100 && Total_Runs < 2400)
        {
            Total_level = 13;
        }
        else if (Total_Runs >= 2400 && Total_Runs < 2700)
        {
            Total_level = 14;
        }
        else if (Total_Runs >= 2700)
        {
            // There is no upper bound, so every total of 2700 or more stays at level 15.
            Total_level = 15;
        }
    }

    /// <summary>
    /// Uses the same bands as SetGameLevel, but works through PlayerPrefs. It reloads Total_Runs
    /// from the stored "Total_Runs" key, writes the level to "Total_level", then reads it back. Any
    /// unsaved in-memory run total is replaced by the stored one.
    /// </summary>
    public void GetTotal_Level()
    {
        // If the key was never written, PlayerPrefs.GetInt returns 0, so a fresh install lands at
        // level 1.
        Total_Runs = PlayerPrefs.GetInt("Total_Runs");

        if (Total_Runs < 100)
        {
            PlayerPrefs.SetInt("Total_level", 1);
        }
        else if (Total_Runs >= 100 && Total_Runs < 200)
        {
            PlayerPrefs.SetInt("Total_level", 2);
        }
        else if (Total_Runs >= 200 && Total_Runs < 300)
        {
            PlayerPrefs.SetInt("Total_level", 3);
        }
        else if (Total_Runs >= 300 && Total_Runs < 400)
        {
            PlayerPrefs.SetInt("Total_level", 4);
        }
        else if (Total_Runs >= 400 && Total_Runs < 500)
        {
            PlayerPrefs.SetInt("Total_level", 5);
        }
        else if (Total_Runs >= 500 && Total_Runs < 700)
        {
            PlayerPrefs.SetInt("Total_level", 6);
        }
        else if (Total_Runs >= 700 && Total_Runs < 900)
        {
            PlayerPrefs.SetInt("Total_level", 7);
        }
        else if (Total_Runs >= 900 && Total_Runs < 1100)
        {
            PlayerPrefs.SetInt("Total_level", 8);
        }
        else if (Total_Runs >= 1100 && Total_Runs < 1300)
        {
            PlayerPrefs.SetInt("Total_level", 9);
        }
        else if (Total_Runs >= 1300 && Total_Runs < 1500)
        {
            PlayerPrefs.SetInt("Total_level", 10);
        }
        else if (Total_Runs >= 1500 && Total_Runs < 1800)
        {
            PlayerPrefs.SetInt("Total_level", 11);
        }
        else if (Total_Runs >= 1800 && Total_Runs < 2100)
        {
            PlayerPrefs.SetInt("Total_level", 12);
        }
        else if (Total_Runs >= 2100 && Total_Runs < 2400)
        {
            PlayerPrefs.SetInt("Total_level", 13);
        }
        else if (Total_Runs >= 2400 && Total_Runs < 2700)
        {
            PlayerPrefs.SetInt("Total_level", 14);
        }
        else if (Total_Runs >= 2700)
        {
            PlayerPrefs.SetInt("Total_level", 15);
        }
        // Reading back the value just written keeps the field and the stored key in agreement.
        Total_level = PlayerPrefs.GetInt("Total_level");
    }

	/// <summary>
	/// Scrolls the leaderboard vertically by dragging the first finger on the screen.
	/// </summary>
	private void TouchScroll()
	{
		if (Input.touchCount == 0) {
			return;
		}
        // Only the first touch is used, so extra fingers on screen do not change the scroll.
        Touch touch = Input.touches[0];
		if (touch.phase == TouchPhase.Began)
		{
			return;
		}
		// Began, Ended and Canceled do nothing, and Stationary falls through without a change.
		// Only Moved changes the position.
		if (touch.phase != TouchPhase.Ended && touch.phase != TouchPhase.Canceled)
		{
			if (touch.phase == TouchPhase.Moved)
			{
				// The drag delta is scaled by 0.02 × 190 = 3.8. For example, a 10-pixel upward
				// move adds 38 to scrollPosition_leaderboard.y.
				this.scrollPosition_leaderboard.y = this.scrollPosition_leaderboard.y + touch.deltaPosition.y * 0.02f * 190f;
			}
		}
	}

    /// <summary>
    /// Stores the current settings, currency, selections and both team rosters so that GetData can
    /// restore the match later. Most match keys get DataPrefix and a "SET" suffix, while settings,
    /// coins, power-ups, runs and bats use plain global keys.
    /// </summary>
    private void SaveData()
    {
        PlayerPrefs.SetInt("soundONSET", soundCount);
        PlayerPrefs.SetInt("cameraCountSET", cameraCount);
        PlayerPrefs.SetInt("controlCountSET", controlCount);
        PlayerPrefs.SetInt("commentaryONSET", commentraryCount);
        PlayerPrefs.SetInt("Initial_coin", Total_Coins);
        PlayerPrefs.SetInt("PowerUp", Total_PowerUp);
        PlayerPrefs.SetInt("Total_Runs", Total_Runs);
        PlayerPrefs.SetString("Bat0", Bat0);
        PlayerPrefs.SetString("Bat1", Bat1);
        PlayerPrefs.SetString("Bat2", Bat2);
        // Both team indexes are copied from the stored unsuffixed keys, not from the in-memory
        // fields. Those keys must already hold the current selection before this runs.
        PlayerPrefs.SetInt(this.DataPrefix + "playerTeamIndexSET", PlayerPrefs.GetInt(this.DataPrefix + "playerTeamIndex"));
        PlayerPrefs.SetInt(this.DataPrefix + "opponentTeamIndexSET", PlayerPrefs.GetInt(this.DataPrefix + "opponentTeamIndex"));
        PlayerPrefs.SetInt(this.DataPrefix + "GroundIndexSET", this.GroundIndex);
        PlayerPrefs.SetInt(this.DataPrefix + "DifficultyIndexSET", this.DifficultyIndex);
        // Convert.ToInt32 stores true as 1 and false as 0. The key has no DataPrefix.
        PlayerPrefs.SetInt("isFunMode", Convert.ToInt32(isFunMode));
        PlayerPrefs.SetInt(this.DataPrefix + "BatsmanIndexSET", this.BatsManIndex);
        PlayerPrefs.SetInt(this.DataPrefix + "RunnerIndexSET", this.RunnerIndex);
        PlayerPrefs.SetInt(this.DataPrefix + "BowlerIndexSET", this.BowlerIndex);
        // Clears the weekly and IPL in-progress markers that W_SaveData sets to 1. A normal save
        // therefore marks neither special mode as running.
        PlayerPrefs.SetInt("WisPlayingWeekly_TournamentSET", 0);
        PlayerPrefs.SetInt("IPLisPlaying_IPLSET", 0);

        // Each record joins 26 values with "-". The positions are fixed: 0 batsManType, 1
        // PlayerId, 2 BatsmanRuns, 5 Fours, 6 Sixes, 7 BallsPlayed, 8 isOut, 9 isAvailable, 10
        // Name, 11 outStatus, 15 BowlerBowlingType, 17 Wickets, 18 Maidens, 20 BowlerRuns, 21
        // goodBallsThrown, 22 Overs, 24 OverCount and 25 isBowlerAvailable. The readers depend on
        // these positions. Any value that itself contains "-", such as a hyphenated name or a
        // negative number, shifts every later field.
        for (int index = 0; index < this.PlayerTeam.Count; index++)
        {
            string record = string.Concat(new object[]
                {
                    this.PlayerTeam[index].batsManType, "-",
                    this.PlayerTeam[index].PlayerId, "-",
                    this.PlayerTeam[index].BatsmanRuns, "-",
                    this.PlayerTeam[index].Centuries, "-",
                    this.PlayerTeam[index].Half_Centuries, "-",
                    this.PlayerTeam[index].Fours, "-",
                    this.PlayerTeam[index].Sixes, "-",
                    this.PlayerTeam[index].BallsPlayed, "-",
                    this.PlayerTeam[index].isOut, "-",
                    this.PlayerTeam[index].isAvailable, "-",
                    this.PlayerTeam[index].Name, "-",
                    this.PlayerTeam[index].outStatus, "-",
                    this.PlayerTeam[index].BatsmanTypeLabel, "-",
                    this.PlayerTeam[index].Run_Rate, "-",
                    this.PlayerTeam[index].isRightHanded_Batsman, "-",
                    this.PlayerTeam[index].BowlerBowlingType, "-",
                    this.PlayerTeam[index].BowlerBowlingTypeLabel, "-",
                    this.PlayerTeam[index].Wickets, "-",
                    this.PlayerTeam[index].Maidens, "-",
                    this.PlayerTeam[index].BowlerExtras, "-",
                    this.PlayerTeam[index].BowlerRuns, "-",
                    this.PlayerTeam[index].goodBallsThrown, "-",
                    this.PlayerTeam[index].Overs, "-",
                    this.PlayerTeam[index].Bowler_average, "-",
                    this.PlayerTeam[index].OverCount, "-",
                    this.PlayerTeam[index].isBowlerAvailable
                });
            // The key ends in PlayerId, but GetData looks records up by list position. Restoring
            // therefore depends on each PlayerId matching its index in PlayerTeam.
            PlayerPrefs.SetString(this.DataPrefix + "player" + this.PlayerTeam[index].PlayerId, record);
        }
        for (int index = 0; index < this.OpponentTeam.Count; index++)
        {
            string record = string.Concat(new object[]
                {
                    this.OpponentTeam[index].batsManType, "-",
                    this.OpponentTeam[index].PlayerId, "-",
                    this.OpponentTeam[index].BatsmanRuns, "-",
                    this.OpponentTeam[index].Centuries, "-",
                    this.OpponentTeam[index].Half_Centuries, "-",
                    this.OpponentTeam[index].Fours, "-",
                    this.OpponentTeam[index].Sixes, "-",
                    this.OpponentTeam[index].BallsPlayed, "-",
                    this.OpponentTeam[index].isOut, "-",
                    this.OpponentTeam[index].isAvailable, "-",
                    this.OpponentTeam[index].Name, "-",
                    this.OpponentTeam[index].outStatus, "-",
                    this.OpponentTeam[index].BatsmanTypeLabel, "-",
                    this.OpponentTeam[index].Run_Rate, "-",
                    this.OpponentTeam[index].isRightHanded_Batsman, "-",
                    this.OpponentTeam[index].BowlerBowlingType, "-",
                    this.OpponentTeam[index].BowlerBowlingTypeLabel, "-",
                    this.OpponentTeam[index].Wickets, "-",
                    this.OpponentTeam[index].Maidens, "-",
                    this.OpponentTeam[index].BowlerExtras, "-",
                    this.OpponentTeam[index].BowlerRuns, "-",
                    this.OpponentTeam[index].goodBallsThrown, "-",
                    this.OpponentTeam[index].Overs, "-",
                    this.OpponentTeam[index].Bowler_average, "-",
                    this.OpponentTeam[index].OverCount, "-",
                    this.OpponentTeam[index].isBowlerAvailable
                });
            PlayerPrefs.SetString(this.DataPrefix + "opponent" + this.OpponentTeam[index].PlayerId, record);
        }
        // The counts are written after the records. GetData loops over the rosters that
        // GetTeamInfo returns, not over these counts.
        PlayerPrefs.SetInt(this.DataPrefix + "PlayerCount", this.PlayerTeam.Count);
        PlayerPrefs.SetInt(this.DataPrefix + "OpponentCount", this.OpponentTeam.Count);
        PlayerPrefs.SetInt(this.DataPrefix + "OverChange", OverChange ? 1 : 0);
        // Recomputes Total_level from the saved run total, but only in memory. This method does
        // not write the level to PlayerPrefs.
        SetGameLevel();
    }

    /// <summary>
    /// Restores a match saved by SaveData, applies any tournament or fun-mode setup, overlays the
    /// stored player statistics, then enters the in-game state and loads a scene.
    /// </summary>
    public void GetData()
    {
        // Camera view comes from the cameraCount already in memory; no stored value is read for it
        // here.
        isBackview = this.cameraCount != 0;
        // This reads "controlCount", not the "controlCountSET" key that SaveData writes.
        this.controlCount = PlayerPrefs.GetInt("controlCount");
        // A stored 0 gives 1, and any other value gives 0. The commentary flag below works the
        // same way.
        this.soundCount = (PlayerPrefs.GetInt("soundON") == 0) ? 1 : 0;
        this.commentraryCount = (PlayerPrefs.GetInt("commentaryON") == 0) ? 1 : 0;
        this.Bat0 = PlayerPrefs.GetString("Bat0");
        this.Bat1 = PlayerPrefs.GetString("Bat1");
        this.Bat2 = PlayerPrefs.GetString("Bat2");
        // Any nonzero stored value counts as true. A missing key reads as 0, so each mode flag
        // then defaults to false.
        this.isBattingOnly = (PlayerPrefs.GetInt(this.DataPrefix + "isBattingOnlySET") != 0);
        this.isBowlingOnly = (PlayerPrefs.GetInt(this.DataPrefix + "isBowlingOnlySET") != 0);
        this.isBattingBowling = (PlayerPrefs.GetInt(this.DataPrefix + "isBattingBowlingSET") != 0);
        this.isPlayerBatting = (PlayerPrefs.GetInt(this.DataPrefix + "isPlayerBattingSET") != 0);
        // Only an exact 1 enables OverChange. SaveData writes 1 or 0.
        OverChange = (PlayerPrefs.GetInt(this.DataPrefix + "OverChange") == 1);
        // Copies the restored batting flag to the unsuffixed key, so that key matches the "SET"
        // value.
        PlayerPrefs.SetInt(this.DataPrefix + "isPlayerBatting", this.isPlayerBatting ? 1 : 0);
        ResetBannerFlags();
        // The stored flag turns tournament play on only when DataPrefix is exactly "T". Under any
        // other prefix it is false.
        this.isPlayingTournament = PlayerPrefs.GetInt("isPlayingTournamentSET") != 0 && this.DataPrefix.Equals("T", StringComparison.InvariantCulture);

        // Weekly and IPL play are always switched off on this path. The weekly state is also
        // written back to PlayerPrefs.
        isPlayingWeekly_Tournament = false;
        PlayerPrefs.SetInt("isPlayingWeekly_Tournament", isPlayingWeekly_Tournament ? 1 : 0);
        isPlayingIPL = false;

        this.playerTeamIndex = PlayerPrefs.GetInt(this.DataPrefix + "playerTeamIndexSET");
        this.opponentTeamIndex = PlayerPrefs.GetInt(this.DataPrefix + "opponentTeamIndexSET");
        // GetTeamInfo supplies each roster from the stored team index. The loops further down then
        // overwrite selected statistics on its entries.
        this.PlayerTeam = this.GetTeamInfo(this.playerTeamIndex);
        this.OpponentTeam = this.GetTeamInfo(this.opponentTeamIndex);
        // In a tournament, the tournament-specific team indexes replace the ones just read. Both
        // rosters are fetched again before setTournamentParameters runs.
        if (this.isPlayingTournament)
        {
            this.TournamentplayerTeamIndex = PlayerPrefs.GetInt("TournamentplayerTeamIndex");
            this.TournamentOppenentTeamIndex = PlayerPrefs.GetInt("TournamentOppenentTeamIndex");
            this.playerTeamIndex = this.TournamentplayerTeamIndex;
            this.opponentTeamIndex = this.TournamentOppenentTeamIndex;
            this.PlayerTeam = this.GetTeamInfo(this.playerTeamIndex);
            this.OpponentTeam = this.GetTeamInfo(this.opponentTeamIndex);
            this.setTournamentParameters();
        }
        // Fun mode works like the tournament check, but requires DataPrefix "H".
        this.isFunMode = PlayerPrefs.GetInt("isFunModeSET") != 0 && this.DataPrefix.Equals("H", StringComparison.InvariantCulture);
        if (this.isFunMode)
        {
            this.setFunModeParameters();
        }

        // These run after the tournament and fun-mode setup, so the stored batsman, runner and
        // bowler indexes replace whatever those setups assigned.
        BatsManIndex = PlayerPrefs.GetInt(this.DataPrefix + "BatsmanIndexSET");

        this.RunnerIndex = PlayerPrefs.GetInt(this.DataPrefix + "RunnerIndexSET");
        this.BowlerIndex = PlayerPrefs.GetInt(this.DataPrefix + "BowlerIndexSET");

        PlayerPrefs.SetInt("WisPlayingWeekly_TournamentSET", 0);
        PlayerPrefs.SetInt("IPLisPlaying_IPLSET", 0);

        // A record must exist for every index from 0 to Count−1. A missing key gives an empty
        // string, which splits into a single field, and fields[10] then throws.
        for (int index = 0; index < this.PlayerTeam.Count; index++)
        {
            string[] stringSeparators = new string[] { "-" };
            string preferenceData = PlayerPrefs.GetString(this.DataPrefix + "player" + index);
            // StringSplitOptions.None keeps empty entries, so an empty value still takes up its
            // position and later indexes stay aligned.
            string[] fields = preferenceData.Split(stringSeparators, StringSplitOptions.None);

            //Preference Data 
            this.PlayerTeam[index].Name = fields[10];
            
            // Positions 0, 1, 3, 4, 12, 13, 14, 16, 19 and 23 are written but never read back.
            // Those fields keep whatever GetTeamInfo supplied. int.Parse throws on any value that
            // is not an integer.
            this.PlayerTeam[index].BatsmanRuns = int.Parse(fields[2]);
            
            this.PlayerTeam[index].Fours = int.Parse(fields[5]);
            this.PlayerTeam[index].Sixes = int.Parse(fields[6]);
            this.PlayerTeam[index].BallsPlayed = int.Parse(fields[7]);
            
            // bool.Parse accepts the "True" and "False" text that string.Concat produced, ignoring
            // case.
            this.PlayerTeam[index].isOut = bool.Parse(fields[8]);
            this.PlayerTeam[index].isAvailable = bool.Parse(fields[9]);

            this.PlayerTeam[index].outStatus = fields[11];

            BOWLER_TYPE type = BOWLER_TYPE.NONE;
            // The enum was saved by name, so the switch matches on names. Any other text leaves
            // the type at NONE.
            switch (fields[15])
            {
                case "FAST_BOWLER":
                    type = BOWLER_TYPE.FAST_BOWLER;
                    break;
                case "MEDIUM_FAST_BOWLER":
                    type = BOWLER_TYPE.MEDIUM_FAST_BOWLER;
                    break;
                case "SPIN_BOWLER":
                    type = BOWLER_TYPE.SPIN_BOWLER;
                    break;
                case "NONE":
                    type = BOWLER_TYPE.NONE;
                    break;
            }
            this.PlayerTeam[index].BowlerBowlingType = type;
            this.PlayerTeam[index].Wickets = int.Parse(fields[17]);
            this.PlayerTeam[index].Maidens = int.Parse(fields[18]);
            this.PlayerTeam[index].BowlerRuns = int.Parse(fields[20]);
            this.PlayerTeam[index].goodBallsThrown = int.Parse(fields[21]);
            this.PlayerTeam[index].Overs = int.Parse(fields[22]);
            this.PlayerTeam[index].OverCount = int.Parse(fields[24]);
            this.PlayerTeam[index].isBowlerAvailable = bool.Parse(fields[25]);
        }
        // Opponent records are read the same way, but under the "opponent" key and by list index.
        // Name is assigned after the batting statistics here, which gives the same result as the
        // player loop.
        for (int index = 0; index < this.OpponentTeam.Count; index++)
        {
            string[] stringSeparators = new string[] { "-" };
            string preferenceData = PlayerPrefs.GetString(this.DataPrefix + "opponent" + index);
            string[] fields = preferenceData.Split(stringSeparators, StringSplitOptions.None);

            //Preference Data 
            this.OpponentTeam[index].BatsmanRuns = int.Parse(fields[2]);

            this.OpponentTeam[index].Fours = int.Parse(fields[5]);
            this.OpponentTeam[index].Sixes = int.Parse(fields[6]);
            this.OpponentTeam[index].BallsPlayed = int.Parse(fields[7]);

            this.OpponentTeam[index].isOut = bool.Parse(fields[8]);
            this.OpponentTeam[index].isAvailable = bool.Parse(fields[9]);

            this.OpponentTeam[index].Name = fields[10];
            this.OpponentTeam[index].outStatus = fields[11];

            BOWLER_TYPE type = BOWLER_TYPE.NONE;
            switch (fields[15])
            {
                case "FAST_BOWLER":
                    type = BOWLER_TYPE.FAST_BOWLER;
                    break;
                case "MEDIUM_FAST_BOWLER":
                    type = BOWLER_TYPE.MEDIUM_FAST_BOWLER;
                    break;
                case "SPIN_BOWLER":
                    type = BOWLER_TYPE.SPIN_BOWLER;
                    break;
                case "NONE":
                    type = BOWLER_TYPE.NONE;
                    break;
            }
            this.OpponentTeam[index].BowlerBowlingType = type;

            this.OpponentTeam[index].Wickets = int.Parse(fields[17]);
            this.OpponentTeam[index].Maidens = int.Parse(fields[18]);
            this.OpponentTeam[index].BowlerRuns = int.Parse(fields[20]);

            this.OpponentTeam[index].goodBallsThrown = int.Parse(fields[21]);
            this.OpponentTeam[index].Overs = int.Parse(fields[22]);

            this.OpponentTeam[index].OverCount = int.Parse(fields[24]);
            this.OpponentTeam[index].isBowlerAvailable = bool.Parse(fields[25]);
        }
        // Game state and the scene change only after both rosters have been restored. A parse
        // failure above stops the method before the scene loads.
        this.IngameFlag = true;
        GameStates.SetCurrent_State_TO(GAME_STATE.INGAME);
        // Fun mode loads "FunGame" without calling DestroyMainMenu. Only the "InGame" path removes
        // the main-menu ad first.
        if (this.isFunMode)
        {
			this.LoadLevel("FunGame");
        }
        else
        {
			AdmobAdapter.Instance.DestroyMainMenu();
			this.LoadLevel("InGame");
        }
        
    }

    /// <summary>
    /// Saves a weekly-tournament or IPL match under its own prefix, "IPL" when isPlayingIPL is set
    /// and "W" otherwise. This keeps it apart from the DataPrefix keys that SaveData uses.
    /// </summary>
    private void W_SaveData()
    {
        string prefix = string.Empty;
        if (this.isPlayingIPL)
        {
            prefix = "IPL";
            // The power-up key name differs by mode: IPL writes "IPLTotal_PowerUp", and weekly
            // writes "WPowerUp", which is the key W_GetData reads.
            PlayerPrefs.SetInt(prefix + "Total_PowerUp", IPL_Total_PowerUp);
        }
        else
        {
            prefix = "W";
            PlayerPrefs.SetInt(prefix + "PowerUp", Weekly_Total_PowerUp);
        }
        // Coins, runs and the current Total_level are stored under the mode prefix. The level is
        // saved as it stands, without being recalculated.
        PlayerPrefs.SetInt(prefix + "Initial_coin", Total_Coins);
        PlayerPrefs.SetInt(prefix + "Total_Runs", Total_Runs);
        PlayerPrefs.SetInt(prefix + "Total_level", Total_level);
        // The bats use the same unprefixed keys as SaveData, so every mode shares one bat
        // selection.
        PlayerPrefs.SetString("Bat0", Bat0);
        PlayerPrefs.SetString("Bat1", Bat1);
        PlayerPrefs.SetString("Bat2", Bat2);
        // Unlike SaveData, team indexes come straight from the in-memory fields.
        PlayerPrefs.SetInt(prefix + "playerTeamIndexSET", this.playerTeamIndex);
        PlayerPrefs.SetInt(prefix + "opponentTeamIndexSET", this.opponentTeamIndex);
        PlayerPrefs.SetInt(prefix + "GroundIndexSET", this.GroundIndex);
        PlayerPrefs.SetInt(prefix + "DifficultyIndexSET", this.DifficultyIndex);
        PlayerPrefs.SetInt(prefix + "BatsmanIndexSET", this.BatsManIndex);
        PlayerPrefs.SetInt(prefix + "RunnerIndexSET", this.RunnerIndex);
        PlayerPrefs.SetInt(prefix + "BowlerIndexSET", this.BowlerIndex);

        // Records use the same 26-field dash-joined layout as SaveData, keyed by PlayerId under
        // the mode prefix.
        for (int index = 0; index < this.PlayerTeam.Count; index++)
        {
            string record = string.Concat(new object[]
                {
                    this.PlayerTeam[index].batsManType, "-",
                    this.PlayerTeam[index].PlayerId, "-",
                    this.PlayerTeam[index].BatsmanRuns, "-",
                    this.PlayerTeam[index].Centuries, "-",
                    this.PlayerTeam[index].Half_Centuries, "-",
                    this.PlayerTeam[index].Fours, "-",
                    this.PlayerTeam[index].Sixes, "-",
                    this.PlayerTeam[index].BallsPlayed, "-",
                    this.PlayerTeam[index].isOut, "-",
                    this.PlayerTeam[index].isAvailable, "-",
                    this.PlayerTeam[index].Name, "-",
                    this.PlayerTeam[index].outStatus, "-",
                    this.PlayerTeam[index].BatsmanTypeLabel, "-",
                    this.PlayerTeam[index].Run_Rate, "-",
                    this.PlayerTeam[index].isRightHanded_Batsman, "-",
                    this.PlayerTeam[index].BowlerBowlingType, "-",
                    this.PlayerTeam[index].BowlerBowlingTypeLabel, "-",
                    this.PlayerTeam[index].Wickets, "-",
                    this.PlayerTeam[index].Maidens, "-",
                    this.PlayerTeam[index].BowlerExtras, "-",
                    this.PlayerTeam[index].BowlerRuns, "-",
                    this.PlayerTeam[index].goodBallsThrown, "-",
                    this.PlayerTeam[index].Overs, "-",
                    this.PlayerTeam[index].Bowler_average, "-",
                    this.PlayerTeam[index].OverCount, "-",
                    this.PlayerTeam[index].isBowlerAvailable
                });
            PlayerPrefs.SetString(prefix + "player" + this.PlayerTeam[index].PlayerId, record);
        }
        for (int index = 0; index < this.OpponentTeam.Count; index++)
        {
            string record = string.Concat(new object[]
                {
                        this.OpponentTeam[index].batsManType, "-",
                        this.OpponentTeam[index].PlayerId, "-",
                        this.OpponentTeam[index].BatsmanRuns, "-",
                        this.OpponentTeam[index].Centuries, "-",
                        this.OpponentTeam[index].Half_Centuries, "-",
                        this.OpponentTeam[index].Fours, "-",
                        this.OpponentTeam[index].Sixes, "-",
                        this.OpponentTeam[index].BallsPlayed, "-",
                        this.OpponentTeam[index].isOut, "-",
                        this.OpponentTeam[index].isAvailable, "-",
                        this.OpponentTeam[index].Name, "-",
                        this.OpponentTeam[index].outStatus, "-",
                        this.OpponentTeam[index].BatsmanTypeLabel, "-",
                        this.OpponentTeam[index].Run_Rate, "-",
                        this.OpponentTeam[index].isRightHanded_Batsman, "-",
                        this.OpponentTeam[index].BowlerBowlingType, "-",
                        this.OpponentTeam[index].BowlerBowlingTypeLabel, "-",
                        this.OpponentTeam[index].Wickets, "-",
                        this.OpponentTeam[index].Maidens, "-",
                        this.OpponentTeam[index].BowlerExtras, "-",
                        this.OpponentTeam[index].BowlerRuns, "-",
                        this.OpponentTeam[index].goodBallsThrown, "-",
                        this.OpponentTeam[index].Overs, "-",
                        this.OpponentTeam[index].Bowler_average, "-",
                        this.OpponentTeam[index].OverCount, "-",
                        this.OpponentTeam[index].isBowlerAvailable
                });

            PlayerPrefs.SetString(prefix + "opponent" + this.OpponentTeam[index].PlayerId, record);
        }
        // Player and opponent counts are saved under the mode prefix, next to the records.
        PlayerPrefs.SetInt(prefix + "PlayerCount", this.PlayerTeam.Count);
        PlayerPrefs.SetInt(prefix + "OpponentCount", this.OpponentTeam.Count);

        // Marks the chosen mode as in progress, with its pending save popup and run total.
        // W_GetData checks none of these flags before it loads.
        if (this.isPlayingIPL)
        {
            PlayerPrefs.SetInt("IPL_TotalRuns", IPL_TotalRuns);
            PlayerPrefs.SetInt("IPLisShowGameSaveDataPopup", 1);
            PlayerPrefs.SetInt("IPLisPlaying_IPLSET", 1);
        }
        else
        {
            PlayerPrefs.SetInt("WWeekly_Tournament_TotalRuns", Weekly_Tournament_TotalRuns);
            PlayerPrefs.SetInt("WisShowGameSaveDataPopup", 1);
            PlayerPrefs.SetInt("WisPlayingWeekly_TournamentSET", 1);
        }
    }

    /// <summary>
    /// Restores a weekly-tournament match saved by W_SaveData. It sets the mode flags so that only
    /// weekly play is active, overlays the stored player statistics, and loads the "InGame" scene.
    /// </summary>
    public void W_GetData()
    {
        ResetBannerFlags();
        Bat0 = PlayerPrefs.GetString("Bat0");
        Bat1 = PlayerPrefs.GetString("Bat1");
        Bat2 = PlayerPrefs.GetString("Bat2");

        // The prefix is always "W" here, so only weekly data is restored, even though W_SaveData
        // can also write "IPL" keys.
        string prefix = "W";
        Weekly_Total_PowerUp = PlayerPrefs.GetInt("WPowerUp");
        // The weekly marker is set again on load, while IPL, fun mode and tournament play are all
        // switched off.
        PlayerPrefs.SetInt("WisPlayingWeekly_TournamentSET", 1);
        isPlayingIPL = false;
        isPlayingWeekly_Tournament = true;
        PlayerPrefs.SetInt("isPlayingWeekly_Tournament", isPlayingWeekly_Tournament ? 1 : 0);
        isFunMode = false;
        isPlayingTournament = false;
        this.Weekly_Tournament_TotalRuns = PlayerPrefs.GetInt("WWeekly_Tournament_TotalRuns");
        

        // Team indexes are read and used directly, without being stored in playerTeamIndex or
        // opponentTeamIndex. Ground and difficulty are not restored on this path.
        this.PlayerTeam = this.GetTeamInfo(PlayerPrefs.GetInt(prefix + "playerTeamIndexSET"));
        this.OpponentTeam = this.GetTeamInfo(PlayerPrefs.GetInt(prefix + "opponentTeamIndexSET"));
        this.BatsManIndex = PlayerPrefs.GetInt(prefix + "BatsmanIndexSET");
        this.RunnerIndex = PlayerPrefs.GetInt(prefix + "RunnerIndexSET");
        this.BowlerIndex = PlayerPrefs.GetInt(prefix + "BowlerIndexSET");
        // Parses with the same field positions as GetData. A record must exist for each list
        // index, or the indexing into fields throws.
        for (int index = 0; index < this.PlayerTeam.Count; index++)
        {
            string[] stringSeparators = new string[] { "-" };
            string preferenceData = PlayerPrefs.GetString(prefix + "player" + index);
            string[] fields = preferenceData.Split(stringSeparators, StringSplitOptions.None);

            //Preference Data 
            this.PlayerTeam[index].Name = fields[10];


            this.PlayerTeam[index].BatsmanRuns = int.Parse(fields[2]);

            this.PlayerTeam[index].Fours = int.Parse(fields[5]);
            this.PlayerTeam[index].Sixes = int.Parse(fields[6]);
            this.PlayerTeam[index].BallsPlayed = int.Parse(fields[7]);

            this.PlayerTeam[index].isOut = bool.Parse(fields[8]);
            this.PlayerTeam[index].isAvailable = bool.Parse(fields[9]);

            this.PlayerTeam[index].outStatus = fields[11];

            BOWLER_TYPE type = BOWLER_TYPE.NONE;
            switch (fields[15])
            {
                case "FAST_BOWLER":
                    type = BOWLER_TYPE.FAST_BOWLER;
                    break;
                case "MEDIUM_FAST_BOWLER":
                    type = BOWLER_TYPE.MEDIUM_FAST_BOWLER;
                    break;
                case "SPIN_BOWLER":
                    type = BOWLER_TYPE.SPIN_BOWLER;
                    break;
                case "NONE":
                    type = BOWLER_TYPE.NONE;
                    break;
            }
            this.PlayerTeam[index].BowlerBowlingType = type;
            this.PlayerTeam[index].Wickets = int.Parse(fields[17]);
            this.PlayerTeam[index].Maidens = int.Parse(fields[18]);
            this.PlayerTeam[index].BowlerRuns = int.Parse(fields[20]);
            this.PlayerTeam[index].goodBallsThrown = int.Parse(fields[21]);
            this.PlayerTeam[index].Overs = int.Parse(fields[22]);
            this.PlayerTeam[index].OverCount = int.Parse(fields[24]);
            this.PlayerTeam[index].isBowlerAvailable = bool.Parse(fields[25]);
        }
        // Opponent records follow the same layout and lookup by list index as the player loop.
        for (int index = 0; index < this.OpponentTeam.Count; index++)
        {
            string[] stringSeparators = new string[] { "-" };
            string preferenceData = PlayerPrefs.GetString(prefix + "opponent" + index);
            string[] fields = preferenceData.Split(stringSeparators, StringSplitOptions.None);

            //Preference Data 
            this.OpponentTeam[index].BatsmanRuns = int.Parse(fields[2]);

            this.OpponentTeam[index].Fours = int.Parse(fields[5]);
            this.OpponentTeam[index].Sixes = int.Parse(fields[6]);
            this.OpponentTeam[index].BallsPlayed = int.Parse(fields[7]);

            this.OpponentTeam[index].isOut = bool.Parse(fields[8]);
            this.OpponentTeam[index].isAvailable = bool.Parse(fields[9]);

            this.OpponentTeam[index].Name = fields[10];
            this.OpponentTeam[index].outStatus = fields[11];

            BOWLER_TYPE type = BOWLER_TYPE.NONE;
            switch (fields[15])
            {
                case "FAST_BOWLER":
                    type = BOWLER_TYPE.FAST_BOWLER;
                    break;
                case "MEDIUM_FAST_BOWLER":
                    type = BOWLER_TYPE.MEDIUM_FAST_BOWLER;
                    break;
                case "SPIN_BOWLER":
                    type = BOWLER_TYPE.SPIN_BOWLER;
                    break;
                case "NONE":
                    type = BOWLER_TYPE.NONE;
                    break;
            }
            this.OpponentTeam[index].BowlerBowlingType = type;

            this.OpponentTeam[index].Wickets = int.Parse(fields[17]);
            this.OpponentTeam[index].Maidens = int.Parse(fields[18]);
            this.OpponentTeam[index].BowlerRuns = int.Parse(fields[20]);

            this.OpponentTeam[index].goodBallsThrown = int.Parse(fields[21]);
            this.OpponentTeam[index].Overs = int.Parse(fields[22]);

            this.OpponentTeam[index].OverCount = int.Parse(fields[24]);
            this.OpponentTeam[index].isBowlerAvailable = bool.Parse(fields[25]);
        }
        // Always loads "InGame" after removing the main-menu ad, because fun mode is already
        // forced off above.
        this.IngameFlag = true;
        GameStates.SetCurrent_State_TO(GAME_STATE.INGAME);
		AdmobAdapter.Instance.DestroyMainMenu();
		this.LoadLevel("InGame");
    }
}
