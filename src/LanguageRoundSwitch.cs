/*
 * Cycles the saved language through numbers 1 to 12 and turns the number into a language code.
 * Button handlers step LanguageNum, Update wraps it into range, and LateUpdate, which runs after
 * every Update, writes the matching LanguageName that the text scripts read.
 */
using UnityEngine;
using UnityEngine.UI;

public class LanguageRoundSwitch : MonoBehaviour {

    /// <summary>
    /// This must match the highest number handled in LateUpdate.
    /// </summary>
    int MaxLanguages = 12;

    public void NextLanguage()
    {
        PlayerPrefs.SetInt("LanguageNum",PlayerPrefs.GetInt("LanguageNum") + 1);

        GetComponent<AudioSource>().Play();

    }

    public void PrevLanguage()
    {
        PlayerPrefs.SetInt("LanguageNum", PlayerPrefs.GetInt("LanguageNum") - 1);
        // LateUpdate steps over pt, ja and ko upwards, which would undo this step, so they are
        // stepped over downwards here.
        while (PlayerPrefs.GetInt("LanguageNum") == 5 || PlayerPrefs.GetInt("LanguageNum") == 8 || PlayerPrefs.GetInt("LanguageNum") == 9)
        {
            // For example, stepping back from 10 gives 9, then 8, and stops at 7 (zh).
            PlayerPrefs.SetInt("LanguageNum", PlayerPrefs.GetInt("LanguageNum") - 1);
        }

        GetComponent<AudioSource>().Play();
    }

    void Update()
    {
     // Wrapping turns 13 into 1 and 0 or less into 12, so stepping back from 1 lands on 12.
     if(PlayerPrefs.GetInt("LanguageNum") > MaxLanguages)
       {
           PlayerPrefs.SetInt("LanguageNum", 1);
       }

     if(PlayerPrefs.GetInt("LanguageNum") < 1)
      {
        PlayerPrefs.SetInt("LanguageNum", MaxLanguages);
      }

    }

void LateUpdate() {

	if(PlayerPrefs.GetInt("LanguageNum") == 1)
	{
		PlayerPrefs.SetString("LanguageName", "en");		
	}

	if(PlayerPrefs.GetInt("LanguageNum") == 2)
	{
		PlayerPrefs.SetString("LanguageName", "sp");
	}

	if(PlayerPrefs.GetInt("LanguageNum") == 3)
	{
		PlayerPrefs.SetString("LanguageName", "de");		
	}

	if(PlayerPrefs.GetInt("LanguageNum") == 4)
	{
		PlayerPrefs.SetString("LanguageName", "fr");
	}

	if(PlayerPrefs.GetInt("LanguageNum") == 5)
	{
		PlayerPrefs.SetString("LanguageName", "pt");
		// This bumps the number to 6, and the next test runs in the same call, so moving up from 4
		// ends on 6 with code "it".
		PlayerPrefs.SetInt("LanguageNum",PlayerPrefs.GetInt("LanguageNum") + 1);
	}
	if(PlayerPrefs.GetInt("LanguageNum") == 6)
	{
		PlayerPrefs.SetString("LanguageName", "it");
	}
	if(PlayerPrefs.GetInt("LanguageNum") == 7)
	{
		PlayerPrefs.SetString("LanguageName", "zh");
	}
	if(PlayerPrefs.GetInt("LanguageNum") == 8)
	{
		PlayerPrefs.SetString("LanguageName", "ja");
		// Moving up from 7 chains through 8 and 9 in this one call and ends at 10 with code "ru".
		PlayerPrefs.SetInt("LanguageNum",PlayerPrefs.GetInt("LanguageNum") + 1);
	}

	if(PlayerPrefs.GetInt("LanguageNum") == 9)
	{
		PlayerPrefs.SetString("LanguageName", "ko");
		PlayerPrefs.SetInt("LanguageNum",PlayerPrefs.GetInt("LanguageNum") + 1);
	}

    if (PlayerPrefs.GetInt("LanguageNum") == 10)
    {
        PlayerPrefs.SetString("LanguageName", "ru");


    }

    if (PlayerPrefs.GetInt("LanguageNum") == 11)
    {
        PlayerPrefs.SetString("LanguageName", "uk");


    }

    if (PlayerPrefs.GetInt("LanguageNum") == 12)
    {
        PlayerPrefs.SetString("LanguageName", "ar");


    }


}

}
