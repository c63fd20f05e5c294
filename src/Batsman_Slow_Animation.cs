using UnityEngine;

/// <summary>
/// The batsman's slow-motion shot replay. While it plays the pause button is not offered
/// (GameManager.InGame reads the flag).
/// </summary>
public class Batsman_Slow_Animation : MonoBehaviour {

	public static bool is_BatsmanSlow_Animation_Playing = false;
}
