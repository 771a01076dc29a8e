/*
 * Turns touches on two GUITexture buttons into a Steer value from -1 for left to 1 for right and
 * writes it to GameSystem.TouchSteerGS. Holding a button moves Steer 0.2 per frame toward that
 * side, lifting the finger resets it to 0, and a pull of 0.1 back toward centre runs on every
 * unpaused frame.
 */
using UnityEngine;

public class SteerButtonsMobileCarControl : MonoBehaviour {

	public GUITexture leftTurnButton;
	public GUITexture rightTurnButton;
	
	private float Steer=0;
	
	
	
	
	void Update () 
	{
		
		if(Time.timeScale > 0)
		{
			// Left is tested before right, so a touch over both buttons only steers left; Moved
			// touches match no branch.
			foreach (Touch touch in Input.touches) 
			{
				
				
				
				if (touch.phase == TouchPhase.Stationary && leftTurnButton.HitTest (touch.position) ) {
					Steer -= 0.2f;
					if (Steer < -1) {
						Steer = -1;
					}
				} else if (touch.phase == TouchPhase.Began && leftTurnButton.HitTest (touch.position)) {
					Steer -= 0.2f;
					if (Steer < -1) {
						Steer = -1;
					}
					
				} else if (touch.phase == TouchPhase.Ended && leftTurnButton.HitTest (touch.position)) {
					Steer = 0;
					
				} else if (touch.phase == TouchPhase.Stationary && rightTurnButton.HitTest (touch.position) ) {
					Steer += 0.2f;
					if (Steer > 1) {
						Steer = 1;
					}
				} else if (touch.phase == TouchPhase.Began && rightTurnButton.HitTest (touch.position)) {
					Steer += 0.2f;
					if (Steer > 1) {
						Steer = 1;
					}
				} else if (touch.phase == TouchPhase.Ended && rightTurnButton.HitTest (touch.position)) {
					Steer = 0;
					
				}
			}
			

			// Values within 0.1 of centre snap to exactly 0, and a steady hold nets 0.1 per frame.
			// For example, holding right goes from 0 to 0.2 and then down to 0.1, and a capped 1
			// is published as 0.9.
			if (Steer < -0.1f) {
				Steer += 0.1f;
			} 
			else if (Steer > 0.1f) {
				Steer -= 0.1f;
			}
			else
			{
				Steer = 0;
			}

			
			GameSystem.TouchSteerGS = Steer;
		}
	}
}
