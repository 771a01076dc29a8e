/*
 * Keeps this object's Text set to TextLibrary entry 37 for the language stored under
 * "LanguageName", across twelve codes.
 */
using UnityEngine;
using UnityEngine.UI;

public class SoundEffects_Text : MonoBehaviour {

	Text text;
	
	/// <summary>
	/// Runs each frame and reads the preference and the component again, so a language change made
	/// elsewhere appears on the next frame. An unmatched code keeps the last text.
	/// </summary>
	void Update(){
		string l_name = PlayerPrefs.GetString("LanguageName");
		
		text = gameObject.GetComponent<Text>();

		if(l_name == "en")
			text.text = TextLibrary.en37;
		if(l_name == "sp")
			text.text = TextLibrary.sp37;
		if(l_name == "de")
			text.text = TextLibrary.de37;
		if(l_name == "fr")
			text.text = TextLibrary.fr37;
		if(l_name == "pt")
			text.text = TextLibrary.pt37;
		if(l_name == "it")
			text.text = TextLibrary.it37;
		if(l_name == "zh")
			text.text = TextLibrary.zh37;
		if(l_name == "ja")
			text.text = TextLibrary.ja37;
		if(l_name == "ko")
			text.text = TextLibrary.ko37;
		if(l_name == "ru")
			text.text = TextLibrary.ru37;
		if(l_name == "uk")
			text.text = TextLibrary.uk37;
		if(l_name == "ar")
			text.text = TextLibrary.ar37;
	}
}
