/*
 * Sets this object's Text once in Awake to TextLibrary entry 20 for the language code saved under
 * "LanguageName".
 */
using UnityEngine;
using UnityEngine.UI;

public class TimeIsOver_Text : MonoBehaviour {

	Text text;
	
	void Awake () {
		
		string l_name = PlayerPrefs.GetString("LanguageName");
		
		// Reads the Text on this GameObject. A code outside the twelve tested leaves the existing
		// text, and later language changes need a reload.
		text = gameObject.GetComponent<Text>();

		if(l_name == "en")
			text.text = TextLibrary.en20;
		if(l_name == "sp")
			text.text = TextLibrary.sp20;
		if(l_name == "de")
			text.text = TextLibrary.de20;
		if(l_name == "fr")
			text.text = TextLibrary.fr20;
		if(l_name == "pt")
			text.text = TextLibrary.pt20;
		if(l_name == "it")
			text.text = TextLibrary.it20;
		if(l_name == "zh")
			text.text = TextLibrary.zh20;
		if(l_name == "ja")
			text.text = TextLibrary.ja20;
		if(l_name == "ko")
			text.text = TextLibrary.ko20;
		if(l_name == "ru")
			text.text = TextLibrary.ru20;
		if(l_name == "uk")
			text.text = TextLibrary.uk20;
		if(l_name == "ar")
			text.text = TextLibrary.ar20;
	}
}
