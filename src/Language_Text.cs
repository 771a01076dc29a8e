/*
 * Shows TextLibrary entry 10 in the currently saved language on this object's Text label,
 * refreshing it every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class Language_Text : MonoBehaviour
{
    private Text text;
    private void Update()
    {
        string Language = PlayerPrefs.GetString("LanguageName", "");
        // GetComponent runs on each Update and returns null if no Text is attached, in which case
        // a matching branch throws.
        text = this.gameObject.GetComponent<Text>();

        // With an empty or unknown code no branch runs and the previous text stays.
        if (Language == "en") { text.text = TextLibrary.en10; }
        if (Language == "sp") { text.text = TextLibrary.sp10; }
        if (Language == "de") { text.text = TextLibrary.de10; }
        if (Language == "fr") { text.text = TextLibrary.fr10; }
        if (Language == "pt") { text.text = TextLibrary.pt10; }
        if (Language == "it") { text.text = TextLibrary.it10; }
        if (Language == "zh") { text.text = TextLibrary.zh10; }
        if (Language == "ja") { text.text = TextLibrary.ja10; }
        if (Language == "ko") { text.text = TextLibrary.ko10; }
        if (Language == "ru") { text.text = TextLibrary.ru10; }
        if (Language == "uk") { text.text = TextLibrary.uk10; }
        if (Language == "ar") { text.text = TextLibrary.ar10; }
    }
}
