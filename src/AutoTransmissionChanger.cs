/*
 * Each frame, shows AutoTransmissionOn for a stored AutoTransmission value of 1 and
 * AutoTransmissionOff for 0, hiding the other one. An unset key reads as 0, so the Off object
 * shows by default.
 */
using UnityEngine;

public class AutoTransmissionChanger : MonoBehaviour {

	public GameObject AutoTransmissionOn;
	public GameObject AutoTransmissionOff;

	void Update () 
	{
		if (PlayerPrefs.GetInt ("AutoTransmission") == 1) {
			AutoTransmissionOn.SetActive (true);
			AutoTransmissionOff.SetActive (false);
		}

		if (PlayerPrefs.GetInt ("AutoTransmission") == 0) {
			AutoTransmissionOn.SetActive (false);
			AutoTransmissionOff.SetActive (true);
		}
	}
}
