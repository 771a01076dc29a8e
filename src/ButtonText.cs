/*
 * Each frame, translates a label whose current text is exactly one of two English literals into
 * the saved language, using TextLibrary entries 72 and 73.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ButtonText : MonoBehaviour {


    Text text;


  void Update () {
	  // Re-read every frame. Codes not listed leave the label unchanged.
	  string LanguageName = PlayerPrefs.GetString("LanguageName");
      text = gameObject.GetComponent<Text>();

		//CountrySide
		if(text.text == "COUNTRY SIDE")
			{

		// The test above is exact and case-sensitive against the label's current text. Once the
		// label has been rewritten to a different string, the test fails on later frames, so a
		// second language change does not rewrite it.
		if (LanguageName == "en") {text.text = TextLibrary.en72; }
		if (LanguageName == "sp") {text.text = TextLibrary.sp72; }
		if (LanguageName == "de") {text.text = TextLibrary.de72; }
		if (LanguageName == "fr") {text.text = TextLibrary.fr72; }
		if (LanguageName == "pt") {text.text = TextLibrary.pt72; }
		if (LanguageName == "it") {text.text = TextLibrary.it72; }
		if (LanguageName == "zh") {text.text = TextLibrary.zh72; }
	    if (LanguageName == "ja") {text.text = TextLibrary.ja72; }
		if (LanguageName == "ko") {text.text = TextLibrary.ko72; }
        if (LanguageName == "ru") {text.text = TextLibrary.ru72; }
        if (LanguageName == "uk") {text.text = TextLibrary.uk72; }
        if (LanguageName == "ar") {text.text = TextLibrary.ar72; }




		}

		//Urban Area
		if(text.text == "URBAN AREA")
			{

		// This block is checked after the first one, against whatever the label holds at that
		// point, and uses entry 73 the same way.
		if (LanguageName == "en") {text.text = TextLibrary.en73; }
		if (LanguageName == "sp") {text.text = TextLibrary.sp73; }
		if (LanguageName == "de") {text.text = TextLibrary.de73; }
		if (LanguageName == "fr") {text.text = TextLibrary.fr73; }
		if (LanguageName == "pt") {text.text = TextLibrary.pt73; }
		if (LanguageName == "it") {text.text = TextLibrary.it73; }
		if (LanguageName == "zh") {text.text = TextLibrary.zh73; }
	    if (LanguageName == "ja") {text.text = TextLibrary.ja73; }
		if (LanguageName == "ko") {text.text = TextLibrary.ko73; }
        if (LanguageName == "ru") {text.text = TextLibrary.ru73; }
        if (LanguageName == "uk") {text.text = TextLibrary.uk73; }
        if (LanguageName == "ar") {text.text = TextLibrary.ar73; }


		}

    }//Update


}
