/*
 * When the object wakes, fills the attached Text with the library's static string numbered 45 for
 * the saved language. The saved code is checked against twelve codes one after another.
 */
using UnityEngine.UI;
using UnityEngine;

public class UnlockAllTrucks_Text : MonoBehaviour {
    private Text text;
   
	// Use this for initialization
	void Awake () {
		// The language is read only here. A later language change leaves this text as it is until
		// the object wakes again.
		string selectedLang = PlayerPrefs.GetString("LanguageName");

		text = this.gameObject.GetComponent<Text>();

		// If the saved code matches none of the branches, including an unset preference that
		// returns "", the Text keeps the string it was given in the scene.
		if (selectedLang == "en")
        {
            text.text = TextLibrary.en45;
        }
		if (selectedLang == "sp")
        {
            text.text = TextLibrary.sp45;
        }
		if (selectedLang == "de")
        {
            text.text = TextLibrary.de45;
        }
		if (selectedLang == "fr")
        {
            text.text = TextLibrary.fr45;
        }
		if (selectedLang == "pt")
        {
            text.text = TextLibrary.pt45;
        }
		if (selectedLang == "it")
        {
            text.text = TextLibrary.it45;
        }
		if (selectedLang == "zh")
        {
            text.text = TextLibrary.zh45;
        }
		if (selectedLang == "ja")
        {
            text.text = TextLibrary.ja45;
        }
		if (selectedLang == "ko")
        {
            text.text = TextLibrary.ko45;
        }
		if (selectedLang == "ru")
        {
            text.text = TextLibrary.ru45;
        }
		if (selectedLang == "uk")
        {
            text.text = TextLibrary.uk45;
        }
		if (selectedLang == "ar")
        {
            text.text = TextLibrary.ar45;
        }
	}
}
