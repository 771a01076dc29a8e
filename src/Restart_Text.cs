/*
 * Once, in Awake, writes TextLibrary entry 22 in the language saved under "LanguageName" into this
 * object's Text.
 */
using UnityEngine;
using UnityEngine.UI;

public class Restart_Text : MonoBehaviour
{
    private Text text;
    private void Awake()
    {
        // Read only at Awake, so the shown language is fixed for this object's lifetime.
        string Language = PlayerPrefs.GetString("LanguageName", "");
        text = this.gameObject.GetComponent<Text>();

        // At most one code matches; an empty or unknown one leaves the label unchanged.
        if (Language == "en") { text.text = TextLibrary.en22; }
        if (Language == "sp") { text.text = TextLibrary.sp22; }
        if (Language == "de") { text.text = TextLibrary.de22; }
        if (Language == "fr") { text.text = TextLibrary.fr22; }
        if (Language == "pt") { text.text = TextLibrary.pt22; }
        if (Language == "it") { text.text = TextLibrary.it22; }
        if (Language == "zh") { text.text = TextLibrary.zh22; }
        if (Language == "ja") { text.text = TextLibrary.ja22; }
        if (Language == "ko") { text.text = TextLibrary.ko22; }
        if (Language == "ru") { text.text = TextLibrary.ru22; }
        if (Language == "uk") { text.text = TextLibrary.uk22; }
        if (Language == "ar") { text.text = TextLibrary.ar22; }
    }
}
