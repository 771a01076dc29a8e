/*
 * Sets this object's Text once in Awake to TextLibrary entry 69 for the language code stored under
 * "LanguageName". Twelve codes are tested in turn.
 */
using UnityEngine;
using UnityEngine.UI;

public class Select_Mission_Text : MonoBehaviour {

	Text text;

	void Awake () {
		
		string l_name = PlayerPrefs.GetString("LanguageName");
		
		// Reads the Text on this same GameObject. If the saved code matches no branch, the text
		// already on the component stays as it is.
		text = gameObject.GetComponent<Text>();

		if(l_name == "en")
			text.text = TextLibrary.en69;
		if(l_name == "sp")
			text.text = TextLibrary.sp69;
		if(l_name == "de")
			text.text = TextLibrary.de69;
		if(l_name == "fr")
			text.text = TextLibrary.fr69;
		if(l_name == "pt")
			text.text = TextLibrary.pt69;
		if(l_name == "it")
			text.text = TextLibrary.it69;
		if(l_name == "zh")
			text.text = TextLibrary.zh69;
		if(l_name == "ja")
			text.text = TextLibrary.ja69;
		if(l_name == "ko")
			text.text = TextLibrary.ko69;
		if(l_name == "ru")
			text.text = TextLibrary.ru69;
		if(l_name == "uk")
			text.text = TextLibrary.uk69;
		if(l_name == "ar")
			text.text = TextLibrary.ar69;
	}
}
