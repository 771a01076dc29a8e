/*
 * Each frame, builds this label from two parts: a star count chosen by the "CarNum" preference and
 * the language's TextLibrary entry 71. It joins them as the count, two spaces, then that text.
 */
using UnityEngine;
using UnityEngine.UI;

public class StarsNeedToUnlock_Text : MonoBehaviour {
	
	Text text;
	string part;
	/// <summary>
	/// This field is kept across frames. When CarNum is outside 2–7, no branch runs and the
	/// previous count stays; before any match it is 0.
	/// </summary>
	int LevelToUnlock;
	
	void Update () {
		string l_name = PlayerPrefs.GetString("LanguageName");
		
		text = gameObject.GetComponent<Text>();
		
		if(PlayerPrefs.GetInt ("CarNum") == 2){
			LevelToUnlock = CarLockUnlocker.StarsToUnlockCar2;
		} else if (PlayerPrefs.GetInt ("CarNum") == 3){
			LevelToUnlock = CarLockUnlocker.StarsToUnlockCar3;
		} else if(PlayerPrefs.GetInt ("CarNum") == 4){
			LevelToUnlock = CarLockUnlocker.StarsToUnlockCar4;
		} else if(PlayerPrefs.GetInt ("CarNum") == 5){
			LevelToUnlock = CarLockUnlocker.StarsToUnlockCar5;
		} else if(PlayerPrefs.GetInt ("CarNum") == 6){
			LevelToUnlock = CarLockUnlocker.StarsToUnlockCar6;
		}else if(PlayerPrefs.GetInt ("CarNum") == 7){
			LevelToUnlock = CarLockUnlocker.StarsToUnlockCar7;
		}
		
		if(l_name == "en")
			part = TextLibrary.en71;
		if(l_name == "sp")
			part = TextLibrary.sp71;
		if(l_name == "de")
			part = TextLibrary.de71;
		if(l_name == "fr")
			part = TextLibrary.fr71;
		if(l_name == "pt")
			part = TextLibrary.pt71;
		if(l_name == "it")
			part = TextLibrary.it71;
		if(l_name == "zh")
			part = TextLibrary.zh71;
		if(l_name == "ja")
			part = TextLibrary.ja71;
		if(l_name == "ko")
			part = TextLibrary.ko71;
		if(l_name == "ru")
			part = TextLibrary.ru71;
		if(l_name == "uk")
			part = TextLibrary.uk71;
		if(l_name == "ar")
			part = TextLibrary.ar71;
		
		// If CarNum is 4 and StarsToUnlockCar4 is 15, this shows "15  " followed by the entry. If
		// no language matched yet, part is null and only "15  " remains.
		text.text = LevelToUnlock.ToString ()+"  "+part;
	}
}
