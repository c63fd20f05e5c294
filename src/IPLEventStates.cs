public enum IPLEventStates
{
	// A match's life in IPLMatch.Update; PRE_MATCH first, as a match starts there.
	PRE_MATCH,
	MATCH_START,
	MATCH_END,
	AFTER_OBJECTIVE_VALID_HOURS,
	// Objective states the IPL 2017 screens check.
	ACTIVE,
	OBJECTIVE_LOCKED,
	MATCH_TBD_STATE
}
