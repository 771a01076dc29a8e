/*
 * Sets the attached Text to the library's static string numbered 43 for the saved language,
 * comparing twelve codes in turn. This runs in Start, so it runs after the Awake calls in the
 * scene.
 */
using UnityEngine.UI;
using UnityEngine;

public class UnlockLevels_Text : MonoBehaviour {
    private Text text;

	// Use this for initialization
	void Start () {
		// The language is read once, so changing it later leaves this text as it was.
		string selectedLang = PlayerPrefs.GetString("LanguageName");

		text = this.gameObject.GetComponent<Text>();

		// An unknown or empty code skips every branch below and leaves the Text's scene value in
		// place.
		if (selectedLang == "en")
        {
            text.text = TextLibrary.en43;
        }
		if (selectedLang == "sp")
        {
            text.text = TextLibrary.sp43;
        }
		if (selectedLang == "de")
        {
            text.text = TextLibrary.de43;
        }
		if (selectedLang == "fr")
        {
            text.text = TextLibrary.fr43;
        }
		if (selectedLang == "pt")
        {
            text.text = TextLibrary.pt43;
        }
		if (selectedLang == "it")
        {
            text.text = TextLibrary.it43;
        }
		if (selectedLang == "zh")
        {
            text.text = TextLibrary.zh43;
        }
		if (selectedLang == "ja")
        {
            text.text = TextLibrary.ja43;
        }
		if (selectedLang == "ko")
        {
            text.text = TextLibrary.ko43;
        }
		if (selectedLang == "ru")
        {
            text.text = TextLibrary.ru43;
        }
		if (selectedLang == "uk")
        {
            text.text = TextLibrary.uk43;
        }
		if (selectedLang == "ar")
        {
            text.text = TextLibrary.ar43;
        }
	}
}
