/*
 * Sets this object's Text once in Awake to TextLibrary entry 4 for the language code saved under
 * "LanguageName". Twelve codes are supported.
 */
using UnityEngine;
using UnityEngine.UI;

public class Select_Text : MonoBehaviour {
    Text text;

	void Awake () {
			
		string l_name = PlayerPrefs.GetString("LanguageName");
		
		// Uses the Text on this GameObject. If no code matches, no assignment runs and the label
		// keeps its existing text.
		text = gameObject.GetComponent<Text>();

		if(l_name == "en")
			text.text = TextLibrary.en4;
		if(l_name == "sp")
			text.text = TextLibrary.sp4;
		if(l_name == "de")
			text.text = TextLibrary.de4;
		if(l_name == "fr")
			text.text = TextLibrary.fr4;
		if(l_name == "pt")
			text.text = TextLibrary.pt4;
		if(l_name == "it")
			text.text = TextLibrary.it4;
		if(l_name == "zh")
			text.text = TextLibrary.zh4;
		if(l_name == "ja")
			text.text = TextLibrary.ja4;
		if(l_name == "ko")
			text.text = TextLibrary.ko4;
		if(l_name == "ru")
			text.text = TextLibrary.ru4;
		if(l_name == "uk")
			text.text = TextLibrary.uk4;
		if(l_name == "ar")
			text.text = TextLibrary.ar4;
	}
}
