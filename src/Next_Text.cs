/*
 * In Awake, fills this object's Text with TextLibrary entry 25 in the saved language, a single
 * time.
 */
using UnityEngine;
using UnityEngine.UI;

public class Next_Text : MonoBehaviour
{
    private Text text;

    private void Awake()
    {
        // The value is read only here, so a language change after Awake does not reach this label.
        string Language = PlayerPrefs.GetString("LanguageName", "");
        text = this.gameObject.GetComponent<Text>();

        // Empty or unlisted codes match none of these checks and keep the existing text.
        if (Language == "en") { text.text = TextLibrary.en25; }
        if (Language == "sp") { text.text = TextLibrary.sp25; }
        if (Language == "de") { text.text = TextLibrary.de25; }
        if (Language == "fr") { text.text = TextLibrary.fr25; }
        if (Language == "pt") { text.text = TextLibrary.pt25; }
        if (Language == "it") { text.text = TextLibrary.it25; }
        if (Language == "zh") { text.text = TextLibrary.zh25; }
        if (Language == "ja") { text.text = TextLibrary.ja25; }
        if (Language == "ko") { text.text = TextLibrary.ko25; }
        if (Language == "ru") { text.text = TextLibrary.ru25; }
        if (Language == "uk") { text.text = TextLibrary.uk25; }
        if (Language == "ar") { text.text = TextLibrary.ar25; }
    }
}
