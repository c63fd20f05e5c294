using UnityEngine;

/// <summary>
/// Swipe paging for the Help screen's tutorial pages (the Prefabs/ImageDisplay prefab):
/// currentValue is the page, from 0 to maxValue. A swipe to the left turns to the next page and a
/// swipe to the right to the previous one.
/// </summary>
public class SwipeControl1 : MonoBehaviour {

	public static SwipeControl1 SharedInstance;

	public int currentValue = 0;
	public int maxValue = 0;

	// Shortest horizontal move, in pixels of the 960 wide layout, that counts as a swipe.
	const float minSwipe = 50f;

	// Where the touch went down, until it is lifted.
	Vector2? swipeStart;

	protected virtual void Awake () {
		SharedInstance = this;
	}

	protected void Update () {
		int step = Swipe (ref swipeStart);
		if (step != 0) {
			currentValue = Mathf.Clamp (currentValue + step, 0, maxValue);
		}
	}

	/// <summary>
	/// Forgets a swipe in progress.
	/// </summary>
	public void ResetValues () {
		swipeStart = null;
	}

	/// <summary>
	/// Follows the first touch (the mouse when there is none) and, on the frame it is lifted,
	/// gives +1 for a swipe to the left, -1 for a swipe to the right and 0 otherwise: a tap, a
	/// short or a mostly vertical move. start keeps where the touch went down between frames.
	/// </summary>
	public static int Swipe (ref Vector2? start) {
		Vector2 position;
		bool down, up;
		if (Input.touchCount > 0) {
			Touch touch = Input.GetTouch (0);
			position = touch.position;
			down = touch.phase == TouchPhase.Began;
			up = touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled;
		} else {
			position = Input.mousePosition;
			down = Input.GetMouseButtonDown (0);
			up = Input.GetMouseButtonUp (0);
		}
		if (down) {
			start = position;
		}
		if (!up || start == null) {
			return 0;
		}
		Vector2 move = position - start.Value;
		start = null;
		if (Mathf.Abs (move.x) < minSwipe * Screen.width / 960f || Mathf.Abs (move.x) <= Mathf.Abs (move.y)) {
			return 0;
		}
		return move.x < 0 ? 1 : -1;
	}
}
