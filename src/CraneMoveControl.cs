/*
 * Moves one crane part along a chosen local axis while crane mode is on and the vehicle is under
 * the crane. The selected keyboard axis plus the matching touch value from CraneTouchController
 * gives an offset for each physics step. That offset is added to the local X, Y or Z position and,
 * when UseLimits is set, clamped between Min and Max. A looping sound follows the input strength
 * and stops once both inputs are in their dead zones.
 */
using UnityEngine;

[RequireComponent (typeof (AudioSource))]

public class CraneMoveControl : MonoBehaviour
{	
    private Transform CraneTransform;
    
    /// <summary>
    /// Chooses which keyboard axis and touch value drive this part.
    /// </summary>
    public enum _TargetAxis
	{
		Horizontal,
		Vertical
	};
	public _TargetAxis TargetAxis;
	
    /// <summary>
    /// Chooses which local position component is moved.
    /// </summary>
    public enum _TargetDirection
	{
		X, Y, Z
	};
	public _TargetDirection TargetDirection;
    public bool UseLimits;
    public float Min;
    public float Max;
    /// <summary>
    /// An offset for each step, not a position: unlike the hook, it is recalculated from input
    /// every physics step instead of accumulated.
    /// </summary>
    public float Move;
	public float TouchMoveAxis;
	private string AxisName;
	public AudioSource Sound;
	public float CraneMoveSpeed = 0.005f;
	public CraneCameraEnable _CraneCameraEnable;
	
	void Start ()
	{
        CraneTransform = gameObject.transform;
		Move = 0;
		
		Sound = gameObject.GetComponent<AudioSource>();
		Sound.playOnAwake = false; 
	}
	
	void FixedUpdate () 
	{
		if(GameSystem.CraneEnable && _CraneCameraEnable.UnderCrane)
		{
			switch (TargetAxis)
			{
				case _TargetAxis.Horizontal:
					AxisName = "Horizontal";
					TouchMoveAxis = CraneTouchController.MoveHorizontal;
					break;
				case _TargetAxis.Vertical:
					AxisName = "Vertical";
					TouchMoveAxis = CraneTouchController.MoveVertical;
					break;
			}
			
			if((Input.GetAxis(AxisName) > 0.05f)
			|| (TouchMoveAxis > 0.1f))
			{
				// Example: key axis 0.5, touch 0 and speed 0.005 give Move = 0.0025, so the part
				// slides 0.0025 units per physics step.
				Move = CraneMoveSpeed * Input.GetAxis(AxisName) + CraneMoveSpeed * TouchMoveAxis;

				if (!Sound.isPlaying)
				{
					Sound.Play ();
				}
				
				// Volume and pitch rise with the combined input; the negative branch below negates
				// the input so both stay positive when moving the other way.
				Sound.volume = (Input.GetAxis(AxisName) + TouchMoveAxis) * GameSystem.SoundsVolume;
				Sound.pitch = Input.GetAxis(AxisName) + TouchMoveAxis;
			}
			
			if((Input.GetAxis(AxisName) < -0.05f)
			|| (TouchMoveAxis < -0.1f))
			{
				Move = CraneMoveSpeed * Input.GetAxis(AxisName) + CraneMoveSpeed * TouchMoveAxis;
				
				if (!Sound.isPlaying)
				{
					Sound.Play ();
				}
				
				Sound.volume = (-Input.GetAxis(AxisName) - TouchMoveAxis) * GameSystem.SoundsVolume;
				Sound.pitch = -Input.GetAxis(AxisName) - TouchMoveAxis;
			}
			
			// The dead zones here match the start thresholds above: plus or minus 0.05 for the key
			// axis and plus or minus 0.1 for touch.
			if((Input.GetAxis(AxisName) >= -0.05f && Input.GetAxis(AxisName) <= 0.05f)
			&& (TouchMoveAxis >= -0.1f && TouchMoveAxis <= 0.1f))
			{
				// Stopping the motion here keeps the part from drifting once input ends or sits
				// in the dead zone.
				Move = 0;
				Sound.Stop ();
			}
			
			// Each case writes back a whole Vector3 because localPosition is a struct property, so
			// only the chosen component changes.
			switch(TargetDirection)
			{
				case _TargetDirection.X:
					if(UseLimits == true)
					{
						// With limits on, the new coordinate is clamped. Example: Min 0, Max 2, x
						// 1.999 and Move 0.005 give x = 2.
						CraneTransform.localPosition = new Vector3(Mathf.Clamp(CraneTransform.localPosition.x + Move,Min,Max),CraneTransform.localPosition.y,CraneTransform.localPosition.z);
						
						// These checks compare the already clamped position plus Move with the
						// limits, and near an end they set the sound from the input.
						if (CraneTransform.localPosition.x + Move > Max)
						{
							Sound.volume = (1.2f * Input.GetAxis(AxisName) + 0.8f * TouchMoveAxis) * GameSystem.SoundsVolume;
							Sound.pitch = 0.6f * Input.GetAxis(AxisName) + 0.8f * TouchMoveAxis;
						}
						if (CraneTransform.localPosition.x + Move < Min)
						{
							Move = Min;
							Sound.volume = (1.2f * -Input.GetAxis(AxisName) + 0.8f * -TouchMoveAxis) * GameSystem.SoundsVolume;
							Sound.pitch = 0.6f * -Input.GetAxis(AxisName) + 0.8f * -TouchMoveAxis;
						}

					}
					else 
					{
						// With limits off, the offset is added without bounds.
						CraneTransform.localPosition = new Vector3(CraneTransform.localPosition.x + Move,CraneTransform.localPosition.y,CraneTransform.localPosition.z);
					}
					
					break;
					
				case _TargetDirection.Y:
					if(UseLimits == true)
					{
						CraneTransform.localPosition = new Vector3(CraneTransform.localPosition.x,Mathf.Clamp(CraneTransform.localPosition.y + Move,Min,Max),CraneTransform.localPosition.z);

						// For Y and Z the end-of-travel sound is a fixed 80% volume and pitch, not
						// tied to the input.
						if (CraneTransform.localPosition.y + Move > Max)
						{
							Sound.volume = 0.8f * GameSystem.SoundsVolume;
							Sound.pitch = 0.8f;
						}
						if (CraneTransform.localPosition.y + Move < Min)
						{
							Move = Min;
							Sound.volume = 0.8f * GameSystem.SoundsVolume;
							Sound.pitch = 0.8f;
						}

					}
					else 
					{
						CraneTransform.localPosition = new Vector3(CraneTransform.localPosition.x,CraneTransform.localPosition.y + Move,CraneTransform.localPosition.z);
					}
					
					break;
					
				case _TargetDirection.Z:
					if(UseLimits == true)
					{
						CraneTransform.localPosition = new Vector3(CraneTransform.localPosition.x,CraneTransform.localPosition.y,Mathf.Clamp(CraneTransform.localPosition.z + Move,Min,Max));
						
						if (CraneTransform.localPosition.z + Move > Max)
						{
							Sound.volume = 0.8f * GameSystem.SoundsVolume;
							Sound.pitch = 0.8f;
						}
						if (CraneTransform.localPosition.z + Move < Min)
						{
							Move = Min;
							Sound.volume = 0.8f * GameSystem.SoundsVolume;
							Sound.pitch = 0.8f;
						}
						
					}
					else 
					{
						CraneTransform.localPosition = new Vector3(CraneTransform.localPosition.x,CraneTransform.localPosition.y,CraneTransform.localPosition.z + Move);
					}
					
					break;
			}
		}
	}
}
