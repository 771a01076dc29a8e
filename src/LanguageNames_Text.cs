/*
 * Each frame, copies TextLibrary entry 12 for the language stored under "LanguageName" into the
 * Text on this GameObject.
 */
using UnityEngine;
using UnityEngine.UI;
public class LanguageNames_Text : MonoBehaviour
{
    private Text text;
    private void Update()
    {
        // Read every frame rather than cached, so the label follows a language change on the next
        // frame.
        string Language = PlayerPrefs.GetString("LanguageName", "");
        text = this.gameObject.GetComponent<Text>();

        // Codes outside these twelve, including the empty default, leave the text unchanged.
        if (Language == "en") { text.text = TextLibrary.en12; }
        if (Language == "sp") { text.text = TextLibrary.sp12; }
        if (Language == "de") { text.text = TextLibrary.de12; }
        if (Language == "fr") { text.text = TextLibrary.fr12; }
        if (Language == "pt") { text.text = TextLibrary.pt12; }
        if (Language == "it") { text.text = TextLibrary.it12; }
        if (Language == "zh") { text.text = TextLibrary.zh12; }
        if (Language == "ja") { text.text = TextLibrary.ja12; }
        if (Language == "ko") { text.text = TextLibrary.ko12; }
        if (Language == "ru") { text.text = TextLibrary.ru12; }
        if (Language == "uk") { text.text = TextLibrary.uk12; }
        if (Language == "ar") { text.text = TextLibrary.ar12; }
    }
}
