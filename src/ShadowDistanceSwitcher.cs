/*
 * Button handlers step the stored ShadowDistanceNum by one and play a click. On the next frame,
 * Update wraps the value so it cycles through 0 to 3: going past 3 gives 0, and going below 0
 * gives 3.
 */
using UnityEngine;

public class ShadowDistanceSwitcher : MonoBehaviour {


	public void NextQuality()
	{
		PlayerPrefs.SetInt("ShadowDistanceNum",PlayerPrefs.GetInt("ShadowDistanceNum")+1);
		GetComponent<AudioSource>().Play ();
	}

	public void PrevQuality()
	{
		PlayerPrefs.SetInt("ShadowDistanceNum",PlayerPrefs.GetInt("ShadowDistanceNum")-1);
		GetComponent<AudioSource>().Play ();
	}
	
	// Update is called once per frame
	void Update () 
	{

		if (PlayerPrefs.GetInt ("ShadowDistanceNum") > 3 ) {
			PlayerPrefs.SetInt("ShadowDistanceNum",0);
		}

		if (PlayerPrefs.GetInt ("ShadowDistanceNum") < 0) {
			PlayerPrefs.SetInt("ShadowDistanceNum",3);
		}

	}
}
