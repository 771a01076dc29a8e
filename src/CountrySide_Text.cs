/*
 * Translates this label once in Awake into entry 72 of TextLibrary for the saved language code. It
 * does not react to later language changes.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class CountrySide_Text : MonoBehaviour {

	Text text;

	void Awake ()
		{
			
			// The missing-key default of an empty string matches nothing, so the editor text
			// remains.
			string LanguageName = PlayerPrefs.GetString("LanguageName");
			text = gameObject.GetComponent<Text>();
			
			// ButtonText uses this same entry for its country-side label.
			if(LanguageName == "en") {text.text = TextLibrary.en72; }
			if(LanguageName == "sp") {text.text = TextLibrary.sp72; }
			if(LanguageName == "de") {text.text = TextLibrary.de72; }
			if(LanguageName == "fr") {text.text = TextLibrary.fr72; }
			if(LanguageName == "pt") {text.text = TextLibrary.pt72; }
			if(LanguageName == "it") {text.text = TextLibrary.it72; }
			if(LanguageName == "zh") {text.text = TextLibrary.zh72; }
			if(LanguageName == "ja") {text.text = TextLibrary.ja72; }
			if(LanguageName == "ko") {text.text = TextLibrary.ko72; }
            if (LanguageName == "ru") { text.text = TextLibrary.ru72; }
            if (LanguageName == "uk") { text.text = TextLibrary.uk72; }
            if (LanguageName == "ar") { text.text = TextLibrary.ar72; }


        }
	}
