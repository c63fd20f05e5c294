using UnityEngine;

/// <summary>
/// A row of 3D options chosen by swiping: the children of this object are the options, and
/// currentSelectedOption is the chosen one, from 0 to the last child. A swipe to the left moves to
/// the next option and a swipe to the right to the previous one. Only an active row follows the
/// swipes. This one serves the play mode choice (BatBowlSelection) and the store items
/// (InAppSelection); SwipeScrollableObjects1 and 2 keep their own choice for the challenge lists.
/// </summary>
public class SwipeScrollableObjects : MonoBehaviour {

	public static int currentSelectedOption = 0;

	Vector2? swipeStart;

	protected virtual int selectedOption {
		get { return currentSelectedOption; }
		set { currentSelectedOption = value; }
	}

	protected void Update () {
		int step = SwipeControl1.Swipe (ref swipeStart);
		if (step != 0) {
			selectedOption = Mathf.Clamp (selectedOption + step, 0, transform.childCount - 1);
		}
	}
}
