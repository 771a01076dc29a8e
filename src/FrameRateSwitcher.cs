/*
 * Button handlers step the stored FrameRate by 15 and play a click; Update keeps the value between
 * 30 and 60.
 */
using UnityEngine;

public class FrameRateSwitcher : MonoBehaviour {
	
	
	public void NextQuality()
	{
		PlayerPrefs.SetInt("FrameRate",PlayerPrefs.GetInt("FrameRate")+15);
		GetComponent<AudioSource>().Play ();
	}
	
	public void PrevQuality()
	{
		PlayerPrefs.SetInt("FrameRate",PlayerPrefs.GetInt("FrameRate")-15);
		GetComponent<AudioSource>().Play ();
	}
	
	void Update () 
	{


		// Wrapping happens on the next frame rather than in the handlers: 60+15=75 becomes 30,
		// 30-15=15 becomes 60, and an unset key reading 0 becomes 60.
		if (PlayerPrefs.GetInt ("FrameRate") > 60) {
			PlayerPrefs.SetInt("FrameRate",30);
		}
		
		if (PlayerPrefs.GetInt ("FrameRate") < 30) {
			PlayerPrefs.SetInt("FrameRate",60);
		}
		
	}
}
