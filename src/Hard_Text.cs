/*
 * Sets this object's Text to TextLibrary entry 7 in the saved language once, in Awake, so a later
 * language change is not reflected until the object is created again.
 */
using UnityEngine;
using UnityEngine.UI;

public class Hard_Text : MonoBehaviour
{
    private Text text;
    private void Awake()
    {
        // An empty or unlisted code matches nothing below and leaves the label's existing text.
        string Language = PlayerPrefs.GetString("LanguageName", "");
        text = this.gameObject.GetComponent<Text>();

        if (Language == "en") { text.text = TextLibrary.en7; }
        if (Language == "sp") { text.text = TextLibrary.sp7; }
        if (Language == "de") { text.text = TextLibrary.de7; }
        if (Language == "fr") { text.text = TextLibrary.fr7; }
        if (Language == "pt") { text.text = TextLibrary.pt7; }
        if (Language == "it") { text.text = TextLibrary.it7; }
        if (Language == "zh") { text.text = TextLibrary.zh7; }
        if (Language == "ja") { text.text = TextLibrary.ja7; }
        if (Language == "ko") { text.text = TextLibrary.ko7; }
        if (Language == "ru") { text.text = TextLibrary.ru7; }
        if (Language == "uk") { text.text = TextLibrary.uk7; }
        if (Language == "ar") { text.text = TextLibrary.ar7; }
    }
}
