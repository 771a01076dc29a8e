/*
 * On every frame, sets this object's Text to TextLibrary entry 29 in the language stored under
 * "LanguageName".
 */
using UnityEngine;
using UnityEngine.UI;

public class Music_Text : MonoBehaviour
{
    private Text text;
    private void Update()
    {
        // Re-read each frame, so switching language updates this label on the next frame without
        // reloading.
        string Language = PlayerPrefs.GetString("LanguageName", "");
        text = this.gameObject.GetComponent<Text>();

        // No branch matches an empty or unlisted code, and the text then stays as it was.
        if (Language == "en") { text.text = TextLibrary.en29; }
        if (Language == "sp") { text.text = TextLibrary.sp29; }
        if (Language == "de") { text.text = TextLibrary.de29; }
        if (Language == "fr") { text.text = TextLibrary.fr29; }
        if (Language == "pt") { text.text = TextLibrary.pt29; }
        if (Language == "it") { text.text = TextLibrary.it29; }
        if (Language == "zh") { text.text = TextLibrary.zh29; }
        if (Language == "ja") { text.text = TextLibrary.ja29; }
        if (Language == "ko") { text.text = TextLibrary.ko29; }
        if (Language == "ru") { text.text = TextLibrary.ru29; }
        if (Language == "uk") { text.text = TextLibrary.uk29; }
        if (Language == "ar") { text.text = TextLibrary.ar29; }
    }
}
