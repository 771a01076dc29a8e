/*
 * Sets this object's Text once in Start to TextLibrary entry 57 for the language code saved under
 * "LanguageName".
 */
using UnityEngine;
using UnityEngine.UI;

public class TapToSwitchCraneMode : MonoBehaviour {
	Text text;
	
	void Start(){
		string l_name = PlayerPrefs.GetString("LanguageName");
		
		// Reads the Text on this GameObject. If the code matches none of the twelve, the text
		// already on it stays, and later language changes need a reload.
		text = gameObject.GetComponent<Text>();
		if(l_name == "en")
			text.text = TextLibrary.en57;
		if(l_name == "sp")
			text.text = TextLibrary.sp57;
		if(l_name == "de")
			text.text = TextLibrary.de57;
		if(l_name == "fr")
			text.text = TextLibrary.fr57;
		if(l_name == "pt")
			text.text = TextLibrary.pt57;
		if(l_name == "it")
			text.text = TextLibrary.it57;
		if(l_name == "zh")
			text.text = TextLibrary.zh57;
		if(l_name == "ja")
			text.text = TextLibrary.ja57;
		if(l_name == "ko")
			text.text = TextLibrary.ko57;
		if(l_name == "ru")
			text.text = TextLibrary.ru57;
		if(l_name == "uk")
			text.text = TextLibrary.uk57;
		if(l_name == "ar")
			text.text = TextLibrary.ar57;
	}
}
