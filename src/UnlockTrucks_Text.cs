/*
 * When the object wakes, sets the attached Text to the library's static string numbered 42 for the
 * language code saved in player preferences. The twelve supported codes are tested in turn.
 */
using UnityEngine.UI;
using UnityEngine;

public class UnlockTrucks_Text : MonoBehaviour {
    private Text text;

	// Use this for initialization
	void Awake () {
		// The language is read only when the object wakes. A language change afterwards does not
		// update this text.
		string selectedLang = PlayerPrefs.GetString("LanguageName");

		text = this.gameObject.GetComponent<Text>();

		// Only an exact, case-sensitive code match writes the text. "EN" or an unset preference
		// leaves it unchanged.
		if (selectedLang == "en")
        {
            text.text = TextLibrary.en42;
        }
		if (selectedLang == "sp")
        {
            text.text = TextLibrary.sp42;
        }
		if (selectedLang == "de")
        {
            text.text = TextLibrary.de42;
        }
		if (selectedLang == "fr")
        {
            text.text = TextLibrary.fr42;
        }
		if (selectedLang == "pt")
        {
            text.text = TextLibrary.pt42;
        }
		if (selectedLang == "it")
        {
            text.text = TextLibrary.it42;
        }
		if (selectedLang == "zh")
        {
            text.text = TextLibrary.zh42;
        }
		if (selectedLang == "ja")
        {
            text.text = TextLibrary.ja42;
        }
		if (selectedLang == "ko")
        {
            text.text = TextLibrary.ko42;
        }
		if (selectedLang == "ru")
        {
            text.text = TextLibrary.ru42;
        }
		if (selectedLang == "uk")
        {
            text.text = TextLibrary.uk42;
        }
		if (selectedLang == "ar")
        {
            text.text = TextLibrary.ar42;
        }
	}
}
