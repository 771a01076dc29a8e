/*
 * Assigns TextLibrary entry 1 for the saved language to this object's Text a single time, in
 * Awake.
 */
using UnityEngine;
using UnityEngine.UI;



public class Play_Text : MonoBehaviour
{
    private Text text;

    private void Awake()
    {
        // Not re-read later, so changing language afterwards leaves this label as it was until the
        // object is created again.
        string Language = PlayerPrefs.GetString("LanguageName", "");
        text = this.gameObject.GetComponent<Text>();

        // Empty or unlisted codes fall through every check.
        if (Language == "en") { text.text = TextLibrary.en1; }
        if (Language == "sp") { text.text = TextLibrary.sp1; }
        if (Language == "de") { text.text = TextLibrary.de1; }
        if (Language == "fr") { text.text = TextLibrary.fr1; }
        if (Language == "pt") { text.text = TextLibrary.pt1; }
        if (Language == "it") { text.text = TextLibrary.it1; }
        if (Language == "zh") { text.text = TextLibrary.zh1; }
        if (Language == "ja") { text.text = TextLibrary.ja1; }
        if (Language == "ko") { text.text = TextLibrary.ko1; }
        if (Language == "ru") { text.text = TextLibrary.ru1; }
        if (Language == "uk") { text.text = TextLibrary.uk1; }
        if (Language == "ar") { text.text = TextLibrary.ar1; }
    }
}
