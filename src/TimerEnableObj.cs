/*
 * Counts Timer down by frame time and then keeps EnableObj active. Separately, whenever the car is
 * under water or GameSystem.TimerGS drops below 0, it shows FailScreen and turns off
 * GameSystem.ActiveControl.
 */
using UnityEngine;

public class TimerEnableObj : MonoBehaviour {
	public GameObject EnableObj;
	public GameObject FailScreen;

	public float Timer=3;
	
	void Update () 
	{
		if (Timer > 0) {
			Timer -= Time.deltaTime;
		} else {
			EnableObj.SetActive (true);
		}


		if (GameSystem.CarUnderWater == true) {
			FailScreen.SetActive (true);
			GameSystem.ActiveControl = false;
		}

		if (GameSystem.TimerGS < 0) {
			FailScreen.SetActive (true);
			GameSystem.ActiveControl = false;
		}


	}
}
