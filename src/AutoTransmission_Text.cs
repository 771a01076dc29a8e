/*
 * Keeps this object's Text set to entry 15 of TextLibrary in the language named by the saved code.
 * The lookup is redone every frame, so menu language changes apply at once.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class AutoTransmission_Text : MonoBehaviour
{
    Text text;

    void Update()
    {
        // The pref read and the component lookup repeat each frame. A code outside the twelve
        // below changes nothing.
        string LanguageName = PlayerPrefs.GetString("LanguageName");
        text = gameObject.GetComponent<Text>();

        // For example, a saved "ru" fails every test except the tenth and sets ru15.
        if (LanguageName == "en") { text.text = TextLibrary.en15; }
        if (LanguageName == "sp") { text.text = TextLibrary.sp15; }
        if (LanguageName == "de") { text.text = TextLibrary.de15; }
        if (LanguageName == "fr") { text.text = TextLibrary.fr15; }
        if (LanguageName == "pt") { text.text = TextLibrary.pt15; }
        if (LanguageName == "it") { text.text = TextLibrary.it15; }
        if (LanguageName == "zh") { text.text = TextLibrary.zh15; }
        if (LanguageName == "ja") { text.text = TextLibrary.ja15; }
        if (LanguageName == "ko") { text.text = TextLibrary.ko15; }
        if (LanguageName == "ru") { text.text = TextLibrary.ru15; }
        if (LanguageName == "uk") { text.text = TextLibrary.uk15; }
        if (LanguageName == "ar") { text.text = TextLibrary.ar15; }
    }
}
