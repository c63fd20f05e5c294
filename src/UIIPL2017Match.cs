/*
 * Shows one IPL match at a time: a 1-based match number, its start date from IPLEventManager and
 * the objectives panel. Left and right buttons page through the matches, and each is hidden at its
 * end of the range. Every page change also resets the tab buttons and the objectives to index 1.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class UIIPL2017Match : MonoBehaviour {

	#region Overridden Methods
	void Start () {
		var ipl = IPLEventManager.Instance;
		
		// The screen opens on the match the event manager currently points at, so Match 0 is shown
		// as "MATCH #1".
		_Match = ipl.eventIndex;
		
		_MatchNumber.text = "MATCH #" + (Match + 1);
		_Date.text = ipl.getIPLMatchDisplayStartDate(Match);
		OnClick(_ButtonsImages[1]);
		_UIIPL2017Objectives.SetObjectiveData(1);
		_UIIPL2017Objectives.SetTabs();
		
		if(_Match == ipl.getNoOfIPLMatches() - 1) {
			this._RightButton.SetActive(false);
		}
		else
		if(!this._RightButton.activeInHierarchy)
			this._RightButton.SetActive(true);
		
		if(_Match == 0) {
			this._LeftButton.SetActive(false);
		}
		else
		if(!this._LeftButton.activeInHierarchy)
			this._LeftButton.SetActive(true);
	}
	#endregion

	#region Private Methods
	[SerializeField]int _Match;
	[SerializeField]Text _MatchNumber;
	[SerializeField]Text _Date;
	[SerializeField]Text _Time;
	[SerializeField]UIIPL2017Objectives _UIIPL2017Objectives; 
	[SerializeField]List<Image> _ButtonsImages;
	[SerializeField]List<Image> _ButtonsHighlights;
	[SerializeField]Color _DefaultColor;
	[SerializeField]Color _PressedColor;
	[SerializeField]GameObject _LeftButton;
	[SerializeField]GameObject _RightButton;
	#endregion

	#region Public Methods
	public int Match {
		get {
			return _Match;
		}
		set {
			_Match = value;
		}
	}
	
	/// <summary>
	/// set Match Data according to direction pressed
	/// </summary>
	/// <param name="direction_">Next = 0, Prev = 1</param>
	public void SetMatch(int direction_) {
		// 0 moves forward and 1 moves back, each clamped to 0..count-1; any other value keeps the
		// match and only refreshes the display.
		var ipl = IPLEventManager.Instance;
		switch(direction_) {
		case 0:
			if(_Match < ipl.getNoOfIPLMatches() - 1) {
				_Match++;
			}
			break;
		case 1:
			if(_Match > 0) {
				_Match--;
			}
			break;
		default:
			break;
		}
		
		if(_Match == ipl.getNoOfIPLMatches() - 1) {
			this._RightButton.SetActive(false);
		}
		else
		if(!this._RightButton.activeInHierarchy)
			this._RightButton.SetActive(true);
		
		if(_Match == 0) {
			this._LeftButton.SetActive(false);
		}
		else
		if(!this._LeftButton.activeInHierarchy)
			this._LeftButton.SetActive(true);
		
		this._MatchNumber.text = "MATCH #" + (Match + 1);
		this._Date.text = ipl.getIPLMatchDisplayStartDate(Match);
		OnClick(_ButtonsImages[1]);
		_UIIPL2017Objectives.SetObjectiveData(1);
		_UIIPL2017Objectives.SetTabs();
	}
	
	/// <summary>
	/// Raises the on click event for Game/Ipl index button.
	/// </summary>
	/// <param name="index_"> GameTable - 0, IplTable - 1</param>
	public void OnClick(int index_) {
		_UIIPL2017Objectives.SetObjectiveData(index_);
	}
	
	/// <summary>
	/// Raises the on click event for buttons.
	/// </summary>
	/// <param name="buttonImage_"> button specified</param>
	public void OnClick(Image buttonImage_) {
		// _ButtonsHighlights is indexed in step with _ButtonsImages, so it needs at least as many
		// entries; an image not in the list leaves every button in its default state.
		for(int i = 0; i < _ButtonsImages.Count; i++) {
			if(buttonImage_ == _ButtonsImages[i]) {
				_ButtonsImages[i].color = _PressedColor;
				_ButtonsHighlights[i].gameObject.SetActive(true);
			}
			else {
				
				_ButtonsImages[i].color = _DefaultColor;
				_ButtonsHighlights[i].gameObject.SetActive(false);
			}
		}
	}
	#endregion
}
