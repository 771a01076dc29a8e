/*
 * Keeps the Text on this object set to TextLibrary entry 9 in the saved language, re-evaluated on
 * each frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class Options_Text : MonoBehaviour
{
    private Text text;
    private void Update()
    {
        // Fetched fresh every frame, so a newly saved language appears here on the next frame.
        string Language = PlayerPrefs.GetString("LanguageName", "");
        text = this.gameObject.GetComponent<Text>();

        // With an empty or unknown code none of these branches run and the text stays.
        if (Language == "en") { text.text = TextLibrary.en9; }
        if (Language == "sp") { text.text = TextLibrary.sp9; }
        if (Language == "de") { text.text = TextLibrary.de9; }
        if (Language == "fr") { text.text = TextLibrary.fr9; }
        if (Language == "pt") { text.text = TextLibrary.pt9; }
        if (Language == "it") { text.text = TextLibrary.it9; }
        if (Language == "zh") { text.text = TextLibrary.zh9; }
        if (Language == "ja") { text.text = TextLibrary.ja9; }
        if (Language == "ko") { text.text = TextLibrary.ko9; }
        if (Language == "ru") { text.text = TextLibrary.ru9; }
        if (Language == "uk") { text.text = TextLibrary.uk9; }
        if (Language == "ar") { text.text = TextLibrary.ar9; }
    }
}
