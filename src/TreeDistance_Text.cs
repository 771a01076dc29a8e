/*
 * Keeps this object's Text showing TextLibrary entry 61 in the language saved under
 * "LanguageName", across twelve codes.
 */
using UnityEngine;
using UnityEngine.UI;

public class TreeDistance_Text : MonoBehaviour {
		
	Text text;
	
	/// <summary>
	/// Runs every frame and reads the preference and the Text again, so a language chosen elsewhere
	/// appears on the next frame. An unmatched code leaves the last text.
	/// </summary>
	void Update(){
		string l_name = PlayerPrefs.GetString("LanguageName");
		
		text = gameObject.GetComponent<Text>();
		if(l_name == "en")
			text.text = TextLibrary.en61;
		if(l_name == "sp")
			text.text = TextLibrary.sp61;
		if(l_name == "de")
			text.text = TextLibrary.de61;
		if(l_name == "fr")
			text.text = TextLibrary.fr61;
		if(l_name == "pt")
			text.text = TextLibrary.pt61;
		if(l_name == "it")
			text.text = TextLibrary.it61;
		if(l_name == "zh")
			text.text = TextLibrary.zh61;
		if(l_name == "ja")
			text.text = TextLibrary.ja61;
		if(l_name == "ko")
			text.text = TextLibrary.ko61;
		if(l_name == "ru")
			text.text = TextLibrary.ru61;
		if(l_name == "uk")
			text.text = TextLibrary.uk61;
		if(l_name == "ar")
			text.text = TextLibrary.ar61;
	}
}
