/*
 * Keeps this object's Text showing TextLibrary entry 13 in the language saved under
 * "LanguageName", across twelve codes.
 */
using UnityEngine;
using UnityEngine.UI;

public class SteeringWheel_Text : MonoBehaviour {
		
	Text text;
	
	/// <summary>
	/// Runs every frame and reads the preference and the Text again, so a new language appears on
	/// the next frame. An unmatched code leaves the last text shown.
	/// </summary>
	void Update(){
		string l_name = PlayerPrefs.GetString("LanguageName");
		
		text = gameObject.GetComponent<Text>();
		if(l_name == "en")
			text.text = TextLibrary.en13;
		if(l_name == "sp")
			text.text = TextLibrary.sp13;
		if(l_name == "de")
			text.text = TextLibrary.de13;
		if(l_name == "fr")
			text.text = TextLibrary.fr13;
		if(l_name == "pt")
			text.text = TextLibrary.pt13;
		if(l_name == "it")
			text.text = TextLibrary.it13;
		if(l_name == "zh")
			text.text = TextLibrary.zh13;
		if(l_name == "ja")
			text.text = TextLibrary.ja13;
		if(l_name == "ko")
			text.text = TextLibrary.ko13;
		if(l_name == "ru")
			text.text = TextLibrary.ru13;
		if(l_name == "uk")
			text.text = TextLibrary.uk13;
		if(l_name == "ar")
			text.text = TextLibrary.ar13;
	}
}
