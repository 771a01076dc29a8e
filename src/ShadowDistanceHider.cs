using UnityEngine;

/// <summary>
/// The shadow distance menu is hidden when shadow quality is 0.
/// </summary>
public class ShadowDistanceHider : MonoBehaviour {

	public GameObject ShadowDistanceMenu; 
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		if (PlayerPrefs.GetInt ("ShadowQualityNum") == 0) {
						ShadowDistanceMenu.SetActive (false);
				} else {
						ShadowDistanceMenu.SetActive (true);
				}
	}
}
