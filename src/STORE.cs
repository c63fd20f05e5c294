/// <summary>
/// Items sold in the coin store; Store saves each under its name, underscores read as spaces.
/// </summary>
public enum STORE
{
	JUMP_TO_SEMIFINAL
}
