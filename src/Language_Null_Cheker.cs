/*
 * Each frame, while LanguageNum is missing or below 1, opens the language menu and logs a message.
 */
using UnityEngine.SceneManagement;
using UnityEngine;
using UnityEngine.UI;

public class Language_Null_Cheker : MonoBehaviour {

    public string LevelName;

    void Update() {

       //Language Null Cheker
       if(PlayerPrefs.GetInt("LanguageNum") < 1)
       {
       LevelManager_LoadLevelFromFunction._5_LoadLanguageMenu();

       Debug.Log("NoSetLanguage");
       }

	}
}
