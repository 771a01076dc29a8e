/*
 * Every frame, assigns TextLibrary entry 41 for the saved language to the Text component on this
 * GameObject.
 */
using UnityEngine;
using UnityEngine.UI;

public class NewCarUnlocked_Text : MonoBehaviour
{
    private Text text;
    private void Update()
    {
        string Language = PlayerPrefs.GetString("LanguageName", "");
        // Looked up on each call; GetComponent returns null when no Text is attached, and a
        // matching branch would then throw.
        text = this.gameObject.GetComponent<Text>();

        // Only one code can match; an empty or unknown one leaves the label unchanged.
        if (Language == "en") { text.text = TextLibrary.en41; }
        if (Language == "sp") { text.text = TextLibrary.sp41; }
        if (Language == "de") { text.text = TextLibrary.de41; }
        if (Language == "fr") { text.text = TextLibrary.fr41; }
        if (Language == "pt") { text.text = TextLibrary.pt41; }
        if (Language == "it") { text.text = TextLibrary.it41; }
        if (Language == "zh") { text.text = TextLibrary.zh41; }
        if (Language == "ja") { text.text = TextLibrary.ja41; }
        if (Language == "ko") { text.text = TextLibrary.ko41; }
        if (Language == "ru") { text.text = TextLibrary.ru41; }
        if (Language == "uk") { text.text = TextLibrary.uk41; }
        if (Language == "ar") { text.text = TextLibrary.ar41; }
    }
}
