/*
 * When the object wakes, replaces the attached Text with the library's static string numbered 73
 * for the saved language code. Twelve codes are checked in turn.
 */
using UnityEngine.UI;
using UnityEngine;

public class UrbanArea_text : MonoBehaviour {
    private Text text;

	// Use this for initialization
	void Awake () {
		string selectedLang = PlayerPrefs.GetString("LanguageName");

		text = this.gameObject.GetComponent<Text>();

		// A code that matches none of these, such as the empty string from an unset preference,
		// keeps the Text's existing content.
		if (selectedLang == "en")
			text.text = TextLibrary.en73;
		if (selectedLang == "sp")
			text.text = TextLibrary.sp73;
		if (selectedLang == "de")
			text.text = TextLibrary.de73;
		if (selectedLang == "fr")
			text.text = TextLibrary.fr73;
		if (selectedLang == "pt")
			text.text = TextLibrary.pt73;
		if (selectedLang == "it")
			text.text = TextLibrary.it73;
		if (selectedLang == "zh")
			text.text = TextLibrary.zh73;
		if (selectedLang == "ja")
			text.text = TextLibrary.ja73;
		if (selectedLang == "ko")
			text.text = TextLibrary.ko73;
		if (selectedLang == "ru")
			text.text = TextLibrary.ru73;
		if (selectedLang == "uk")
			text.text = TextLibrary.uk73;
		if (selectedLang == "ar")
			text.text = TextLibrary.ar73;
	}
}
