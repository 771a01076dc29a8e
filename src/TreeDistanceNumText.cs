/*
 * Each frame, labels the stored TreeDistance index as 50m, 100m or 150m for 0, 1 or 2; any other
 * value leaves the label unchanged.
 */
using UnityEngine;
using UnityEngine.UI;

public class TreeDistanceNumText : MonoBehaviour {


	private Text text;
	

	// Update is called once per frame
	void Update () 

	{
		text = gameObject.GetComponent<Text> ();
		
		if (PlayerPrefs.GetInt ("TreeDistance") == 0) {
			
			text.text = "50m";
			
		}
		
		if (PlayerPrefs.GetInt ("TreeDistance") == 1) {
			text.text = "100m";
		}
		
		if (PlayerPrefs.GetInt ("TreeDistance") == 2) {
			
			text.text = "150m";
			
			
		}
		
		
		
	}
}
