/*
 * Every frame, reads the saved language code and writes that language's entry 35 from TextLibrary
 * into the Text component on this object, so a language switch shows on the next frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class FrameRateLimit_Text : MonoBehaviour
{
    private Text text;
    private void Update()
    {
        // The empty default, or any code not listed below, matches no branch and the label keeps
        // its current text.
        string Language = PlayerPrefs.GetString("LanguageName", "");
        text = this.gameObject.GetComponent<Text>();

        if (Language == "en") { text.text = TextLibrary.en35; }
        if (Language == "sp") { text.text = TextLibrary.sp35; }
        if (Language == "de") { text.text = TextLibrary.de35; }
        if (Language == "fr") { text.text = TextLibrary.fr35; }
        if (Language == "pt") { text.text = TextLibrary.pt35; }
        if (Language == "it") { text.text = TextLibrary.it35; }
        if (Language == "zh") { text.text = TextLibrary.zh35; }
        if (Language == "ja") { text.text = TextLibrary.ja35; }
        if (Language == "ko") { text.text = TextLibrary.ko35; }
        if (Language == "ru") { text.text = TextLibrary.ru35; }
        if (Language == "uk") { text.text = TextLibrary.uk35; }
        if (Language == "ar") { text.text = TextLibrary.ar35; }
    }
}
