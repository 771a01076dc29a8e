/*
 * Shows entry 11 of TextLibrary in the saved language on this object's Text. Awake writes it once
 * before the first rendered frame. Update repeats the same lookup every frame, so a language
 * change made while the object is active appears right away.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Control_Text : MonoBehaviour
{
    Text text;

    /// <summary>
    /// This matches Awake, so edit both methods together if the entry number or the language list
    /// changes.
    /// </summary>
    void Update()
    {
        // A code with no branch below leaves the text untouched.
        string LanguageName = PlayerPrefs.GetString("LanguageName");
        text = gameObject.GetComponent<Text>();

        if (LanguageName == "en") { text.text = TextLibrary.en11; }
        if (LanguageName == "sp") { text.text = TextLibrary.sp11; }
        if (LanguageName == "de") { text.text = TextLibrary.de11; }
        if (LanguageName == "fr") { text.text = TextLibrary.fr11; }
        if (LanguageName == "pt") { text.text = TextLibrary.pt11; }
        if (LanguageName == "it") { text.text = TextLibrary.it11; }
        if (LanguageName == "zh") { text.text = TextLibrary.zh11; }
        if (LanguageName == "ja") { text.text = TextLibrary.ja11; }
        if (LanguageName == "ko") { text.text = TextLibrary.ko11; }
        if (LanguageName == "ru") { text.text = TextLibrary.ru11; }
        if (LanguageName == "uk") { text.text = TextLibrary.uk11; }
        if (LanguageName == "ar") { text.text = TextLibrary.ar11; }

    }


    /// <summary>
    /// Awake runs before any Update on this object, so the label never shows its editor text for a
    /// frame when a known code is saved.
    /// </summary>
    void Awake()
    {
        string LanguageName = PlayerPrefs.GetString("LanguageName");
        text = gameObject.GetComponent<Text>();

        if (LanguageName == "en") { text.text = TextLibrary.en11; }
        if (LanguageName == "sp") { text.text = TextLibrary.sp11; }
        if (LanguageName == "de") { text.text = TextLibrary.de11; }
        if (LanguageName == "fr") { text.text = TextLibrary.fr11; }
        if (LanguageName == "pt") { text.text = TextLibrary.pt11; }
        if (LanguageName == "it") { text.text = TextLibrary.it11; }
        if (LanguageName == "zh") { text.text = TextLibrary.zh11; }
        if (LanguageName == "ja") { text.text = TextLibrary.ja11; }
        if (LanguageName == "ko") { text.text = TextLibrary.ko11; }
        if (LanguageName == "ru") { text.text = TextLibrary.ru11; }
        if (LanguageName == "uk") { text.text = TextLibrary.uk11; }
        if (LanguageName == "ar") { text.text = TextLibrary.ar11; }
    }

}
