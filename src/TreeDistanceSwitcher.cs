/*
 * Button handlers step the stored TreeDistance index by one and play a click. On the next frame,
 * Update wraps it into 0 to 2, so 3 becomes 0 and -1 becomes 2.
 */
using UnityEngine;

public class TreeDistanceSwitcher : MonoBehaviour {


	public void NextQuality()
	{
		PlayerPrefs.SetInt("TreeDistance",PlayerPrefs.GetInt("TreeDistance")+1);
		GetComponent<AudioSource>().Play ();
	}
	
	public void PrevQuality()
	{
		PlayerPrefs.SetInt("TreeDistance",PlayerPrefs.GetInt("TreeDistance")-1);
		GetComponent<AudioSource>().Play ();
	}
	
	void Update () 
	{
		
		if (PlayerPrefs.GetInt ("TreeDistance") > 2 ) {
			PlayerPrefs.SetInt("TreeDistance",0);
		}
		
		if (PlayerPrefs.GetInt ("TreeDistance") < 0) {
			PlayerPrefs.SetInt("TreeDistance",2);
		}
		
	}
}
