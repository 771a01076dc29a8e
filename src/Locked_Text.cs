/*
 * In Start, writes TextLibrary entry 39 for the saved language into this object's Text once; later
 * language changes are not picked up.
 */
using UnityEngine;
using UnityEngine.UI;

public class Locked_Text : MonoBehaviour
{
    private Text text;
    private void Start()
    {
        // The empty default and any code not listed below match no branch, so the label keeps its
        // earlier text.
        string Language = PlayerPrefs.GetString("LanguageName", "");
        text = this.gameObject.GetComponent<Text>();

        // Each code is distinct, so at most one assignment happens.
        if (Language == "en") { text.text = TextLibrary.en39; }
        if (Language == "sp") { text.text = TextLibrary.sp39; }
        if (Language == "de") { text.text = TextLibrary.de39; }
        if (Language == "fr") { text.text = TextLibrary.fr39; }
        if (Language == "pt") { text.text = TextLibrary.pt39; }
        if (Language == "it") { text.text = TextLibrary.it39; }
        if (Language == "zh") { text.text = TextLibrary.zh39; }
        if (Language == "ja") { text.text = TextLibrary.ja39; }
        if (Language == "ko") { text.text = TextLibrary.ko39; }
        if (Language == "ru") { text.text = TextLibrary.ru39; }
        if (Language == "uk") { text.text = TextLibrary.uk39; }
        if (Language == "ar") { text.text = TextLibrary.ar39; }
    }
}
