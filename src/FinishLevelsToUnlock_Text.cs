/*
 * Builds a sentence each frame telling the player how many levels to finish before the selected
 * car unlocks. The number comes from CarLockUnlocker for the car stored under CarNum. The words
 * come from two per-language strings in this class, one placed before the number and one after it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class FinishLevelsToUnlock_Text : MonoBehaviour {


    Text text;
    /// <summary>
    /// This keeps its last value between frames and is 0 before any match.
    /// </summary>
    int LevelToUnlock;
    string fulltext;


    /// <summary>
    /// Text placed before the number. The fields ending in 2 hold the text placed after it.
    /// </summary>
    string en = "Finish";
    string sp = "";
    string de = "";
    string fr = "";
    string pt = "";
    string it = "";
    string zh = "在以前的汽车上完成";
    string ja = "";
    string ko = "";
    string ru = "Пройдите";
    string uk = "Завершіть";
    string ar = "";
    string en2 = "level on the previous car to unlock";
    string sp2 = "";
    string de2 = "";
    string fr2 = "";
    string pt2 = "";
    string it2 = "";
    string zh2 = "关可以解锁";
    string ja2 = "";
    string ko2 = "";
    string ru2 = "уровень на предыдущей машине, чтобы разблокировать";
    string uk2 = "рівень на попередній машині, щоб розблокувати";
    string ar2 = "";


    void Update()
    {
        //Get Level to Unlock on Current Car
        if (PlayerPrefs.GetInt("CarNum") == 2) { LevelToUnlock = CarLockUnlocker.StarsToUnlockCar2; }
        // With the car 2 test above, cars 2 to 7 each read their own threshold. Any other CarNum
        // assigns nothing, so the number from an earlier frame, or 0, is shown.
        if (PlayerPrefs.GetInt("CarNum") == 3) { LevelToUnlock = CarLockUnlocker.StarsToUnlockCar3; }
        if (PlayerPrefs.GetInt("CarNum") == 4) { LevelToUnlock = CarLockUnlocker.StarsToUnlockCar4; }
        if (PlayerPrefs.GetInt("CarNum") == 5) { LevelToUnlock = CarLockUnlocker.StarsToUnlockCar5; }
        if (PlayerPrefs.GetInt("CarNum") == 6) { LevelToUnlock = CarLockUnlocker.StarsToUnlockCar6; }
        if (PlayerPrefs.GetInt("CarNum") == 7) { LevelToUnlock = CarLockUnlocker.StarsToUnlockCar7; }



        // Read each frame, so both a car change and a language change show on the next frame.
        string LanguageName = PlayerPrefs.GetString("LanguageName");

        text = gameObject.GetComponent<Text>();


        // Joins prefix, number and suffix with single spaces. For example, code "en" with a
        // threshold of 10 gives "Finish 10 level on the previous car to unlock".
        if (LanguageName == "en") { fulltext = en + " " + LevelToUnlock.ToString() + " " + en2;  text.text = fulltext; }
        if (LanguageName == "sp") { fulltext = sp + " " + LevelToUnlock.ToString() + " " + sp2;  text.text = fulltext; }
        if (LanguageName == "de") { fulltext = de + " " + LevelToUnlock.ToString() + " " + de2;  text.text = fulltext; }
        if (LanguageName == "fr") { fulltext = fr + " " + LevelToUnlock.ToString() + " " + fr2;  text.text = fulltext; }
        if (LanguageName == "pt") { fulltext = pt + " " + LevelToUnlock.ToString() + " " + pt2;  text.text = fulltext; }
        if (LanguageName == "it") { fulltext = it + " " + LevelToUnlock.ToString() + " " + it2;  text.text = fulltext; }
        if (LanguageName == "zh") { fulltext = zh + " " + LevelToUnlock.ToString() + " " + zh2;  text.text = fulltext; }
        if (LanguageName == "ja") { fulltext = ja + " " + LevelToUnlock.ToString() + " " + ja2;  text.text = fulltext; }
        if (LanguageName == "ko") { fulltext = ko + " " + LevelToUnlock.ToString() + " " + ko2;  text.text = fulltext; }
        if (LanguageName == "ru") { fulltext = ru + " " + LevelToUnlock.ToString() + " " + ru2;  text.text = fulltext; }
        if (LanguageName == "uk") { fulltext = uk + " " + LevelToUnlock.ToString() + " " + uk2;  text.text = fulltext; }
        if (LanguageName == "ar") { fulltext = ar + " " + LevelToUnlock.ToString() + " " + ar2;  text.text = fulltext; }

    }


}
