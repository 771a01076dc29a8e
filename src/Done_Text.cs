/*
 * Every frame, sets this object's Text to entry 24 of TextLibrary for the saved language code, so
 * the label tracks language changes while it is shown.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class Done_Text : MonoBehaviour
{

    Text text;

    void Update()
    {
        // Read fresh each frame. A code matching none of the branches leaves the text unchanged.
        string LanguageName = PlayerPrefs.GetString("LanguageName");
        text = gameObject.GetComponent<Text>();

        // Only one branch can fire, because each test compares against a different code.
        if (LanguageName == "en") { text.text = TextLibrary.en24; }
        if (LanguageName == "sp") { text.text = TextLibrary.sp24; }
        if (LanguageName == "de") { text.text = TextLibrary.de24; }
        if (LanguageName == "fr") { text.text = TextLibrary.fr24; }
        if (LanguageName == "pt") { text.text = TextLibrary.pt24; }
        if (LanguageName == "it") { text.text = TextLibrary.it24; }
        if (LanguageName == "zh") { text.text = TextLibrary.zh24; }
        if (LanguageName == "ja") { text.text = TextLibrary.ja24; }
        if (LanguageName == "ko") { text.text = TextLibrary.ko24; }
        if (LanguageName == "ru") { text.text = TextLibrary.ru24; }
        if (LanguageName == "uk") { text.text = TextLibrary.uk24; }
        if (LanguageName == "ar") { text.text = TextLibrary.ar24; }

    }
}
