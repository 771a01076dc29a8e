using UnityEngine;

public class GearSettingResetter : MonoBehaviour {


	// Update is called once per frame
	void Update () 
	{

		// Every type except tilt forces automatic gearbox and reverse, overwriting the player's
		// choice.
		if (PlayerPrefs.GetInt ("ControlType") != 2) {
						PlayerPrefs.SetInt ("AutoTransmission", 1);
						PlayerPrefs.SetInt ("AutoRevers", 1);
				}
	}
}
