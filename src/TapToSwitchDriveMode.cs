/*
 * Sets this object's Text once in Start to TextLibrary entry 58 for the language code stored under
 * "LanguageName".
 */
using UnityEngine;
using UnityEngine.UI;

public class TapToSwitchDriveMode : MonoBehaviour {
	Text text;
	
	void Start(){
		string l_name = PlayerPrefs.GetString("LanguageName");
		
		// Uses the Text on this same GameObject. An unmatched code leaves its existing text, and
		// because Start runs once, a language change needs the object to start again.
		text = gameObject.GetComponent<Text>();
		if(l_name == "en")
			text.text = TextLibrary.en58;
		if(l_name == "sp")
			text.text = TextLibrary.sp58;
		if(l_name == "de")
			text.text = TextLibrary.de58;
		if(l_name == "fr")
			text.text = TextLibrary.fr58;
		if(l_name == "pt")
			text.text = TextLibrary.pt58;
		if(l_name == "it")
			text.text = TextLibrary.it58;
		if(l_name == "zh")
			text.text = TextLibrary.zh58;
		if(l_name == "ja")
			text.text = TextLibrary.ja58;
		if(l_name == "ko")
			text.text = TextLibrary.ko58;
		if(l_name == "ru")
			text.text = TextLibrary.ru58;
		if(l_name == "uk")
			text.text = TextLibrary.uk58;
		if(l_name == "ar")
			text.text = TextLibrary.ar58;
	}

}
