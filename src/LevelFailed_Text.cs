/*
 * Sets this object's Text once, in Awake, to TextLibrary entry 26 for the saved language code; the
 * label is not refreshed if the language changes later.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelFailed_Text : MonoBehaviour
{
    private string en = "LEVEL FAILED";
    private string sp = "";
    private string de = "";
    private string fr = "";
    private string pt = "";
    private string it = "";
    private string zh = "关卡失败";
    private string ja = "";
    private string ko = "";
    private string ru = "УРОВЕНЬ ПРОИГРАН";
    private string uk = "РІВЕНЬ ПРОГРАНИЙ";
    private string ar = "";

    private Text text;

    /// <summary>
    /// Runs before Start, so the label is already localised by the first frame it is drawn.
    /// </summary>
    private void Awake()
    {
        // The empty default and unrecognised codes match no branch, leaving the label's prior
        // text.
        string Language = PlayerPrefs.GetString("LanguageName", "");
        // Requires a Text component on the same GameObject.
        text = this.gameObject.GetComponent<Text>();

        if (Language == "en") { text.text = TextLibrary.en26; }
        if (Language == "sp") { text.text = TextLibrary.sp26; }
        if (Language == "de") { text.text = TextLibrary.de26; }
        if (Language == "fr") { text.text = TextLibrary.fr26; }
        if (Language == "pt") { text.text = TextLibrary.pt26; }
        if (Language == "it") { text.text = TextLibrary.it26; }
        if (Language == "zh") { text.text = TextLibrary.zh26; }
        if (Language == "ja") { text.text = TextLibrary.ja26; }
        if (Language == "ko") { text.text = TextLibrary.ko26; }
        if (Language == "ru") { text.text = TextLibrary.ru26; }
        if (Language == "uk") { text.text = TextLibrary.uk26; }
        if (Language == "ar") { text.text = TextLibrary.ar26; }
    }
}
