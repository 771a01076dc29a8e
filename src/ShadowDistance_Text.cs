/*
 * Keeps this object's Text showing TextLibrary entry 34 in the language stored under
 * "LanguageName", across twelve language codes.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShadowDistance_Text : MonoBehaviour {
		
	Text text;

	/// <summary>
	/// Runs every frame and reads the preference and the component again each time, so a language
	/// chosen elsewhere appears on the next frame. An unknown code leaves the last text shown.
	/// </summary>
	void Update(){
		string l_name = PlayerPrefs.GetString("LanguageName");
		
		text = gameObject.GetComponent<Text>();
		if(l_name == "en")
			text.text = TextLibrary.en34;
		if(l_name == "sp")
			text.text = TextLibrary.sp34;
		if(l_name == "de")
			text.text = TextLibrary.de34;
		if(l_name == "fr")
			text.text = TextLibrary.fr34;
		if(l_name == "pt")
			text.text = TextLibrary.pt34;
		if(l_name == "it")
			text.text = TextLibrary.it34;
		if(l_name == "zh")
			text.text = TextLibrary.zh34;
		if(l_name == "ja")
			text.text = TextLibrary.ja34;
		if(l_name == "ko")
			text.text = TextLibrary.ko34;
		if(l_name == "ru")
			text.text = TextLibrary.ru34;
		if(l_name == "uk")
			text.text = TextLibrary.uk34;
		if(l_name == "ar")
			text.text = TextLibrary.ar34;
	}
}
