/*
 * Keeps only the child pages near the one scrolled into view active: the current page and up to
 * two on each side. The page index is the anchored x position divided by the first child's width.
 * This assumes that all children share that width and that there is at least one child. For
 * example, with x = -250 and a width of 100 the index is 2, so children 0 to 4 stay active.
 */
using System.Collections.Generic;
using UnityEngine;

public class ManageContent : MonoBehaviour {
	RectTransform myRectTransform;

	float mWidth;

	List<GameObject> gos = new List<GameObject> ();


	// Use this for initialization
	void Start () {
		
		myRectTransform = GetComponent<RectTransform> ();

		for(int i=0; i<transform.childCount; i++)
		{
			gos.Add(transform.GetChild(i).gameObject);
		}

		mWidth = gos [0].GetComponent<RectTransform>().rect.width;
	}
	
	void Update () {
		
		// The position must stay within the children's span, or the lookup below goes past the end
		// of the list.
		int activeIndex = (int)Mathf.Abs(myRectTransform.anchoredPosition.x / mWidth);

		GameObject activeGo = gos [activeIndex];
		GameObject rightGo = null;
		GameObject rightGo2 = null;
		GameObject leftGo = null;
		GameObject leftGo2 = null;


		if (activeIndex + 1 <= gos.Count - 1) {
			rightGo = gos [activeIndex + 1];
		}

		if (activeIndex + 2 <= gos.Count - 1) {
			rightGo2 = gos[activeIndex + 2];
		}

		if (activeIndex - 1 >= 0) {
			leftGo = gos[activeIndex - 1];
		}

		if (activeIndex - 2 >= 0) {
			leftGo2 = gos[activeIndex - 2];
		}

		for(int i=0; i<gos.Count; i++)
		{
			if(gos[i] == activeGo || gos[i] == rightGo  || gos[i] == rightGo2 || gos[i] == leftGo || gos[i] == leftGo2)
			{
				gos[i].SetActive(true);
			}
			else
			{
				gos[i].SetActive(false);
			}
		}
	}
}
