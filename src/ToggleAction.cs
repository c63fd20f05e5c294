using UnityEngine;

/// <summary>
/// One tick box of the Spin To Win pack list (GameManager.buttonList): where it sits, whether it
/// is ticked, and the number of balls the pack buys, as text, e.g. "12".
/// </summary>
[System.Serializable]
public class ToggleAction
{
	public Rect position;
	public bool isSelected;
	public string currentValue;
}
