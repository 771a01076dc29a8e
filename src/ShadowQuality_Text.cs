/*
 * Keeps this object's Text set to TextLibrary entry 30 in the language saved under "LanguageName",
 * across twelve codes.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShadowQuality_Text : MonoBehaviour {
		
	Text text;
	
	/// <summary>
	/// Runs every frame and reads both the preference and the Text again, so a language switch
	/// shows without reloading. If no code matches, the previous text remains.
	/// </summary>
	void Update(){
		string l_name = PlayerPrefs.GetString("LanguageName");
		
		text = gameObject.GetComponent<Text>();
		if(l_name == "en")
			text.text = TextLibrary.en30;
		if(l_name == "sp")
			text.text = TextLibrary.sp30;
		if(l_name == "de")
			text.text = TextLibrary.de30;
		if(l_name == "fr")
			text.text = TextLibrary.fr30;
		if(l_name == "pt")
			text.text = TextLibrary.pt30;
		if(l_name == "it")
			text.text = TextLibrary.it30;
		if(l_name == "zh")
			text.text = TextLibrary.zh30;
		if(l_name == "ja")
			text.text = TextLibrary.ja30;
		if(l_name == "ko")
			text.text = TextLibrary.ko30;
		if(l_name == "ru")
			text.text = TextLibrary.ru30;
		if(l_name == "uk")
			text.text = TextLibrary.uk30;
		if(l_name == "ar")
			text.text = TextLibrary.ar30;
	}
}
