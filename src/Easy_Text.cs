/*
 * Sets this label once in Awake to entry 6 of TextLibrary for the saved language code. It ignores
 * language changes made afterwards.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Easy_Text : MonoBehaviour {

    Text text;

    void Awake () 
		{
			// A missing key yields an empty string, which skips every branch and keeps the editor
			// text.
			string LanguageName = PlayerPrefs.GetString("LanguageName");
			text = gameObject.GetComponent<Text>();
			
			// The codes are distinct, so at most one assignment runs.
			if(LanguageName == "en") {text.text = TextLibrary.en6; }

			if(LanguageName == "sp") {text.text = TextLibrary.sp6; }

			if(LanguageName == "de") {text.text = TextLibrary.de6; }

			if(LanguageName == "fr") {text.text = TextLibrary.fr6; }

			if(LanguageName == "pt") {text.text = TextLibrary.pt6; }

			if(LanguageName == "it") {text.text = TextLibrary.it6; }

			if(LanguageName == "zh") {text.text = TextLibrary.zh6; }

			if(LanguageName == "ja") {text.text = TextLibrary.ja6; }

			if(LanguageName == "ko") {text.text = TextLibrary.ko6; }

            if (LanguageName == "ru") { text.text = TextLibrary.ru6; }


            if (LanguageName == "uk") { text.text = TextLibrary.uk6; }


            if (LanguageName == "ar") { text.text = TextLibrary.ar6; }


            }
}
