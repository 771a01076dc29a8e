/*
 * Keeps this object's Text set to TextLibrary entry 36 in the language saved under "LanguageName",
 * across twelve codes.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextureQuality_Text : MonoBehaviour {
		
	Text text;

	/// <summary>
	/// Runs every frame and reads the preference and the component again, so a language switch
	/// appears on the next frame. If no code matches, the last text remains.
	/// </summary>
	void Update(){
		string l_name = PlayerPrefs.GetString("LanguageName");
		
		text = gameObject.GetComponent<Text>();
		if(l_name == "en")
			text.text = TextLibrary.en36;
		if(l_name == "sp")
			text.text = TextLibrary.sp36;
		if(l_name == "de")
			text.text = TextLibrary.de36;
		if(l_name == "fr")
			text.text = TextLibrary.fr36;
		if(l_name == "pt")
			text.text = TextLibrary.pt36;
		if(l_name == "it")
			text.text = TextLibrary.it36;
		if(l_name == "zh")
			text.text = TextLibrary.zh36;
		if(l_name == "ja")
			text.text = TextLibrary.ja36;
		if(l_name == "ko")
			text.text = TextLibrary.ko36;
		if(l_name == "ru")
			text.text = TextLibrary.ru36;
		if(l_name == "uk")
			text.text = TextLibrary.uk36;
		if(l_name == "ar")
			text.text = TextLibrary.ar36;
	}
	
}
