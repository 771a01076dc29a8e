/*
 * Each frame, reads the stored ControlType and shows only the matching object: 1 shows Buttons, 2
 * shows Accelerometer and 3 shows SteeringWheel, hiding the other two. The sensitivity slider and
 * its text appear for types 2 and 3 and are hidden for type 1. Any other value, including the 0 an
 * unset key reads as, leaves all five objects as they were.
 */
using UnityEngine;

public class ControlCheckerChanger : MonoBehaviour {

	public GameObject Buttons;
	public GameObject Accelerometer;
	public GameObject SteeringWheel;
	public GameObject SteerSensitivitySlider;
	public GameObject SensitivityText;


	void Update () 
	{

		if (PlayerPrefs.GetInt ("ControlType") == 1) {
						Buttons.SetActive (true);

						Accelerometer.SetActive (false);



		
			SteeringWheel.SetActive (false);
			SteerSensitivitySlider.SetActive(false);
			SensitivityText.SetActive(false);

				
				}

		if (PlayerPrefs.GetInt ("ControlType") == 2) {
						Accelerometer.SetActive (true);


						Buttons.SetActive (false);
						SteeringWheel.SetActive (false);
			SteerSensitivitySlider.SetActive(true);
			SensitivityText.SetActive(true);


			}

		if (PlayerPrefs.GetInt ("ControlType") == 3) {
			Buttons.SetActive (false);
			
			
			SteeringWheel.SetActive (true);
			
			Accelerometer.SetActive (false);
			SteerSensitivitySlider.SetActive(true);
			SensitivityText.SetActive(true);
			
			
		}
	
	}
}
