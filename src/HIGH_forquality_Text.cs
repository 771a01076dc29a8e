/*
 * While the saved shadow-quality number is 2, writes TextLibrary entry 32 for the saved language
 * into this object's Text every frame. For any other quality value it writes nothing, so the label
 * keeps its last text.
 */
using UnityEngine;
using UnityEngine.UI;

public class HIGH_forquality_Text : MonoBehaviour
{
    private Text text;

    private void Update()
    {
        ///////////////////////////////////////High QUALITY///////////////////////////////////////////////////////

        if (PlayerPrefs.GetInt("ShadowQualityNum", 0) == 2)
        {
            // The language and the component are read only inside this branch, so nothing is
            // looked up while the quality setting is not 2.
            string Language = PlayerPrefs.GetString("LanguageName", "");
            text = this.gameObject.GetComponent<Text>();

            if (Language == "en") { text.text = TextLibrary.en32; }
            if (Language == "sp") { text.text = TextLibrary.sp32; }
            if (Language == "de") { text.text = TextLibrary.de32; }
            if (Language == "fr") { text.text = TextLibrary.fr32; }
            if (Language == "pt") { text.text = TextLibrary.pt32; }
            if (Language == "it") { text.text = TextLibrary.it32; }
            if (Language == "zh") { text.text = TextLibrary.zh32; }
            if (Language == "ja") { text.text = TextLibrary.ja32; }
            if (Language == "ko") { text.text = TextLibrary.ko32; }
            if (Language == "ru") { text.text = TextLibrary.ru32; }
            if (Language == "uk") { text.text = TextLibrary.uk32; }
            if (Language == "ar") { text.text = TextLibrary.ar32; }

        }
    }
}
