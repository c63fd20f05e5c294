using UnityEngine;

/// <summary>
/// The Help screen's tutorial pages, root of the Prefabs/ImageDisplay prefab (with SwipeControl1,
/// which turns the pages). GameManager sets totalScreens when it opens the batting (8 pages) or
/// bowling (5 pages) tutorial and destroys the object when the tutorial closes. The page shown
/// fills the guide frame the Help screen draws; page n of the batting tutorial is the texture
/// Textures/TEX_HELP_BATTING_PAGE_n, of the bowling one Textures/TEX_HELP_BOWLING_PAGE_n.
/// </summary>
public class ImageDisplay : MonoBehaviour {

	public static ImageDisplay SharedInstance;

	public int totalScreens = 1;
	// The page shown, zero-based.
	public int currentScreen = 0;

	void Awake () {
		SharedInstance = this;
	}

	// After SwipeControl1's Update, so a swipe shows in the same frame.
	void LateUpdate () {
		currentScreen = Mathf.Clamp (SwipeControl1.SharedInstance.currentValue, 0, totalScreens - 1);
	}

	void OnGUI () {
		// helpCount 2 is the bowling tutorial, 1 the batting one.
		string tutorial = GameManager.SharedInstance != null && GameManager.SharedInstance.helpCount == 2 ? "BOWLING" : "BATTING";
		gui.ScaleToScreen ();
		GUI.DrawTexture (new Rect (0, 55, 960, 509), Resources.Load<Texture2D> ("Textures/TEX_HELP_" + tutorial + "_PAGE_" + (currentScreen + 1)));
	}
}
