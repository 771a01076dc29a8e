/*
 * Each frame, shows the stored TextureQualityNum as a percentage and applies it as
 * QualitySettings.masterTextureLimit. Value 0 is full resolution, and each step halves texture
 * size, giving 50% for 1 and 25% for 2; any other value changes nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextureQualityNumText : MonoBehaviour {


	private Text text;


	// Update is called once per frame
	void Update () 
	{

	
		text = gameObject.GetComponent<Text> ();

		
		if (PlayerPrefs.GetInt ("TextureQualityNum") == 0) {

			text.text = "100%";
			QualitySettings.masterTextureLimit = 0;

		}
		
		if (PlayerPrefs.GetInt ("TextureQualityNum") == 1) {
			text.text = "50%";
			QualitySettings.masterTextureLimit = 1;
		}

		if (PlayerPrefs.GetInt ("TextureQualityNum") == 2) {
			
			text.text = "25%";
			QualitySettings.masterTextureLimit = 2;
			
		}
	}
}
