/*
 * Sets this object's Text once in Awake to entry 19 of TextLibrary for the saved language code. It
 * does not pick up later language changes until the object is created again.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class AllCargoLost_Text : MonoBehaviour
{
    Text text;


    void Awake()
    {
        // A missing key reads as an empty string. That matches no code below, so the text set in
        // the editor stays.
        string LanguageName = PlayerPrefs.GetString("LanguageName");
        text = gameObject.GetComponent<Text>();

        // The codes are distinct, so at most one of these assignments runs.
        if (LanguageName == "en") { text.text = TextLibrary.en19; }
        if (LanguageName == "sp") { text.text = TextLibrary.sp19; }
        if (LanguageName == "de") { text.text = TextLibrary.de19; }
        if (LanguageName == "fr") { text.text = TextLibrary.fr19; }
        if (LanguageName == "pt") { text.text = TextLibrary.pt19; }
        if (LanguageName == "it") { text.text = TextLibrary.it19; }
        if (LanguageName == "zh") { text.text = TextLibrary.zh19; }
        if (LanguageName == "ja") { text.text = TextLibrary.ja19; }
        if (LanguageName == "ko") { text.text = TextLibrary.ko19; }
        if (LanguageName == "ru") { text.text = TextLibrary.ru19; }
        if (LanguageName == "uk") { text.text = TextLibrary.uk19; }
        if (LanguageName == "ar") { text.text = TextLibrary.ar19; }



    }
}
