/*
 * Every frame, resolves the saved language code to TextLibrary's entry 68 for that language and
 * assigns it to the Text on this GameObject.
 */
using UnityEngine;
using UnityEngine.UI;

public class LeaderBoards_Text : MonoBehaviour
{
    private Text text;
    private void Update()
    {
        // Defaults to an empty string when the key is absent; that matches none of the codes, so
        // the label keeps its text.
        string Language = PlayerPrefs.GetString("LanguageName", "");
        text = this.gameObject.GetComponent<Text>();

        if (Language == "en") { text.text = TextLibrary.en68; }
        if (Language == "sp") { text.text = TextLibrary.sp68; }
        if (Language == "de") { text.text = TextLibrary.de68; }
        if (Language == "fr") { text.text = TextLibrary.fr68; }
        if (Language == "pt") { text.text = TextLibrary.pt68; }
        if (Language == "it") { text.text = TextLibrary.it68; }
        if (Language == "zh") { text.text = TextLibrary.zh68; }
        if (Language == "ja") { text.text = TextLibrary.ja68; }
        if (Language == "ko") { text.text = TextLibrary.ko68; }
        if (Language == "ru") { text.text = TextLibrary.ru68; }
        if (Language == "uk") { text.text = TextLibrary.uk68; }
        if (Language == "ar") { text.text = TextLibrary.ar68; }
    }
}
