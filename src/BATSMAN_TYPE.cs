public enum BATSMAN_TYPE
{
	// RH and LH are the team-list labels (GameManager.GetTeamInfo); LH_BATSMAN is the same value
	// as LH, so a left-hander taken from the list gets the left-hander field (InGamecontroller.Players).
	RH,
	LH,
	LH_BATSMAN = LH
}
