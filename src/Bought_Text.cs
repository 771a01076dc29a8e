/*
 * Replaces this label with entry 38 of TextLibrary once the parent button is no longer
 * interactable. The language code is read once in Start, and Update only checks the button state
 * each frame.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Bought_Text : MonoBehaviour
{
    Text text;
    /// <summary>
    /// This is cached in Start, so a language change after this object starts is not reflected.
    /// </summary>
    string LanguageName;



    void Start()
    {

        LanguageName = PlayerPrefs.GetString("LanguageName");

        text = gameObject.GetComponent<Text>();

    }

    void Update()
    {
        // GetComponentInParent searches this object first, then its ancestors. While the button
        // stays interactable the label keeps its existing text, and it is not switched back if the
        // button becomes interactable again.
        if (gameObject.GetComponentInParent<Button>().interactable == false)
        {

            if (LanguageName == "en") { text.text = TextLibrary.en38; }
            if (LanguageName == "sp") { text.text = TextLibrary.sp38; }
            if (LanguageName == "de") { text.text = TextLibrary.de38; }
            if (LanguageName == "fr") { text.text = TextLibrary.fr38; }
            if (LanguageName == "pt") { text.text = TextLibrary.pt38; }
            if (LanguageName == "it") { text.text = TextLibrary.it38; }
            if (LanguageName == "zh") { text.text = TextLibrary.zh38; }
            if (LanguageName == "ja") { text.text = TextLibrary.ja38; }
            if (LanguageName == "ko") { text.text = TextLibrary.ko38; }
            if (LanguageName == "ru") { text.text = TextLibrary.ru38; }
            if (LanguageName == "uk") { text.text = TextLibrary.uk38; }
            if (LanguageName == "ar") { text.text = TextLibrary.ar38; }
        }
    }
}
