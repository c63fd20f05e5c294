public enum BAT_HAND
{
	// Same values as BATSMAN_TYPE.RH and LH.
	RIGHT,
	LEFT
}
