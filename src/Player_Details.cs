/// <summary>
/// One player of a team list. GameManager.GetTeamInfo fills who he is; the match fills his batting
/// and bowling figures, which SaveData writes and GetData reads back.
/// </summary>
public class Player_Details
{
	/// <summary>
	/// The player's position in his team list.
	/// </summary>
	public int PlayerId;
	public string Name;

	// Batting
	public string BatsmanTypeLabel;
	public BATSMAN_TYPE batsManType;
	public float Run_Rate;
	public int BatsmanRuns;
	public int BallsPlayed;
	public int Fours;
	public int Sixes;
	public int Centuries;
	public int Half_Centuries;
	public bool isOut;
	/// <summary>
	/// Still to come in to bat; every player starts available.
	/// </summary>
	public bool isAvailable = true;
	public string outStatus;

	public bool isRightHanded_Batsman
	{
		get { return batsManType == BATSMAN_TYPE.RH; }
	}

	// Bowling
	public string BowlerBowlingTypeLabel;
	public BOWLER_TYPE BowlerBowlingType;
	public BOWLER_HAND_TYPE BowlerHandType;
	public int Wickets;
	public int Maidens;
	public int BowlerExtras;
	public int BowlerRuns;
	/// <summary>
	/// Legal balls of the over being bowled.
	/// </summary>
	public int goodBallsThrown;
	public int Overs;
	/// <summary>
	/// Overs bowled; at GameManager.OverLimit the bowler is no longer available.
	/// </summary>
	public int OverCount;
	public float Bowler_average;
	/// <summary>
	/// May still bowl; every player starts available.
	/// </summary>
	public bool isBowlerAvailable = true;
}
