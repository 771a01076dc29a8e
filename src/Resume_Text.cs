/*
 * Sets the Text on this GameObject to TextLibrary entry 21 in the saved language one time, during
 * Awake.
 */
using UnityEngine;
using UnityEngine.UI;

public class Resume_Text : MonoBehaviour
{
    private Text text;

    private void Awake()
    {
        // Because it is read only in Awake, switching language later does not refresh this label.
        string Language = PlayerPrefs.GetString("LanguageName", "");
        text = this.gameObject.GetComponent<Text>();

        // An empty or unrecognised code matches no branch and the existing text remains.
        if (Language == "en") { text.text = TextLibrary.en21; }
        if (Language == "sp") { text.text = TextLibrary.sp21; }
        if (Language == "de") { text.text = TextLibrary.de21; }
        if (Language == "fr") { text.text = TextLibrary.fr21; }
        if (Language == "pt") { text.text = TextLibrary.pt21; }
        if (Language == "it") { text.text = TextLibrary.it21; }
        if (Language == "zh") { text.text = TextLibrary.zh21; }
        if (Language == "ja") { text.text = TextLibrary.ja21; }
        if (Language == "ko") { text.text = TextLibrary.ko21; }
        if (Language == "ru") { text.text = TextLibrary.ru21; }
        if (Language == "uk") { text.text = TextLibrary.uk21; }
        if (Language == "ar") { text.text = TextLibrary.ar21; }
    }
}
