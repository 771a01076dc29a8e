/*
 * Localises this object's Text to TextLibrary entry 59 for the saved language code, once, when
 * Awake runs.
 */
using UnityEngine;
using UnityEngine.UI;

public class Restore_Text : MonoBehaviour
{
    private Text text;
    private void Awake()
    {
        // Any code not among the twelve below, including the empty default, changes nothing.
        string Language = PlayerPrefs.GetString("LanguageName", "");
        // GetComponent returns null if this GameObject has no Text, and a matching branch would
        // then throw.
        text = this.gameObject.GetComponent<Text>();

        if (Language == "en") { text.text = TextLibrary.en59; }
        if (Language == "sp") { text.text = TextLibrary.sp59; }
        if (Language == "de") { text.text = TextLibrary.de59; }
        if (Language == "fr") { text.text = TextLibrary.fr59; }
        if (Language == "pt") { text.text = TextLibrary.pt59; }
        if (Language == "it") { text.text = TextLibrary.it59; }
        if (Language == "zh") { text.text = TextLibrary.zh59; }
        if (Language == "ja") { text.text = TextLibrary.ja59; }
        if (Language == "ko") { text.text = TextLibrary.ko59; }
        if (Language == "ru") { text.text = TextLibrary.ru59; }
        if (Language == "uk") { text.text = TextLibrary.uk59; }
        if (Language == "ar") { text.text = TextLibrary.ar59; }
    }
}
