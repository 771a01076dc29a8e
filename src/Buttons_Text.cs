/*
 * Sets this object's Text each frame to entry 17 of TextLibrary in the saved language, so the
 * label follows language changes without reloading.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Buttons_Text : MonoBehaviour
{
    Text text;


    void Update()
    {
        // An empty or unrecognised code matches none of the tests below and leaves the previous
        // text in place.
        string LanguageName = PlayerPrefs.GetString("LanguageName");
        text = gameObject.GetComponent<Text>();

        // The codes are unique, so a known code causes exactly one assignment.
        if (LanguageName == "en") { text.text = TextLibrary.en17; }
        if (LanguageName == "sp") { text.text = TextLibrary.sp17; }
        if (LanguageName == "de") { text.text = TextLibrary.de17; }
        if (LanguageName == "fr") { text.text = TextLibrary.fr17; }
        if (LanguageName == "pt") { text.text = TextLibrary.pt17; }
        if (LanguageName == "it") { text.text = TextLibrary.it17; }
        if (LanguageName == "zh") { text.text = TextLibrary.zh17; }
        if (LanguageName == "ja") { text.text = TextLibrary.ja17; }
        if (LanguageName == "ko") { text.text = TextLibrary.ko17; }
        if (LanguageName == "ru") { text.text = TextLibrary.ru17; }
        if (LanguageName == "uk") { text.text = TextLibrary.uk17; }
        if (LanguageName == "ar") { text.text = TextLibrary.ar17; }

    }
}
