/*
 * Sets this object's Text once in Awake to TextLibrary entry 46 for the language code stored under
 * "LanguageName".
 */
using UnityEngine;
using UnityEngine.UI;

public class UnlockAllLevels_Text : MonoBehaviour {

	Text text;
	
	void Awake () {
		
		string l_name = PlayerPrefs.GetString("LanguageName");
		
		// Reads the Text on this same GameObject. If no code matches, the existing text stays, and
		// a later language change needs a reload to show.
		text = gameObject.GetComponent<Text>();

		if(l_name == "en")
			text.text = TextLibrary.en46;
		if(l_name == "sp")
			text.text = TextLibrary.sp46;
		if(l_name == "de")
			text.text = TextLibrary.de46;
		if(l_name == "fr")
			text.text = TextLibrary.fr46;
		if(l_name == "pt")
			text.text = TextLibrary.pt46;
		if(l_name == "it")
			text.text = TextLibrary.it46;
		if(l_name == "zh")
			text.text = TextLibrary.zh46;
		if(l_name == "ja")
			text.text = TextLibrary.ja46;
		if(l_name == "ko")
			text.text = TextLibrary.ko46;
		if(l_name == "ru")
			text.text = TextLibrary.ru46;
		if(l_name == "uk")
			text.text = TextLibrary.uk46;
		if(l_name == "ar")
			text.text = TextLibrary.ar46;
	}

}
