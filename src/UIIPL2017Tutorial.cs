using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Tutorial pager. Every child is one page, and the last viewed page is kept in PlayerPrefs.
/// </summary>
public class UIIPL2017Tutorial : MonoBehaviour {
	
	private List<GameObject> mTutorials;

	// Use this for initialization
	void Start () {
		mTutorials = new List<GameObject>();
		for(int i = 0; i < transform.childCount; i++) {
			mTutorials.Add(transform.GetChild(i).gameObject);
		}

		// The saved index is range-checked against Count, so a saved value past the last page
		// opens no page at all. A negative saved value would throw.
		int activeTutorial = PlayerPrefs.GetInt("ActiveTutorial", 0);
		if(activeTutorial < mTutorials.Count) {
			mTutorials[activeTutorial].SetActive(true);
		}
	}
	
	public void OnClick(int index) {
		for(int i = 0; i < mTutorials.Count; i++) {
			if(i == index) {
				mTutorials[i].SetActive(true);
				// The page is saved as soon as it is shown, so it survives a restart.
				PlayerPrefs.SetInt("ActiveTutorial", i);
				PlayerPrefs.Save();
			} else {
				mTutorials[i].SetActive(false);
			}
		}
	}
}
