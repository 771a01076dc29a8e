/*
 * In Awake, looks up the saved language and sets this GameObject's Text to that language's
 * TextLibrary entry 44, once.
 */
using UnityEngine;
using UnityEngine.UI;

public class RemoveAllAds_Text : MonoBehaviour
{
    private Text text;
    private void Awake()
    {
        // If the key is missing, the empty default matches no code and the label keeps its
        // previous text.
        string Language = PlayerPrefs.GetString("LanguageName", "");
        // A Text component must be present on the same GameObject.
        text = this.gameObject.GetComponent<Text>();

        if (Language == "en") { text.text = TextLibrary.en44; }
        if (Language == "sp") { text.text = TextLibrary.sp44; }
        if (Language == "de") { text.text = TextLibrary.de44; }
        if (Language == "fr") { text.text = TextLibrary.fr44; }
        if (Language == "pt") { text.text = TextLibrary.pt44; }
        if (Language == "it") { text.text = TextLibrary.it44; }
        if (Language == "zh") { text.text = TextLibrary.zh44; }
        if (Language == "ja") { text.text = TextLibrary.ja44; }
        if (Language == "ko") { text.text = TextLibrary.ko44; }
        if (Language == "ru") { text.text = TextLibrary.ru44; }
        if (Language == "uk") { text.text = TextLibrary.uk44; }
        if (Language == "ar") { text.text = TextLibrary.ar44; }
    }
}
