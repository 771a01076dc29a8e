/*
 * When the object wakes, writes the library's static string numbered 62 for the saved language
 * into the attached Text. It tests twelve language codes one by one.
 */
using UnityEngine.UI;
using UnityEngine;

public class YouCanChangeDiffycultyLater : MonoBehaviour {
    private Text text;

	// Use this for initialization
	void Awake () {
		// The language is read once here, so switching languages later does not change this text
		// until the object is created again.
		string selectedLang = PlayerPrefs.GetString("LanguageName");

		text = this.gameObject.GetComponent<Text>();

		// The codes are matched exactly and case-sensitively. An unset preference returns "",
		// which matches none, and the Text keeps its value from the scene.
		if (selectedLang == "en")
        {
            text.text = TextLibrary.en62;
        }
		if (selectedLang == "sp")
        {
            text.text = TextLibrary.sp62;
        }
		if (selectedLang == "de")
        {
            text.text = TextLibrary.de62;
        }
		if (selectedLang == "fr")
        {
            text.text = TextLibrary.fr62;
        }
		if (selectedLang == "pt")
        {
            text.text = TextLibrary.pt62;
        }
		if (selectedLang == "it")
        {
            text.text = TextLibrary.it62;
        }
		if (selectedLang == "zh")
        {
            text.text = TextLibrary.zh62;
        }
		if (selectedLang == "ja")
        {
            text.text = TextLibrary.ja62;
        }
		if (selectedLang == "ko")
        {
            text.text = TextLibrary.ko62;
        }
		if (selectedLang == "ru")
        {
            text.text = TextLibrary.ru62;
        }
		if (selectedLang == "uk")
        {
            text.text = TextLibrary.uk62;
        }
		if (selectedLang == "ar")
        {
            text.text = TextLibrary.ar62;
        }
	}
}
