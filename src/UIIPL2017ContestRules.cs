/*
 * Contest-rules panel: a "Back" click hides the panel, and any other name is ignored.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class UIIPL2017ContestRules : MonoBehaviour {

	#region Overridden Methods
	#endregion

	#region Private Methods
	private static Dictionary<string,int> ps;
	#endregion

	#region Public Methods
	public void OnClick(string name_) {
		switch(name_) {
		case "Back":
			this.gameObject.SetActive(false);
			break;
		default:
			break;
		}
	}
	#endregion
}
