/*
 * Button handlers step the stored Difficult value and play a click. Update then keeps it at 1 or
 * 2, so 3 becomes 1 and 0 becomes 2, including the 0 that an unset key reads as.
 */
using UnityEngine;

public class SwitchDifficulty : MonoBehaviour {


	public void NextDifficult()
	{
		PlayerPrefs.SetInt("Difficult",PlayerPrefs.GetInt("Difficult")+1);
		GetComponent<AudioSource>().Play ();
	}
	
	public void PrevDifficult()
	{
		PlayerPrefs.SetInt("Difficult",PlayerPrefs.GetInt("Difficult")-1);
		GetComponent<AudioSource>().Play ();
	}
	
	// Update is called once per frame
	void Update () 
	{

		if (PlayerPrefs.GetInt ("Difficult") > 2) {
			PlayerPrefs.SetInt("Difficult",1);
		}
	
		if (PlayerPrefs.GetInt ("Difficult") < 1) {
			PlayerPrefs.SetInt("Difficult",2);
		}
	
	}
}
