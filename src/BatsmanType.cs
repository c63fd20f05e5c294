public enum BatsmanType
{
	// Same values as BATSMAN_TYPE.RH and LH.
	Right_Hand_Batsman,
	Left_Hand_Batsman
}
