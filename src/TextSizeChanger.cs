/*
 * On Start, replaces the attached Text's font size with the field that matches the saved language
 * code. The code is compared with twelve codes in turn, and at most one can match.
 */
using UnityEngine.UI;
using UnityEngine;

public class TextSizeChanger : MonoBehaviour {
    private Text text;

    /// <summary>
    /// These are the font sizes for each language, set in the Inspector. A value of 0 or below, the
    /// default, keeps the Text's existing size.
    /// </summary>
    public int en;
    public int sp;
    public int de;
    public int fr;
    public int pt;
    public int it;
    public int zh;
    public int ja;
    public int ko;
    public int ru;
    public int uk;
    public int ar;

    // Use this for initialization
    void Start () {
		// An unset preference returns an empty string. That matches no code, so the font size is
		// left as it is.
		string selectedLang = PlayerPrefs.GetString("LanguageName");

		text = this.gameObject.GetComponent<Text>();

		if (selectedLang == "en" && en>0)
            text.fontSize = en;
		if (selectedLang == "sp" && sp>0)
            text.fontSize = sp;
		if (selectedLang == "de" && de>0)
            text.fontSize = de;
		if (selectedLang == "fr" && fr>0)
            text.fontSize = fr;
		if (selectedLang == "pt" && pt>0)
            text.fontSize = pt;
		if (selectedLang == "it" && it>0)
            text.fontSize = it;
		if (selectedLang == "zh" && zh>0)
            text.fontSize = zh;
		if (selectedLang == "ja" && ja>0)
            text.fontSize = ja;
		if (selectedLang == "ko" && ko>0)
            text.fontSize = ko;
		if (selectedLang == "ru" && ru>0)
            text.fontSize = ru;
		if (selectedLang == "uk" && uk>0)
            text.fontSize = uk;
		if (selectedLang == "ar" && ar>0)
            text.fontSize = ar;
	}

    void Update()
    {

    }
}
