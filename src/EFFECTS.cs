/// <summary>
/// Names the effects Effects.DisplayEffect takes; that method draws none of them.
/// </summary>
public enum EFFECTS
{
	NONE
}
