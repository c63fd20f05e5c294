using UnityEngine;

/// <summary>
/// The Challenge Mode leagues (QuickChallenges/BackGround/Objects, five options): the chosen
/// league, picked by swiping as in SwipeScrollableObjects.
/// </summary>
public class SwipeScrollableObjects1 : SwipeScrollableObjects {

	public static new int currentSelectedOption = 0;

	protected override int selectedOption {
		get { return currentSelectedOption; }
		set { currentSelectedOption = value; }
	}
}
