using UnityEngine;

/// <summary>
/// Swipe paging for the Challenge Mode carousel (the QUICK_CHALLANGES screen), the same paging as
/// the Help pages with its own instance. It must sit on an object that is active from the start,
/// because GameManager sets currentValue before the carousel is shown.
/// </summary>
public class SwipeControl2 : SwipeControl1 {

	public static new SwipeControl2 SharedInstance;

	protected override void Awake () {
		SharedInstance = this;
	}
}
