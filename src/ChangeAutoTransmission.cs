/*
 * Button handlers that write the AutoTransmission flag, 1 to enable or 0 to disable, to
 * PlayerPrefs and GameSystem.AutoTransmission together.
 */
using UnityEngine;

public class ChangeAutoTransmission : MonoBehaviour {


	public void AutoTransmissionEnable()
	{
		PlayerPrefs.SetInt("AutoTransmission",1);
		GameSystem.AutoTransmission = 1;
	}

	public void AutoTransmissionDisable()
	{
		PlayerPrefs.SetInt("AutoTransmission",0);
		GameSystem.AutoTransmission = 0;
	}

}
