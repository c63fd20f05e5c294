/*
 * Renders the attached Camera on each OnGUI call, which can happen several times per frame.
 */
using UnityEngine;
using UnityEngine.UI;


public class UIRendering : MonoBehaviour {
	
	private Camera mCamera;

	// Use this for initialization
	void Start () {
		mCamera			= GetComponent<Camera>();
	}
	
	void OnGUI() {
		mCamera.Render();	
	}
}
