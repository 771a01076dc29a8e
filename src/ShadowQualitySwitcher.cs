/*
 * Steps the stored ShadowQualityNum through 0, 1 and 2 with a click sound. Each frame, it applies
 * that value as the Unity quality level and keeps ShadowDistanceNum consistent with it.
 */
using UnityEngine;

public class ShadowQualitySwitcher : MonoBehaviour {


	public void NextQuality()
	{
		PlayerPrefs.SetInt("ShadowQualityNum",PlayerPrefs.GetInt("ShadowQualityNum")+1);
		GetComponent<AudioSource>().Play ();
	}

	public void PrevQuality()
	{
		PlayerPrefs.SetInt("ShadowQualityNum",PlayerPrefs.GetInt("ShadowQualityNum")-1);
		GetComponent<AudioSource>().Play ();
	}

	void Update () 
	{

		// The value is wrapped first so the level applied below always lies in 0 to 2: 3 becomes 0
		// and -1 becomes 2.
		if (PlayerPrefs.GetInt ("ShadowQualityNum") > 2) {
			PlayerPrefs.SetInt("ShadowQualityNum",0);
		}
		
		if (PlayerPrefs.GetInt ("ShadowQualityNum") < 0) {
			PlayerPrefs.SetInt("ShadowQualityNum",2);
		}




		// Level 0 forces the shadow distance index to 0, while levels 1 and 2 only replace an
		// index of 0, with 2 and 3 respectively, so a nonzero distance the player chose is kept.
		if (PlayerPrefs.GetInt ("ShadowQualityNum") == 0) 
		{
			QualitySettings.SetQualityLevel(0);
			PlayerPrefs.SetInt("ShadowDistanceNum",0);
		}

		if (PlayerPrefs.GetInt ("ShadowQualityNum") == 1) 
		{
			QualitySettings.SetQualityLevel(1);
			if(PlayerPrefs.GetInt("ShadowDistanceNum")==0){PlayerPrefs.SetInt("ShadowDistanceNum",2);}
		}
		
		if (PlayerPrefs.GetInt ("ShadowQualityNum") == 2) 
		{
			QualitySettings.SetQualityLevel(2);
			if(PlayerPrefs.GetInt("ShadowDistanceNum")==0){PlayerPrefs.SetInt("ShadowDistanceNum",3);}
		}

	}
}
