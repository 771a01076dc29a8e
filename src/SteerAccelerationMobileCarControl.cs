/*
 * Each frame, publishes tilt steering to GameSystem.TouchSteerGS as the clamped accelerometer x
 * times SteerMultiplier, with the sign flipped whenever accelerometer y is zero or positive.
 */
using UnityEngine;

public class SteerAccelerationMobileCarControl : MonoBehaviour {
	
	private float TouchSteer=0;
	private float rotator;
	public float SteerMultiplier;
	
	void Update () 
	{

		if(Mathf.Clamp(Input.acceleration.y, -1f, 1f) < 0)
		{
			rotator = 1;
		}
		else
		{
			rotator = -1;
		}
		
		GameSystem.TouchSteerGS = SteerMultiplier*rotator*Mathf.Clamp(Input.acceleration.x, -1f, 1f);
		
	}
}
