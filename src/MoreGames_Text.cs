/*
 * Localises this object's Text once, in Start, to TextLibrary entry 40 for the language code saved
 * under "LanguageName".
 */
using UnityEngine;
using UnityEngine.UI;

public class MoreGames_Text : MonoBehaviour
{
    private Text text;
    /// <summary>
    /// Start runs once, before the object's first Update, so the text stays fixed until the object
    /// is recreated.
    /// </summary>
    private void Start()
    {
        string Language = PlayerPrefs.GetString("LanguageName", "");
        // Needs a Text on the same GameObject; an empty or unknown code leaves it unchanged.
        text = this.gameObject.GetComponent<Text>();

        if (Language == "en") { text.text = TextLibrary.en40; }
        if (Language == "sp") { text.text = TextLibrary.sp40; }
        if (Language == "de") { text.text = TextLibrary.de40; }
        if (Language == "fr") { text.text = TextLibrary.fr40; }
        if (Language == "pt") { text.text = TextLibrary.pt40; }
        if (Language == "it") { text.text = TextLibrary.it40; }
        if (Language == "zh") { text.text = TextLibrary.zh40; }
        if (Language == "ja") { text.text = TextLibrary.ja40; }
        if (Language == "ko") { text.text = TextLibrary.ko40; }
        if (Language == "ru") { text.text = TextLibrary.ru40; }
        if (Language == "uk") { text.text = TextLibrary.uk40; }
        if (Language == "ar") { text.text = TextLibrary.ar40; }
    }
}
