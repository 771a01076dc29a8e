/*
 * Every frame, looks up the stored language code and copies TextLibrary's entry 47 for that
 * language into the Text component on the same object.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameStore_Text : MonoBehaviour
{
    private Text text;
    private void Update()
    {
        string Language = PlayerPrefs.GetString("LanguageName", "");
        // Requires a Text component on the same GameObject; GetComponent returns null otherwise,
        // and a matching branch would then throw.
        text = this.gameObject.GetComponent<Text>();

        // The codes are distinct, so at most one branch writes per frame.
        if (Language == "en") { text.text = TextLibrary.en47; }
        if (Language == "sp") { text.text = TextLibrary.sp47; }
        if (Language == "de") { text.text = TextLibrary.de47; }
        if (Language == "fr") { text.text = TextLibrary.fr47; }
        if (Language == "pt") { text.text = TextLibrary.pt47; }
        if (Language == "it") { text.text = TextLibrary.it47; }
        if (Language == "zh") { text.text = TextLibrary.zh47; }
        if (Language == "ja") { text.text = TextLibrary.ja47; }
        if (Language == "ko") { text.text = TextLibrary.ko47; }
        if (Language == "ru") { text.text = TextLibrary.ru47; }
        if (Language == "uk") { text.text = TextLibrary.uk47; }
        if (Language == "ar") { text.text = TextLibrary.ar47; }
    }
}
