using UnityEngine;

/// <summary>
/// The match ball. The fielders run for it (InGamecontroller.ActivateNearFielder), and it decides
/// what each delivery comes to.
/// </summary>
public class BallScript : MonoBehaviour
{
	public static BallScript SharedInstance;

	/// <summary>
	/// What a delivery comes to. RESULT_RUNS and RESULT_TEXT hold one entry per result, in this
	/// order.
	/// </summary>
	public enum BALL_RESULT { DOT, ONE, TWO, THREE, FOUR, SIX, OUT, WIDE, NO_BALL }

	/// <summary>
	/// Runs added to the score; a wide or a no-ball gives one extra.
	/// </summary>
	public static readonly int[] RESULT_RUNS = { 0, 1, 2, 3, 4, 6, 0, 1, 1 };
	public static readonly string[] RESULT_TEXT = { "DOT BALL", "1 RUN", "2 RUNS", "3 RUNS", "FOUR", "SIX", "OUT", "WIDE BALL", "NO BALL" };

	// Chances out of 100, in BALL_RESULT order, for a batsman against easy, medium and hard
	// bowling. Each step up moves boundaries to dots and wickets: about 10, 8 and 7 runs an over,
	// with a wicket every 4, 3 and 2 overs.
	static readonly int[][] weights = {
		new int[] { 30, 26, 12, 2, 14, 8, 4, 2, 2 },
		new int[] { 34, 26, 10, 2, 12, 6, 6, 2, 2 },
		new int[] { 38, 25, 9, 2, 10, 4, 8, 2, 2 }
	};

	void Awake()
	{
		SharedInstance = this;
	}

	/// <summary>
	/// Draws the next delivery's result. The difficulty (0 to 2) strengthens the player's
	/// opponents: their bowling when the player bats, their batting when the player bowls.
	/// </summary>
	public BALL_RESULT PlayDelivery(bool isPlayerBatting, int difficulty)
	{
		int[] chances = weights[isPlayerBatting ? difficulty : 2 - difficulty];
		int pick = Random.Range(0, 100);
		int result = 0;
		while (pick >= chances[result])
		{
			pick -= chances[result];
			result++;
		}
		return (BALL_RESULT)result;
	}
}
