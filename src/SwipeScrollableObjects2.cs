using UnityEngine;

/// <summary>
/// The rounds of a league (SubChallanges1/BackGround/Objects and SubChallanges2/BackGround/Objects,
/// fifteen options each): the chosen round, picked by swiping as in SwipeScrollableObjects.
/// </summary>
public class SwipeScrollableObjects2 : SwipeScrollableObjects {

	public static new int currentSelectedOption = 0;

	protected override int selectedOption {
		get { return currentSelectedOption; }
		set { currentSelectedOption = value; }
	}
}
