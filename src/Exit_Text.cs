/*
 * Fills this label once in Awake with entry 2 of TextLibrary for the saved language. A language
 * changed later is not shown until the object is recreated.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Exit_Text : MonoBehaviour {


    Text text;

  void Awake () 
		{
			// An absent key reads as empty, matches no branch, and leaves the editor text.
			string LanguageName = PlayerPrefs.GetString("LanguageName");
			text = gameObject.GetComponent<Text>();
			
		// Each code selects its own entry, so at most one line assigns.
		if(LanguageName == "en") {text.text = TextLibrary.en2; }
		if(LanguageName == "sp") {text.text = TextLibrary.sp2; }
		if(LanguageName == "de") {text.text = TextLibrary.de2; }
		if(LanguageName == "fr") {text.text = TextLibrary.fr2; }
		if(LanguageName == "pt") {text.text = TextLibrary.pt2; }
		if(LanguageName == "it") {text.text = TextLibrary.it2; }
		if(LanguageName == "zh") {text.text = TextLibrary.zh2; }
		if(LanguageName == "ja") {text.text = TextLibrary.ja2; }
		if(LanguageName == "ko") {text.text = TextLibrary.ko2; }

        if (LanguageName == "ru") { text.text = TextLibrary.ru2; }
        if (LanguageName == "uk") { text.text = TextLibrary.uk2; }
        if (LanguageName == "ar") { text.text = TextLibrary.ar2; }






    }
}
