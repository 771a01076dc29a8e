/*
 * Turns touches on two GUITexture buttons into throttle and brake values from 0 to 1 and publishes
 * them to GameSystem each frame. Holding a button ramps its value up, lifting the finger there
 * resets it to 0, and a fixed decay of 0.025 per unpaused frame pulls both values back toward 0.
 */
using UnityEngine;

public class MoveMobileCarControl : MonoBehaviour {

	private float Throttle=0;
	private float Brake=0;
	public GUITexture gassButton;
	public GUITexture brakeButton;


	void Update () 
	{
		if(Time.timeScale > 0)
		{

			// The gas button is tested before the brake in one else-if chain, so a touch over both
			// only affects throttle; Moved touches match no branch.
			foreach (Touch touch in Input.touches) 
			{
				
				if (touch.phase == TouchPhase.Stationary && gassButton.HitTest (touch.position) ) {
					Throttle += 0.1f;
					if (Throttle > 1) {
						Throttle = 1;
					}
				} else if (touch.phase == TouchPhase.Began && gassButton.HitTest (touch.position)) {
					Throttle += 0.1f;
					if (Throttle > 1) {
						Throttle = 1;
					}

				} else if (touch.phase == TouchPhase.Ended && gassButton.HitTest (touch.position)) {
					Throttle = 0;

				} else if (touch.phase == TouchPhase.Stationary && brakeButton.HitTest (touch.position) ) {
					Brake += 0.1f;
					if (Brake > 1) {
						Brake = 1;
					}
				} else if (touch.phase == TouchPhase.Began && brakeButton.HitTest (touch.position)) {
					Brake += 0.1f;
					if (Brake > 1) {
						Brake = 1;
					}
				} else if (touch.phase == TouchPhase.Ended && brakeButton.HitTest (touch.position)) {
					Brake = 0;

				}
			}

			// A steady hold nets 0.1 minus 0.025, or 0.075 per frame, so from 0 the value reaches
			// the cap of 1 on about the 13th frame and is published as 0.975 after decay.
			if (Throttle < 0) {
				Throttle += 0.025f;
			} else if (Throttle > 0) {
				Throttle -= 0.025f;
			} else {
				Throttle = 0;
			}


			if (Brake < 0) {
				Brake += 0.025f;
			} else if (Brake > 0) {
				Brake -= 0.025f;
			} else {
				Brake = 0;
			}

		}

		// These values are written even while timeScale is 0, so the last values stay in
		// GameSystem during a pause.
		GameSystem.TouchThrottleGS = Throttle;
		GameSystem.TouchBrakeGS = Brake;

	}
}
