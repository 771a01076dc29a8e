/*
 * Sets this object's Text once in Awake to TextLibrary entry 60 for the language code stored under
 * the "LanguageName" preference.
 */
using UnityEngine;
using UnityEngine.UI;

public class Sensitivity_Text : MonoBehaviour {
	
	Text text;
	
	void Awake () {
				 
		string l_name = PlayerPrefs.GetString("LanguageName");

		// Reads the Text on this same GameObject. A code outside the twelve tested leaves its
		// current text, and a later language change needs a reload to appear.
		text = gameObject.GetComponent<Text>();

		if(l_name == "en")
			text.text = TextLibrary.en60;
		if(l_name == "sp")
			text.text = TextLibrary.sp60;
		if(l_name == "de")
			text.text = TextLibrary.de60;
		if(l_name == "fr")
			text.text = TextLibrary.fr60;
		if(l_name == "pt")
			text.text = TextLibrary.pt60;
		if(l_name == "it")
			text.text = TextLibrary.it60;
		if(l_name == "zh")
			text.text = TextLibrary.zh60;
		if(l_name == "ja")
			text.text = TextLibrary.ja60;
		if(l_name == "ko")
			text.text = TextLibrary.ko60;
		if(l_name == "ru")
			text.text = TextLibrary.ru60;
		if(l_name == "uk")
			text.text = TextLibrary.uk60;
		if(l_name == "ar")
			text.text = TextLibrary.ar60;
	}
}
