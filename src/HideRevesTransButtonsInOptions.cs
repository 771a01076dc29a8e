/*
 * Each frame, shows the Revers and Transmission objects only when ControlType is 2, and then each
 * one only while its AutoRevers or AutoTransmission preference is nonzero; for any other control
 * type, both are hidden.
 */
using UnityEngine;

public class HideRevesTransButtonsInOptions : MonoBehaviour {

	public GameObject Revers;
	public GameObject Transmission;

	// Update is called once per frame
	void Update () 
	{


		if (PlayerPrefs.GetInt ("ControlType") == 2) {
			if(PlayerPrefs.GetInt("AutoRevers")==0){Revers.SetActive(false);}
			else{Revers.SetActive(true);}

			if(PlayerPrefs.GetInt("AutoTransmission")==0){Transmission.SetActive(false);}
			else{Transmission.SetActive(true);}

				} else {
						Revers.SetActive (false);
						Transmission.SetActive (false);
				}
	}
}
