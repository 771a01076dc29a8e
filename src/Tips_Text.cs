/*
 * Shows one of six tips, picked at random when the object starts, beneath a header line, taking
 * both from TextLibrary for the language saved under "LanguageName". The header is entry 49 and
 * tip n is entry 49 + n, so tips 1–6 map to entries 50–55. All of this happens once in Start, so
 * the text stays fixed afterwards, even if the language changes.
 */
using UnityEngine;
using UnityEngine.UI;

public class Tips_Text : MonoBehaviour {
	Text text;
	/// <summary>
	/// Index of the chosen tip, drawn once in Start and ranging from 1 to 6.
	/// </summary>
	int currenttip;
	/// <summary>
	/// Header text for the current language, kept so every tip branch below can put it first.
	/// </summary>
	string tipstext;
	/// <summary>
	/// Exclusive upper bound for Random.Range, so 7 gives six possible tips. Raising it would
	/// produce an index with no branch below, and that draw would leave the text unchanged.
	/// </summary>
	int tipsquantity = 7;
	/// <summary>
	/// Separator placed between the header and the tip, so the tip sits on its own line.
	/// </summary>
	string newline = "\n";
	
	void Start(){
		// The int overload of Random.Range includes the minimum and excludes the maximum, so the
		// result is 1 to 6 with equal chance and 0 never occurs.
		currenttip = Random.Range (1, tipsquantity);
		string l_name = PlayerPrefs.GetString("LanguageName");
		
		text = gameObject.GetComponent<Text>();
		// The header is found first because every tip branch below puts it in front of the tip. If
		// the code matches none of the twelve, tipstext stays null.
		if(l_name == "en")
			tipstext = TextLibrary.en49;
		if(l_name == "sp")
			tipstext = TextLibrary.sp49;
		if(l_name == "de")
			tipstext = TextLibrary.de49;
		if(l_name == "fr")
			tipstext = TextLibrary.fr49;
		if(l_name == "pt")
			tipstext = TextLibrary.pt49;
		if(l_name == "it")
			tipstext = TextLibrary.it49;
		if(l_name == "zh")
			tipstext = TextLibrary.zh49;
		if(l_name == "ja")
			tipstext = TextLibrary.ja49;
		if(l_name == "ko")
			tipstext = TextLibrary.ko49;
		if(l_name == "ru")
			tipstext = TextLibrary.ru49;
		if(l_name == "uk")
			tipstext = TextLibrary.uk49;
		if(l_name == "ar")
			tipstext = TextLibrary.ar49;
		
		
		// Each tip block tests the language again. With no match, none of its lines run and the
		// Text keeps its existing content. For example, index 1 with "fr" gives fr49, a newline,
		// then fr50.
		if(currenttip == 1){ 
			if(l_name == "en")
				text.text = tipstext + newline + TextLibrary.en50;
			if(l_name == "sp")
				text.text = tipstext + newline + TextLibrary.sp50;
			if(l_name == "de")
				text.text = tipstext + newline + TextLibrary.de50;
			if(l_name == "fr")
				text.text = tipstext + newline + TextLibrary.fr50;
			if(l_name == "pt")
				text.text = tipstext + newline + TextLibrary.pt50;
			if(l_name == "it")
				text.text = tipstext + newline + TextLibrary.it50;
			if(l_name == "zh")
				text.text = tipstext + newline + TextLibrary.zh50;
			if(l_name == "ja")
				text.text = tipstext + newline + TextLibrary.ja50;
			if(l_name == "ko")
				text.text = tipstext + newline + TextLibrary.ko50;
			if(l_name == "ru")
				text.text = tipstext + newline + TextLibrary.ru50;
			if(l_name == "uk")
				text.text = tipstext + newline + TextLibrary.uk50;
			if(l_name == "ar")
				text.text = tipstext + newline + TextLibrary.ar50;
		}
		// Index 2 uses entry 51, so "en" yields en49, a newline, then en51.
		if(currenttip == 2){
			if(l_name == "en")
				text.text = tipstext + newline + TextLibrary.en51;
			if(l_name == "sp")
				text.text = tipstext + newline + TextLibrary.sp51;
			if(l_name == "de")
				text.text = tipstext + newline + TextLibrary.de51;
			if(l_name == "fr")
				text.text = tipstext + newline + TextLibrary.fr51;
			if(l_name == "pt")
				text.text = tipstext + newline + TextLibrary.pt51;
			if(l_name == "it")
				text.text = tipstext + newline + TextLibrary.it51;
			if(l_name == "zh")
				text.text = tipstext + newline + TextLibrary.zh51;
			if(l_name == "ja")
				text.text = tipstext + newline + TextLibrary.ja51;
			if(l_name == "ko")
				text.text = tipstext + newline + TextLibrary.ko51;
			if(l_name == "ru")
				text.text = tipstext + newline + TextLibrary.ru51;
			if(l_name == "uk")
				text.text = tipstext + newline + TextLibrary.uk51;
			if(l_name == "ar")
				text.text = tipstext + newline + TextLibrary.ar51;
		}
		// Index 3 uses entry 52; for example, "ja" yields ja49 + "\n" + ja52.
		if(currenttip == 3){
			if(l_name == "en")
				text.text = tipstext + newline + TextLibrary.en52;
			if(l_name == "sp")
				text.text = tipstext + newline + TextLibrary.sp52;
			if(l_name == "de")
				text.text = tipstext + newline + TextLibrary.de52;
			if(l_name == "fr")
				text.text = tipstext + newline + TextLibrary.fr52;
			if(l_name == "pt")
				text.text = tipstext + newline + TextLibrary.pt52;
			if(l_name == "it")
				text.text = tipstext + newline + TextLibrary.it52;
			if(l_name == "zh")
				text.text = tipstext + newline + TextLibrary.zh52;
			if(l_name == "ja")
				text.text = tipstext + newline + TextLibrary.ja52;
			if(l_name == "ko")
				text.text = tipstext + newline + TextLibrary.ko52;
			if(l_name == "ru")
				text.text = tipstext + newline + TextLibrary.ru52;
			if(l_name == "uk")
				text.text = tipstext + newline + TextLibrary.uk52;
			if(l_name == "ar")
				text.text = tipstext + newline + TextLibrary.ar52;
		}
		// Index 4 uses entry 53 after the same header and newline.
		if(currenttip == 4){
			if(l_name == "en")
				text.text = tipstext + newline + TextLibrary.en53;
			if(l_name == "sp")
				text.text = tipstext + newline + TextLibrary.sp53;
			if(l_name == "de")
				text.text = tipstext + newline + TextLibrary.de53;
			if(l_name == "fr")
				text.text = tipstext + newline + TextLibrary.fr53;
			if(l_name == "pt")
				text.text = tipstext + newline + TextLibrary.pt53;
			if(l_name == "it")
				text.text = tipstext + newline + TextLibrary.it53;
			if(l_name == "zh")
				text.text = tipstext + newline + TextLibrary.zh53;
			if(l_name == "ja")
				text.text = tipstext + newline + TextLibrary.ja53;
			if(l_name == "ko")
				text.text = tipstext + newline + TextLibrary.ko53;
			if(l_name == "ru")
				text.text = tipstext + newline + TextLibrary.ru53;
			if(l_name == "uk")
				text.text = tipstext + newline + TextLibrary.uk53;
			if(l_name == "ar")
				text.text = tipstext + newline + TextLibrary.ar53;
		}
		// Index 5 uses entry 54 after the same header and newline.
		if(currenttip == 5){
			if(l_name == "en")
				text.text = tipstext + newline + TextLibrary.en54;
			if(l_name == "sp")
				text.text = tipstext + newline + TextLibrary.sp54;
			if(l_name == "de")
				text.text = tipstext + newline + TextLibrary.de54;
			if(l_name == "fr")
				text.text = tipstext + newline + TextLibrary.fr54;
			if(l_name == "pt")
				text.text = tipstext + newline + TextLibrary.pt54;
			if(l_name == "it")
				text.text = tipstext + newline + TextLibrary.it54;
			if(l_name == "zh")
				text.text = tipstext + newline + TextLibrary.zh54;
			if(l_name == "ja")
				text.text = tipstext + newline + TextLibrary.ja54;
			if(l_name == "ko")
				text.text = tipstext + newline + TextLibrary.ko54;
			if(l_name == "ru")
				text.text = tipstext + newline + TextLibrary.ru54;
			if(l_name == "uk")
				text.text = tipstext + newline + TextLibrary.uk54;
			if(l_name == "ar")
				text.text = tipstext + newline + TextLibrary.ar54;
		}
		// Index 6 is the highest value Random.Range can return while tipsquantity is 7, and it
		// uses entry 55.
		if(currenttip == 6){
			if(l_name == "en")
				text.text = tipstext + newline + TextLibrary.en55;
			if(l_name == "sp")
				text.text = tipstext + newline + TextLibrary.sp55;
			if(l_name == "de")
				text.text = tipstext + newline + TextLibrary.de55;
			if(l_name == "fr")
				text.text = tipstext + newline + TextLibrary.fr55;
			if(l_name == "pt")
				text.text = tipstext + newline + TextLibrary.pt55;
			if(l_name == "it")
				text.text = tipstext + newline + TextLibrary.it55;
			if(l_name == "zh")
				text.text = tipstext + newline + TextLibrary.zh55;
			if(l_name == "ja")
				text.text = tipstext + newline + TextLibrary.ja55;
			if(l_name == "ko")
				text.text = tipstext + newline + TextLibrary.ko55;
			if(l_name == "ru")
				text.text = tipstext + newline + TextLibrary.ru55;
			if(l_name == "uk")
				text.text = tipstext + newline + TextLibrary.uk55;
			if(l_name == "ar")
				text.text = tipstext + newline + TextLibrary.ar55;
		}
		
	}
}
