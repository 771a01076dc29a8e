/*
 * Sets this GameObject's Text once, in Awake, to TextLibrary entry 70 for the language code saved
 * under "LanguageName".
 */
using UnityEngine;
using UnityEngine.UI;

public class OpeMapToSeeDestination_Text : MonoBehaviour
{
    private Text text;
    private void Awake()
    {
        // Read a single time, so the shown language is the one that was saved when this object
        // woke.
        string Language = PlayerPrefs.GetString("LanguageName", "");
        text = this.gameObject.GetComponent<Text>();

        // Unmatched codes, the empty default included, leave the label's text as it was.
        if (Language == "en") { text.text = TextLibrary.en70; }
        if (Language == "sp") { text.text = TextLibrary.sp70; }
        if (Language == "de") { text.text = TextLibrary.de70; }
        if (Language == "fr") { text.text = TextLibrary.fr70; }
        if (Language == "pt") { text.text = TextLibrary.pt70; }
        if (Language == "it") { text.text = TextLibrary.it70; }
        if (Language == "zh") { text.text = TextLibrary.zh70; }
        if (Language == "ja") { text.text = TextLibrary.ja70; }
        if (Language == "ko") { text.text = TextLibrary.ko70; }
        if (Language == "ru") { text.text = TextLibrary.ru70; }
        if (Language == "uk") { text.text = TextLibrary.uk70; }
        if (Language == "ar") { text.text = TextLibrary.ar70; }
    }
}
