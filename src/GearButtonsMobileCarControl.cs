using UnityEngine;

/// <summary>
/// The gear up and gear down buttons of the tilt controls: each press asks Drivetrain for one gear
/// change through GameSystem.
/// </summary>
public class GearButtonsMobileCarControl : MonoBehaviour {

	public GUITexture gearUpButton;
	public GUITexture gearDownButton;


	void Update () 
	{
		if(Time.timeScale > 0)
		{
			// Only a touch that begins on a button counts, so a held finger shifts once.
			foreach (Touch touch in Input.touches) 
			{
				if (touch.phase == TouchPhase.Began && gearUpButton.HitTest (touch.position)) {
					GameSystem.GearUp = true;
				} else if (touch.phase == TouchPhase.Began && gearDownButton.HitTest (touch.position)) {
					GameSystem.GearDown = true;
				}
			}
		}
	}
}
