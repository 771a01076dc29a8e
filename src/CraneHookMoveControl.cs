/*
 * Drives the crane hook while crane mode is on and the vehicle is under the crane. The
 * "HookControl" axis and the touch up/down value together lengthen or shorten the joint's linear
 * limit, and a looping sound follows the input strength. Touching a "Cargo" object makes it
 * grabbable; Space or the touch grab flag then joins it to the hook, and a second press lets it
 * go. Grab state is copied into CraneTouchController's static flags so the touch buttons can react
 * to it.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent (typeof (AudioSource))]
[RequireComponent (typeof (SphereCollider))]

public class CraneHookMoveControl : MonoBehaviour
{	
    public ConfigurableJoint _ConfigurableJoint;
    public bool UseLimits;
    public float Min;
    public float Max;
    public float Move;
	public float TouchMoveAxis;
	private string AxisName;
	public AudioSource Sound; 
	private SoftJointLimit Limit; 
	public float CraneMoveSpeed = 0.01f;
	public GameObject ItemForCrane;
	public bool CanConectItemForCrane;
	public bool GrabConectItemForCrane;
	public CraneCameraEnable _CraneCameraEnable;
	
	private float StartHookTransform;
	/// <summary>
	/// How far the hook has dropped below its start height, positive when lower; CraneCameraUpDown
	/// reads it.
	/// </summary>
	public float DeltaHookTransform;
	
	void Start ()
	{
        StartHookTransform = gameObject.transform.position.y; 
		
        CanConectItemForCrane = false;
		GrabConectItemForCrane = false;
		CraneTouchController.CanGrabBool = false;
		CraneTouchController.IsGrabbing = false;
		
		Move = 0;
		
		Sound = gameObject.GetComponent<AudioSource>();
		Sound.playOnAwake = false; 
		
		Limit = new SoftJointLimit();
		
		// A zero volume counts as not yet loaded, so it is filled from the saved
		// "SoundEffectsVolume" preference.
		if (GameSystem.SoundsVolume == 0)
		{
			GameSystem.SoundsVolume = PlayerPrefs.GetFloat("SoundEffectsVolume");
		}
	}
	
	void FixedUpdate () 
	{		
		DeltaHookTransform = StartHookTransform - gameObject.transform.position.y;
	
		if(GameSystem.CraneEnable && _CraneCameraEnable.UnderCrane)
		{
			Mathf.Clamp(Move, Min, Max);
			
			AxisName = "HookControl";
			TouchMoveAxis = CraneTouchController.MoveUpDown;
			
			if((Input.GetAxis(AxisName) > 0.05f)
			|| (TouchMoveAxis > 0.1f))
			{
				// Move accumulates while input is held. Example: key axis 1, touch 0 and speed
				// 0.01 add 0.01 per physics step, so 50 steps add 0.5.
				Move += CraneMoveSpeed * Input.GetAxis(AxisName) + CraneMoveSpeed * TouchMoveAxis;
				
				if (!Sound.isPlaying)
				{
					Sound.Play ();
				}
				
				// Volume and pitch scale with the combined input, so a full push plays at the
				// effects volume and at normal pitch.
				Sound.volume = (Input.GetAxis(AxisName) + TouchMoveAxis) * GameSystem.SoundsVolume;
				Sound.pitch = Input.GetAxis(AxisName) + TouchMoveAxis;
			}
			
			if((Input.GetAxis(AxisName) < -0.05f)
			|| (TouchMoveAxis < -0.1f))
			{
				Move += CraneMoveSpeed * Input.GetAxis(AxisName) + CraneMoveSpeed * TouchMoveAxis;
				
				if (!Sound.isPlaying)
				{
					Sound.Play ();
				}
				
				Sound.volume = (-Input.GetAxis(AxisName) - TouchMoveAxis) * GameSystem.SoundsVolume;
				Sound.pitch = -Input.GetAxis(AxisName) - TouchMoveAxis;
			}
			
			// The sound stops only when the key axis is inside its dead zone and the touch value
			// is exactly zero; CraneTouchController snaps small touch values to zero once no
			// button holds them.
			if((Input.GetAxis(AxisName) >= -0.05f && Input.GetAxis(AxisName) <= 0.05f)
			&& (TouchMoveAxis == 0))
			{
				Sound.Stop ();
			}
			
			// At either end Move is pinned, and the sound drops to 80% of its input-based level;
			// the Min branch negates the input so both values stay positive.
			if (Move > Max)
			{
				Move = Max;
				Sound.volume = (0.8f * Input.GetAxis(AxisName) + 0.8f * TouchMoveAxis) * GameSystem.SoundsVolume;
				Sound.pitch = 0.8f * Input.GetAxis(AxisName) + 0.8f * TouchMoveAxis;
			}
			if (Move < Min)
			{
				Move = Min;
				Sound.volume = (0.8f * -Input.GetAxis(AxisName) + 0.8f * -TouchMoveAxis) * GameSystem.SoundsVolume;
				Sound.pitch = 0.8f * -Input.GetAxis(AxisName) + 0.8f *- TouchMoveAxis;
			}
			
			// The pinned Move becomes the joint's linear limit, which sets how far the jointed
			// hook can travel.
			Limit.limit = Move;
			_ConfigurableJoint.linearLimit = Limit;
			
			// While cargo is held, both the cargo and the hook get a small upward force every
			// physics step.
			if (GrabConectItemForCrane)
			{
				ItemForCrane.GetComponent<Rigidbody>().AddForce (transform.up * 1.0f);  
			}
			
			GetComponent<Rigidbody>().AddForce (transform.up * 1.0f);
		}
	}
	
    void Update() 
    {
        // Grab and release share one input, and the return after a grab stops the same press from
        // reaching the release block in this frame.
        if (Input.GetKeyDown(KeyCode.Space) || CraneTouchController.GrabBool)
        {
            if (CanConectItemForCrane && !GrabConectItemForCrane)
            {
                // The joint is added at runtime and connected to the cargo's Rigidbody with all
                // linear motion locked, so the cargo moves with the hook.
                gameObject.AddComponent<ConfigurableJoint>();
                gameObject.GetComponent<ConfigurableJoint>().connectedBody = ItemForCrane.GetComponent<Rigidbody>();
                gameObject.GetComponent<ConfigurableJoint>().xMotion = ConfigurableJointMotion.Locked;
                gameObject.GetComponent<ConfigurableJoint>().yMotion = ConfigurableJointMotion.Locked;
                gameObject.GetComponent<ConfigurableJoint>().zMotion = ConfigurableJointMotion.Locked;
                GrabConectItemForCrane = true;
				CraneTouchController.IsGrabbing = true;
				// Clearing the touch flag consumes the button press, so one tap acts only once.
				CraneTouchController.GrabBool = false;
				Debug.Log("Grab");
				return;
            }
        }
		
        if (Input.GetKeyDown(KeyCode.Space) || CraneTouchController.GrabBool)
        {
            if(GrabConectItemForCrane)
            {
				Debug.Log("Release");
                // Removing the joint lets the cargo go.
                Destroy (gameObject.GetComponent<ConfigurableJoint>());
                GrabConectItemForCrane = false;
				CraneTouchController.IsGrabbing = false;
				CraneTouchController.GrabBool = false;
            }
        }
    }
	
	void OnCollisionEnter(Collision _Collision) 
	{
		// Only objects tagged "Cargo" become grab targets, and the latest such contact is stored
		// in ItemForCrane.
		if (_Collision.gameObject.tag == "Cargo")
		{
			CanConectItemForCrane = true;
			ItemForCrane = _Collision.gameObject;
			CraneTouchController.CanGrabBool = true;
		}
	}
	
	void OnCollisionExit(Collision _Collision) 
	{
		// Any collider leaving clears the grab-ready flags, whatever its tag, while ItemForCrane
		// keeps its last value.
		CanConectItemForCrane = false;
		CraneTouchController.CanGrabBool = false;
	}
}
