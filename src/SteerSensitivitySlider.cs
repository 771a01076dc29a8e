/*
 * Keeps a UI Slider and the Sensitivity preference in step: Start loads any saved value into the
 * slider, and Update writes each change back to PlayerPrefs and GameSystem.Sensitivity.
 */
using UnityEngine;
using UnityEngine.UI;

public class SteerSensitivitySlider : MonoBehaviour {

	private Slider Sensitivity;

	// Use this for initialization
	void Start ()
	{
		Sensitivity=gameObject.GetComponent<Slider>();
		
		if (PlayerPrefs.HasKey ("Sensitivity")) 
		{
			Sensitivity.value=PlayerPrefs.GetFloat ("Sensitivity");
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		// An unset key reads as 0, so any nonzero slider value is saved on the first frame.
		if (PlayerPrefs.GetFloat ("Sensitivity") != Sensitivity.value) {

			PlayerPrefs.SetFloat("Sensitivity",Sensitivity.value);
			GameSystem.Sensitivity=Sensitivity.value;
				}
	}

}
