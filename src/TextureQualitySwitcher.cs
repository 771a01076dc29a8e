/*
 * Button handlers step the stored TextureQualityNum by one and play a click. On the next frame,
 * Update wraps the value into 0 to 2, so 3 becomes 0 and -1 becomes 2.
 */
using UnityEngine;

public class TextureQualitySwitcher : MonoBehaviour {


	public void NextQuality()
	{
		PlayerPrefs.SetInt("TextureQualityNum",PlayerPrefs.GetInt("TextureQualityNum")+1);
		GetComponent<AudioSource>().Play ();
	}

	public void PrevQuality()
	{
		PlayerPrefs.SetInt("TextureQualityNum",PlayerPrefs.GetInt("TextureQualityNum")-1);
		GetComponent<AudioSource>().Play ();
	}

	void Update () 
	{

		

		if (PlayerPrefs.GetInt ("TextureQualityNum") > 2) {
			PlayerPrefs.SetInt("TextureQualityNum",0);
		}
		
		if (PlayerPrefs.GetInt ("TextureQualityNum") < 0) {
			PlayerPrefs.SetInt("TextureQualityNum",2);
		}
		
	}
}
