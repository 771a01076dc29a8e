/*
 * On every frame where the saved shadow-quality number is 0, writes TextLibrary entry 33 for the
 * saved language into this object's Text. Other quality values leave it unchanged.
 */
using UnityEngine;
using UnityEngine.UI;

public class Off_forquality_Text : MonoBehaviour
{
    private Text text;

    private void Update()
    {
        // The default of 0 means this branch is active when no quality value has been saved yet.
        if (PlayerPrefs.GetInt("ShadowQualityNum", 0) == 0)
        {
            string Language = PlayerPrefs.GetString("LanguageName", "");
            text = this.gameObject.GetComponent<Text>();

            // An empty or unknown language code skips every assignment.
            if (Language == "en") { text.text = TextLibrary.en33; }
            if (Language == "sp") { text.text = TextLibrary.sp33; }
            if (Language == "de") { text.text = TextLibrary.de33; }
            if (Language == "fr") { text.text = TextLibrary.fr33; }
            if (Language == "pt") { text.text = TextLibrary.pt33; }
            if (Language == "it") { text.text = TextLibrary.it33; }
            if (Language == "zh") { text.text = TextLibrary.zh33; }
            if (Language == "ja") { text.text = TextLibrary.ja33; }
            if (Language == "ko") { text.text = TextLibrary.ko33; }
            if (Language == "ru") { text.text = TextLibrary.ru33; }
            if (Language == "uk") { text.text = TextLibrary.uk33; }
            if (Language == "ar") { text.text = TextLibrary.ar33; }
        }
    }
}
