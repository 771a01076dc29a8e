/*
 * Drives one signal head through red, red-yellow, green and yellow by swapping materials and
 * toggling a stop collider. The parent controller calls StartWork once, then LightsWork on each
 * step the light is active; at the end of a cycle the light passes control on by bumping the
 * controller's index.
 */
using UnityEngine;

public class TrafficLihgt : MonoBehaviour {

	private TraficLightControl Traficlightcontrol;
	
	public Renderer RedLights; 
	public Renderer YellowLights;
	public Renderer GreenLights;
	
	public Material GreenOn;
	public Material GreenOff;
	
	public Material YelowOn;
	public Material YelowOff;
	
	public Material RedOn;
	public Material RedOff;
	
	
	public Collider StopColider;

	public int timer;
	public void StartWork()
	{
		Traficlightcontrol= this.GetComponentInParent<TraficLightControl>();
		RedLight();

	}

	public void LightsWork (int timerRed, int timerGreen) 
	{ 
		// With the controller defaults (timerRed 50, timerGreen 750): red at tick 1, red-yellow at
		// 50, green at 150, yellow at 750, then red and reset at 850.
		timer++;

		if (timer ==1) 
		{
			RedLight();
		}	

		if (timer == timerRed) 
		{
			RedYellowLight();
		} 
		if (timer == timerRed+100) 
		{
			GreenLight();
		}
		if (timer == timerGreen) 
		{
			YellowLight();
		} 
		if (timer == timerGreen+100) 
		{ 
			RedLight(); 
			// Resetting to 0 means the next call to LightsWork makes tick 1, so the cycle starts
			// over on red.
			timer = 0; 
			Traficlightcontrol.NumberPlus();
		}

	}

		private void RedLight()
	{
		RedLights.material = RedOn;
		YellowLights.material =  YelowOff;
		GreenLights.material = GreenOff;
		StopColider.enabled = true;
	}
		private void RedYellowLight()
		{
		RedLights.material = RedOn;
		YellowLights.material = YelowOn;
		GreenLights.material = GreenOff;

	}

		private void YellowLight()
		{
		RedLights.material = RedOff;
		YellowLights.material = YelowOn;
		GreenLights.material = GreenOff;
		
		}
		private void GreenLight()
		{
		RedLights.material = RedOff;
		YellowLights.material = YelowOff;
		GreenLights.material = GreenOn;
		StopColider.enabled = false;
		
		}




}
