/*
 * Each frame, sets this object's Text to the localized name of the current difficulty, choosing a
 * TextLibrary field by the LanguageName code and the Difficult value. Difficult 1 uses the fields
 * ending in 6 and Difficult 2 uses those ending in 7.
 */
using UnityEngine;
using UnityEngine.UI;

public class SwitchDifficultyModeText : MonoBehaviour {


	private Text text;

	// Update is called once per frame
	void Update () 
	{
		// The code must equal one of the twelve listed two-letter codes exactly. Any other code,
		// or a Difficult outside 1 and 2, leaves the text unchanged.
		string slang = PlayerPrefs.GetString ("LanguageName");

		text = gameObject.GetComponent<Text> ();
		// The codes are distinct, so although the checks are separate ifs rather than else-ifs, at
		// most one assignment runs per difficulty block.
		if (PlayerPrefs.GetInt ("Difficult") == 1) {
			if(slang=="en"){text.text = TextLibrary.en6;}
			if(slang=="sp"){text.text = TextLibrary.sp6;}
			if(slang=="de"){text.text = TextLibrary.de6;}
			if(slang=="fr"){text.text = TextLibrary.fr6;}
			if(slang=="pt"){text.text = TextLibrary.pt6;}
			if(slang=="it"){text.text = TextLibrary.it6;}
			if(slang=="zh"){text.text = TextLibrary.zh6;}
			if(slang=="ja"){text.text = TextLibrary.ja6;}
			if(slang=="ko"){text.text = TextLibrary.ko6;}
			if(slang=="ru"){text.text = TextLibrary.ru6;}
			if(slang=="uk"){text.text = TextLibrary.uk6;}
			if(slang=="ar"){text.text = TextLibrary.ar6;}
		}

		if (PlayerPrefs.GetInt ("Difficult") == 2) {
			if(slang=="en"){text.text = TextLibrary.en7;}
			if(slang=="sp"){text.text = TextLibrary.sp7;}
			if(slang=="de"){text.text = TextLibrary.de7;}
			if(slang=="fr"){text.text = TextLibrary.fr7;}
			if(slang=="pt"){text.text = TextLibrary.pt7;}
			if(slang=="it"){text.text = TextLibrary.it7;}
			if(slang=="zh"){text.text = TextLibrary.zh7;}
			if(slang=="ja"){text.text = TextLibrary.ja7;}
			if(slang=="ko"){text.text = TextLibrary.ko7;}
			if(slang=="ru"){text.text = TextLibrary.ru7;}
			if(slang=="uk"){text.text = TextLibrary.uk7;}
			if(slang=="ar"){text.text = TextLibrary.ar7;}
		}

	}
}
