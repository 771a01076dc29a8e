/*
 * Sets this object's Text once in Awake to TextLibrary entry 23 for the language code saved under
 * "LanguageName".
 */
using UnityEngine;
using UnityEngine.UI;

public class Setting_Text : MonoBehaviour {
	
	Text text;
		
	void Awake () {

		string l_name = PlayerPrefs.GetString("LanguageName");

		// Reads the Text on this GameObject. An unmatched code leaves the text as it was, and
		// because Awake runs once, a new language shows only after a reload.
		text = gameObject.GetComponent<Text>();

		if(l_name == "en")
			text.text = TextLibrary.en23;
		if(l_name == "sp")
			text.text = TextLibrary.sp23;
		if(l_name == "de")
			text.text = TextLibrary.de23;
		if(l_name == "fr")
			text.text = TextLibrary.fr23;
		if(l_name == "pt")
			text.text = TextLibrary.pt23;
		if(l_name == "it")
			text.text = TextLibrary.it23;
		if(l_name == "zh")
			text.text = TextLibrary.zh23;
		if(l_name == "ja")
			text.text = TextLibrary.ja23;
		if(l_name == "ko")
			text.text = TextLibrary.ko23;
		if(l_name == "ru")
			text.text = TextLibrary.ru23;
		if(l_name == "uk")
			text.text = TextLibrary.uk23;
		if(l_name == "ar")
			text.text = TextLibrary.ar23;
	}
}
