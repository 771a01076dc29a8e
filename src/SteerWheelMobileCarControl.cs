using UnityEngine;

/// <summary>
/// The steering wheel of the wheel controls: a touch on it steers by where it lies across the wheel,
/// -1 at its left edge and 1 at its right, and the value springs back to centre when released.
/// </summary>
public class SteerWheelMobileCarControl : MonoBehaviour {

	public GUITexture steeringWheel;

	void Update () 
	{
		if(Time.timeScale > 0)
		{
			// With no touch on the wheel it is back at centre.
			float steer = 0;
			foreach (Touch touch in Input.touches) 
			{
				if (steeringWheel.HitTest (touch.position)) {
					steer = (touch.position.x - steeringWheel.pixelInset.x) / steeringWheel.pixelInset.width * 2 - 1;
				}
			}

			// Only written while unpaused, so a pause freezes the last steering value.
			GameSystem.TouchSteerGS = steer;
		}
	}
}
