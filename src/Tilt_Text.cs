/*
 * Keeps this object's Text set to TextLibrary entry 14 for the language stored under
 * "LanguageName", across twelve codes.
 */
using UnityEngine;
using UnityEngine.UI;

public class Tilt_Text : MonoBehaviour {
	
	
	Text text;
	
	/// <summary>
	/// Runs each frame and reads both the preference and the Text again, so a change of language
	/// shows without a reload. An unknown code keeps the previous text.
	/// </summary>
	void Update(){
		string l_name = PlayerPrefs.GetString("LanguageName");
		
		text = gameObject.GetComponent<Text>();
		if(l_name == "en")
			text.text = TextLibrary.en14;
		if(l_name == "sp")
			text.text = TextLibrary.sp14;
		if(l_name == "de")
			text.text = TextLibrary.de14;
		if(l_name == "fr")
			text.text = TextLibrary.fr14;
		if(l_name == "pt")
			text.text = TextLibrary.pt14;
		if(l_name == "it")
			text.text = TextLibrary.it14;
		if(l_name == "zh")
			text.text = TextLibrary.zh14;
		if(l_name == "ja")
			text.text = TextLibrary.ja14;
		if(l_name == "ko")
			text.text = TextLibrary.ko14;
		if(l_name == "ru")
			text.text = TextLibrary.ru14;
		if(l_name == "uk")
			text.text = TextLibrary.uk14;
		if(l_name == "ar")
			text.text = TextLibrary.ar14;
	}
}
