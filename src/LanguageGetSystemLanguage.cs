/*
 * On Awake, maps the device's system language to a LanguageNum preference. Every branch writes a
 * value, so any stored choice is overwritten each time this object loads.
 */
using UnityEngine;

public class LanguageGetSystemLanguage : MonoBehaviour {


	public string lang;
	

	
	// Use this for initialization
	void Awake () 
	{
		
		
		// The SystemLanguage enum name is compared as a string, so ChineseSimplified and
		// ChineseTraditional need their own branches; all three Chinese names map to 7.
		lang = Application.systemLanguage.ToString ();

		if (lang == "English")
		{
			PlayerPrefs.SetInt("LanguageNum",1);	
		}
		
		else if (lang == "Chinese")
		{
			PlayerPrefs.SetInt("LanguageNum",7);	
		}
		
		else if (lang == "ChineseSimplified")
		{
			PlayerPrefs.SetInt("LanguageNum",7);	
		}
		
		else if (lang == "ChineseTraditional")
		{
			PlayerPrefs.SetInt("LanguageNum",7);	
		}
		
		else if (lang == "German")
		{
			PlayerPrefs.SetInt("LanguageNum",3);	
		}
		
		else if (lang == "French")
		{
			PlayerPrefs.SetInt("LanguageNum",4);	
		}
		
		else if (lang == "Italian")
		{
			PlayerPrefs.SetInt("LanguageNum",6);	
		}
		
		else if (lang == "Spanish")
		{
			PlayerPrefs.SetInt("LanguageNum",2);	
		}

		else if (lang == "Russian")
		{
			PlayerPrefs.SetInt("LanguageNum",10);	
		}

		else if (lang == "Ukrainian")
		{
			PlayerPrefs.SetInt("LanguageNum",11);	
		}

		else if (lang == "Turkish")
		{
			PlayerPrefs.SetInt("LanguageNum",12);	
		}

		
		else if (lang == "Unknown")
		{
			PlayerPrefs.SetInt("LanguageNum",1);	
		}
		
		else
		{
			// Every language without its own branch falls back to 1, the same number that English
			// and Unknown get.
			PlayerPrefs.SetInt("LanguageNum",1);	
		}
		
	}
}
