using UnityEngine;
using UnityEngine.UI;

public class FrameRateText : MonoBehaviour {


	private Text text;


	// Update is called once per frame
	void Update () 
	{
	
		text = gameObject.GetComponent<Text> ();
		// Shows the stored number only. Nothing here applies it as a frame rate.
		text.text = PlayerPrefs.GetInt ("FrameRate").ToString();
		
		
	}
}
