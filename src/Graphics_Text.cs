/*
 * Keeps this object's Text label showing TextLibrary entry 28 in the language named by the saved
 * "LanguageName" preference, re-checked on every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class Graphics_Text : MonoBehaviour
{
    private Text text;
    private void Update()
    {
        // Empty or unrecognised codes leave the text as it was, so the label keeps its previous
        // content.
        string Language = PlayerPrefs.GetString("LanguageName", "");
        text = this.gameObject.GetComponent<Text>();

        // Only one of the twelve codes can match, so the order of these checks does not matter.
        if (Language == "en") { text.text = TextLibrary.en28; }
        if (Language == "sp") { text.text = TextLibrary.sp28; }
        if (Language == "de") { text.text = TextLibrary.de28; }
        if (Language == "fr") { text.text = TextLibrary.fr28; }
        if (Language == "pt") { text.text = TextLibrary.pt28; }
        if (Language == "it") { text.text = TextLibrary.it28; }
        if (Language == "zh") { text.text = TextLibrary.zh28; }
        if (Language == "ja") { text.text = TextLibrary.ja28; }
        if (Language == "ko") { text.text = TextLibrary.ko28; }
        if (Language == "ru") { text.text = TextLibrary.ru28; }
        if (Language == "uk") { text.text = TextLibrary.uk28; }
        if (Language == "ar") { text.text = TextLibrary.ar28; }
    }
}
