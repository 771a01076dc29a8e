/*
 * Every frame, replaces this object's Text with entry 16 of TextLibrary for the language code
 * saved in PlayerPrefs, so a language switch shows on the next frame.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class AutoRevers_Text : MonoBehaviour
{
    Text text;

    void Update()
    {
        // This is read each frame rather than cached. An unknown or missing code leaves the
        // current text as it is.
        string LanguageName = PlayerPrefs.GetString("LanguageName");
        text = gameObject.GetComponent<Text>();

        // The codes differ, so only the branch whose code matches assigns.
        if (LanguageName == "en") { text.text = TextLibrary.en16; }
        if (LanguageName == "sp") { text.text = TextLibrary.sp16; }
        if (LanguageName == "de") { text.text = TextLibrary.de16; }
        if (LanguageName == "fr") { text.text = TextLibrary.fr16; }
        if (LanguageName == "pt") { text.text = TextLibrary.pt16; }
        if (LanguageName == "it") { text.text = TextLibrary.it16; }
        if (LanguageName == "zh") { text.text = TextLibrary.zh16; }
        if (LanguageName == "ja") { text.text = TextLibrary.ja16; }
        if (LanguageName == "ko") { text.text = TextLibrary.ko16; }
        if (LanguageName == "ru") { text.text = TextLibrary.ru16; }
        if (LanguageName == "uk") { text.text = TextLibrary.uk16; }
        if (LanguageName == "ar") { text.text = TextLibrary.ar16; }


    }
}
