/*
 * Each frame, turns the stored ShadowDistanceNum into both a label and
 * QualitySettings.shadowDistance. Values 0 to 3 map to 0, 50, 100 or 150 metres, 50 per step, and
 * any other value leaves both the label and the shadow distance unchanged.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShadowDistanceNumText : MonoBehaviour {


	private Text text;


	// Update is called once per frame
	void Update () 

	{
		text = gameObject.GetComponent<Text> ();

		if (PlayerPrefs.GetInt ("ShadowDistanceNum") == 0) {
			
			text.text = "0m";
			QualitySettings.shadowDistance = 0;
			
		}
		
		if (PlayerPrefs.GetInt ("ShadowDistanceNum") == 1) {
			text.text = "50m";
			QualitySettings.shadowDistance = 50;
		}

		if (PlayerPrefs.GetInt ("ShadowDistanceNum") == 2) {

			text.text = "100m";
			QualitySettings.shadowDistance = 100;

			
		}

		if (PlayerPrefs.GetInt ("ShadowDistanceNum") == 3) {
			
			text.text = "150m";
			QualitySettings.shadowDistance = 150;
			
		}
		


	}
}
