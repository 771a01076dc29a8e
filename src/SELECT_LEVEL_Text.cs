/*
 * Sets this object's Text once, when it loads, to TextLibrary entry 8 for the language code saved
 * under the "LanguageName" preference. Twelve codes are checked, and a code that matches none
 * leaves the label's existing text.
 */
using UnityEngine;
using UnityEngine.UI;

public class SELECT_LEVEL_Text : MonoBehaviour {
	Text text;

    void Awake () {

		string l_name = PlayerPrefs.GetString("LanguageName");
		
			// The Text must be on this same GameObject. Awake runs only once, so a later change to
			// the language shows only after the object is loaded again.
			text = gameObject.GetComponent<Text> ();
			
			if (l_name == "en")
				text.text = TextLibrary.en8;
			if (l_name == "sp")
				text.text = TextLibrary.sp8;
			if (l_name == "de")
				text.text = TextLibrary.de8;
			if (l_name == "fr")
				text.text = TextLibrary.fr8;
			if (l_name == "pt")
				text.text = TextLibrary.pt8;
			if (l_name == "it")
				text.text = TextLibrary.it8;
			if (l_name == "zh")
				text.text = TextLibrary.zh8;
			if (l_name == "ja")
				text.text = TextLibrary.ja8;
			if (l_name == "ko")
				text.text = TextLibrary.ko8;
			if (l_name == "ru"){
				text.text = TextLibrary.ru8;
			}
			if (l_name == "uk")
				text.text = TextLibrary.uk8;
			if (l_name == "ar")
				text.text = TextLibrary.ar8;
	}

}
