/*
 * Coordinates the child traffic lights, ticking whichever light or lights the shared index points
 * to once per physics step. Children are gathered in Awake. In Start each one is set to red and
 * the tick thresholds are computed as the inspector values times 50. The index moves on only when
 * an active light finishes its cycle and calls NumberPlus.
 */
using UnityEngine;

public class TraficLightControl : MonoBehaviour {


	[SerializeField] public TrafficLihgt[] Traficlight; 	
	private int timerRed; 
	private int timerGreen;

	private int Number;
	private int Number2;
	
	[SerializeField] public bool RegimeWork;
	
	[Range (0, 50)]
	[SerializeField] public int RedTimes = 1;
	
	[Range (0, 50)]
	[SerializeField] public int GreenTimes = 15;

	void Awake () 
	{
		Traficlight = GetComponentsInChildren<TrafficLihgt>();
	}

	void Start () 
	{
		for (int a=0; a<Traficlight.Length; a++)
		{
			Traficlight[a].StartWork();
		}
		timerRed= RedTimes*50;
		timerGreen= GreenTimes*50;

	}

	void FixedUpdate () 
	{ 
		// In RegimeWork mode only one light cycles at a time.
		if (RegimeWork == true) 
		{
			if (Number >= Traficlight.Length)
			{
				Number=0;
			}

			Traficlight[Number].LightsWork (timerRed, timerGreen);
		} 

		else if (Traficlight.Length >2) 
		{ 
			if (Number >= Traficlight.Length) 
			{
				Number = 0;
			} 
			// Otherwise a light and its next neighbour run together; when Number is the last
			// index, only that light runs.
			Number2 = Number+1;

			Traficlight[Number].LightsWork (timerRed, timerGreen);
			if (Number2 == Traficlight.Length){}
			else
			{
				// Both lights in the pair reach the end of their cycle on the same tick and each
				// calls NumberPlus, so the index moves on by two.
				Traficlight[Number2].LightsWork (timerRed, timerGreen);
			}
		} 
		else 
		{ 
			if (Number >= Traficlight.Length) 
			{
				Number = 0;
			} 
			Number2 = Number+1;

			Traficlight[Number].LightsWork (timerRed, timerGreen);
			if (Number2 == Traficlight.Length) 
			{ 
			} 
			else 
			{
				Traficlight[Number2].LightsWork (timerRed, timerGreen);
			}
		}

	}

	/// <summary>
	/// Wrapping back to 0 is done in FixedUpdate, not here.
	/// </summary>
	public void NumberPlus () 
	{ 
		Number++;
	}

}
