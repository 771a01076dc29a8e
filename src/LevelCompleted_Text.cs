/*
 * Once, in Awake, sets this object's Text to TextLibrary entry 18 for the saved language; the
 * label is not refreshed afterwards.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelCompleted_Text : MonoBehaviour
{
    private Text text;

    /// <summary>
    /// Awake runs once, when the object is first activated, so the language saved at that moment is
    /// the one shown.
    /// </summary>
    private void Awake()
    {
        // Unlisted or empty codes leave the text as it was.
        string Language = PlayerPrefs.GetString("LanguageName", "");
        text = this.gameObject.GetComponent<Text>();

        if (Language == "en") { text.text = TextLibrary.en18; }
        if (Language == "sp") { text.text = TextLibrary.sp18; }
        if (Language == "de") { text.text = TextLibrary.de18; }
        if (Language == "fr") { text.text = TextLibrary.fr18; }
        if (Language == "pt") { text.text = TextLibrary.pt18; }
        if (Language == "it") { text.text = TextLibrary.it18; }
        if (Language == "zh") { text.text = TextLibrary.zh18; }
        if (Language == "ja") { text.text = TextLibrary.ja18; }
        if (Language == "ko") { text.text = TextLibrary.ko18; }
        if (Language == "ru") { text.text = TextLibrary.ru18; }
        if (Language == "uk") { text.text = TextLibrary.uk18; }
        if (Language == "ar") { text.text = TextLibrary.ar18; }
    }
}
