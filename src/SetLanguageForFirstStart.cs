/*
 * Stores LanguageNum 1 (English) at start if it is missing or below 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class SetLanguageForFirstStart : MonoBehaviour {

void Start()
{
    //Setting Default Language
    if (PlayerPrefs.GetInt("LanguageNum") < 1)
    {
        PlayerPrefs.SetInt("LanguageNum", 1);

    }
}

}
