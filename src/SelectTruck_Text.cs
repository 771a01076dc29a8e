/*
 * Sets this object's Text once in Awake to the TextLibrary entry numbered 3 for the language saved
 * under "LanguageName". An unmatched code leaves the text unchanged.
 */
using UnityEngine;
using UnityEngine.UI;

public class SelectTruck_Text : MonoBehaviour {
    Text text;
    void Awake () {
		string l_name = PlayerPrefs.GetString("LanguageName");
		
		text = gameObject.GetComponent<Text>();
		if(l_name == "en")
			text.text = TextLibrary.en3;
		if(l_name == "sp")
			text.text = TextLibrary.sp3;
		if(l_name == "de")
			text.text = TextLibrary.de3;
		if(l_name == "fr")
			text.text = TextLibrary.fr3;
		if(l_name == "pt")
			text.text = TextLibrary.pt3;
		if(l_name == "it")
			text.text = TextLibrary.it3;
		if(l_name == "zh")
			text.text = TextLibrary.zh3;
		if(l_name == "ja")
			text.text = TextLibrary.ja3;
		if(l_name == "ko")
			text.text = TextLibrary.ko3;
		// The Russian and Ukrainian branches also set the font size to 44. Every other branch
		// keeps the size already set on the component.
		if(l_name == "ru"){
			text.text = TextLibrary.ru3;
			text.fontSize = 44;
		}
		if(l_name == "uk"){
			text.text = TextLibrary.uk3;
			text.fontSize = 44;
		}
		if(l_name == "ar")
			text.text = TextLibrary.ar3;
	}
}
