/*
 * Each frame, shows AutoReversOn when the stored AutoRevers preference is 1 and AutoReversOff when
 * it is 0, hiding the other one; any other value changes neither.
 */
using UnityEngine;

public class AutoReversChanger : MonoBehaviour {

	public GameObject AutoReversOn;
	public GameObject AutoReversOff;

	void Update () 
	{
		if (PlayerPrefs.GetInt ("AutoRevers") == 1) {
			AutoReversOn.SetActive (true);
			AutoReversOff.SetActive (false);
		}

		if (PlayerPrefs.GetInt ("AutoRevers") == 0) {
			AutoReversOn.SetActive (false);
			AutoReversOff.SetActive (true);
		}
	}
}
