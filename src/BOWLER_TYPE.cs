public enum BOWLER_TYPE
{
	// First, so it is the default: a player whose label matches no bowling type bowls NONE.
	NONE,
	FAST_BOWLER,
	MEDIUM_FAST_BOWLER,
	SPIN_BOWLER
}
