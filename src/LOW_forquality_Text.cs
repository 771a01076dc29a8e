/*
 * Rewrites this object's Text with TextLibrary entry 31 in the saved language on every frame in
 * which the stored shadow-quality number equals 1. Other values leave the label untouched.
 */
using UnityEngine;
using UnityEngine.UI;


///////////////////////////////////////Low QUALITY///////////////////////////////////////////////////////

public class LOW_forquality_Text : MonoBehaviour
{
    private Text text;

    private void Update()
    {
        // A missing "ShadowQualityNum" key reads as 0, so this branch stays off until the value 1
        // has been saved.
        if (PlayerPrefs.GetInt("ShadowQualityNum", 0) == 1)
        {
            string Language = PlayerPrefs.GetString("LanguageName", "");
            // Fetched only inside the branch; needs a Text on the same GameObject.
            text = this.gameObject.GetComponent<Text>();

            if (Language == "en") { text.text = TextLibrary.en31; }
            if (Language == "sp") { text.text = TextLibrary.sp31; }
            if (Language == "de") { text.text = TextLibrary.de31; }
            if (Language == "fr") { text.text = TextLibrary.fr31; }
            if (Language == "pt") { text.text = TextLibrary.pt31; }
            if (Language == "it") { text.text = TextLibrary.it31; }
            if (Language == "zh") { text.text = TextLibrary.zh31; }
            if (Language == "ja") { text.text = TextLibrary.ja31; }
            if (Language == "ko") { text.text = TextLibrary.ko31; }
            if (Language == "ru") { text.text = TextLibrary.ru31; }
            if (Language == "uk") { text.text = TextLibrary.uk31; }
            if (Language == "ar") { text.text = TextLibrary.ar31; }

        }
    }
}
