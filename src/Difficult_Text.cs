/*
 * Rewrites this label every frame with entry 5 of TextLibrary, in the language whose code is
 * stored under LanguageName.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Difficult_Text : MonoBehaviour {

    Text text;

	void Update () 
		{
			// Both the pref and the Text component are fetched again on every call.
			string LanguageName = PlayerPrefs.GetString("LanguageName");
			text = gameObject.GetComponent<Text>();
			
			// An unlisted code falls through every test and leaves the label as it was.
			if(LanguageName == "en") {text.text = TextLibrary.en5; }
			if(LanguageName == "sp") {text.text = TextLibrary.sp5; }
			if(LanguageName == "de") {text.text = TextLibrary.de5; }
			if(LanguageName == "fr") {text.text = TextLibrary.fr5; }
			if(LanguageName == "pt") {text.text = TextLibrary.pt5; }
			if(LanguageName == "it") {text.text = TextLibrary.it5; }
			if(LanguageName == "zh") {text.text = TextLibrary.zh5; }
			if(LanguageName == "ja") {text.text = TextLibrary.ja5; }
			if(LanguageName == "ko") {text.text = TextLibrary.ko5; }
            if (LanguageName == "ru") { text.text = TextLibrary.ru5; }
            if (LanguageName == "uk") { text.text = TextLibrary.uk5; }
            if (LanguageName == "ar") { text.text = TextLibrary.ar5; }



		}
	}
