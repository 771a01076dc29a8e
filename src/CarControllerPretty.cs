/*
 * Drives a wheel-collider vehicle from steering, throttle, footbrake and handbrake values, and
 * also dents the body meshes on impact and plays engine and brake sounds. Initialization prepares
 * everything else: it fetches the sibling AITraficCarController, applies the preset named by setup
 * (which writes both car and AI tuning), caches the wheel rotations and the centre of mass, and
 * sets up damage and sound. Each Move call syncs the wheel meshes, steers, refreshes speed, hands
 * out motor torque by drive type, derives engine RPM, runs the automatic gearbox and sounds, and
 * ends with Braking, so its brake torques win for that call. The AI controller's MoveForvard,
 * MoveRear, MoveBrake and Alarm flags choose the branches throughout. Collisions deform meshes in
 * OnCollisionEnter, while FixedUpdate only eases them back when repairNow is set.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Selects which colliders Move drives: indices 0 and 1; indices 2 and 3 plus the extra rear set;
/// or every main and extra collider.
/// </summary>
public enum CarDriveType { FrontWheelDrive, BackWheelDrive, FourWheelDrive }
/// <summary>
/// Sets the unit of speed, so the gearSpeed thresholds, the AI maximumSpeed and the reverse limit
/// of 10 are all compared in this unit.
/// </summary>
public enum SpeedType { MPH, KPH }

/// <summary>
/// Expects a Rigidbody and an AITraficCarController on the same GameObject; Move, GearBox, Sounds
/// and Braking read the controller on every call.
/// </summary>
public class CarControllerPretty : MonoBehaviour {

   /// <summary>
   /// Replaced in Initialization with m_WheelColliders.Length; Braking uses it as the upper bound
   /// when it puts handbrake torque on indices 2 and up.
   /// </summary>
   private int m_WheelLength = 4;
	
	/// <summary>
	/// LoadSetUp matches setup.ToString() against these names, so renaming a member changes which
	/// preset branch matches; none has no branch and leaves the inspector values in place.
	/// </summary>
	public enum Setup
	{
		none,
		UteEmpty,
		AirportBus,
		CopCar,
		VanSeperate,
		CarBags_Station,
		Taxi,
		TruckSeperate,
		small4x4,
		mail_milk_icecream_truck,
		LargeTruck,
		OldCar,
		Limo
	}

	/// <summary>
	/// Supplies the direction, brake and alarm flags and the speed limit that pick most branches
	/// here, and receives the AI values written by LoadSetUp.
	/// </summary>
	private AITraficCarController AICarController;
	
	//Car Setup Parameters
	public Setup setup;
	
	//Car Driving Type
	[SerializeField] private CarDriveType m_CarDriveType = CarDriveType.FourWheelDrive;
	
	//Each Wheel Colliders
	[SerializeField] private WheelCollider[] m_WheelColliders = new WheelCollider[4];
	//Each Wheel Mesh of Corresponding Wheels Above
	[SerializeField] public GameObject[] m_WheelMeshes = new GameObject[4];
	
	//If there is an extra wheel collider config for the rear
	[SerializeField] public WheelCollider[] m_ExtraRearWheelsCollider;
	/// <summary>
	/// Matched by index with m_ExtraRearWheelsCollider in Move, so it needs at least as many
	/// entries.
	/// </summary>
	[SerializeField] private GameObject[] m_ExtraRearWheelsMeshes;
	
	//Apply Engine Torque To Extra Rear Wheel Colliders. As defult always on, but you can disable if it's used for some usage.
	[SerializeField] private bool applyEngineTorqueToExtraRearWheelColliders = true;
	
	//Center of mass vector. moving on x,y and z axis
	[SerializeField] public Vector3 m_CentreOfMassOffset;
	
	//Maximum steering angle of car wheels
	[SerializeField] public float m_MaximumSteerAngle;
    /// <summary>
    /// Copy of m_MaximumSteerAngle taken in Initialization after the preset has been applied.
    /// </summary>
    private float defSteerAngle;
	
	//Steering helper.
	[Range(0, 1)][SerializeField] public float m_SteerHelper;
	
	//Traction control.
	[Range(0, 1)][SerializeField] public float m_TractionControl;
	
	//Downforce value
	[SerializeField] public float m_Downforce = 100f;

	//Top speed
    [SerializeField] public float m_Topspeed = 100f;

	//Full torque.
	[SerializeField] public float m_FullTorqueOverAllWheels;
	private float torque;
	
	//Max Handbrake Torque for handbrake force
	[SerializeField] public float m_MaxHandbrakeTorque;
	
	//How fast the engine RPM will be?
	public float[] gearSpeed;
	
	//MPH or KPH
	[SerializeField] private SpeedType m_SpeedType;

	//Engine torque curve.
	[SerializeField] public int NoOfGears = 5;
	/// <summary>
	/// Indexed by currentGear and evaluated at speed in ApplyMotorTorque, so it needs a curve for
	/// every gear index the gearbox can reach.
	/// </summary>
	public AnimationCurve[] engineTorqueCurve;

	//Simulator Configurations
	[SerializeField] public float m_RevRangeBoundary = 1f;
    [SerializeField] public float m_SlipLimit;
	[SerializeField] public float m_BrakeTorque;
	public Transform m_COM;
	/// <summary>
	/// Filled in Initialization from the local rotations of the first four wheel meshes.
	/// </summary>
	public Quaternion[] m_WheelMeshLocalRotations;
	public Vector3 m_Prevpos, m_Pos;
	/// <summary>
	/// Engine RPM bounds, used by the target RPM formula in Move and by the pitch ratio engineRPM /
	/// maxEngineRPM in Sounds.
	/// </summary>
	int minEngineRPM = 1500;
	int maxEngineRPM = 6000;
	public float m_SteerAngle;
	/// <summary>
	/// In four-wheel drive, Move divides throttle by this value clamped to 1..6; nothing here
	/// writes it.
	/// </summary>
	public int m_GearNum;
	/// <summary>
	/// Index into gearSpeed and engineTorqueCurve; only ChangingGear changes it, after its delay.
	/// </summary>
	private int currentGear;
	/// <summary>
	/// 0 means the engine is fully coupled and 1 fully disengaged; GearBox keeps it in [0,1], and
	/// motor torque and target RPM both scale by 1 - clutchInput.
	/// </summary>
	private float clutchInput;
	/// <summary>
	/// Rigidbody speed in MPH or KPH, refreshed by CapSpeed on each Move and compared by GearBox
	/// and ApplyMotorTorque with their limits.
	/// </summary>
	public float speed;
	/// <summary>
	/// Eased toward the target RPM in Move and read by Sounds to set pitch.
	/// </summary>
	private float engineRPM;
	float m_GearFactor;
	float m_OldRotation;
	float m_CurrentTorque;
	private Rigidbody m_Rigidbody;
	
	//Damage Variables
	public bool useDamage = true;
	/// <summary>
	/// If empty when DamageInit runs, it is filled with every child MeshFilter except the four main
	/// wheel meshes.
	/// </summary>
	public MeshFilter[] deformableMeshFilters;
	/// <summary>
	/// Holds one mesh's vertex positions as captured before any damage; slot i matches
	/// deformableMeshFilters[i].
	/// </summary>
	private struct originalMeshVerts
	{
		public Vector3[] meshVerts;
	}
	originalMeshVerts[] originalMeshData;
	public float randomizeVertices = 1f;
	public float damageRadius = .5f;
	/// <summary>
	/// Repair keeps running while any vertex is at least this far from its original position.
	/// </summary>
	private float minimumVertDistanceForDamagedMesh = 0.002f;
	/// <summary>
	/// True when no repair is pending; a collision that deforms clears it, and a repair pass that
	/// leaves every vertex in place sets it again.
	/// </summary>
	[HideInInspector]public bool sleep = true;
	public float maximumDamage = 0.5f;
	/// <summary>
	/// Collision speed, after the vertical-contact scaling and weighted by the normal alignment,
	/// must reach this value before meshes deform.
	/// </summary>
	private float minimumCollisionForce = 5f;
	public float damageMultiplier = 1f;
	Vector3[] originalMeshDataVector;
	/// <summary>
	/// Requests a repair; Damage clears it once every vertex is back within
	/// minimumVertDistanceForDamagedMesh.
	/// </summary>
	public bool repairNow;
	/// <summary>
	/// Car-local dent offset worked out once per collision that deforms and reused for every
	/// deformable mesh in that collision.
	/// </summary>
	Vector3 localVector;
	/// <summary>
	/// Stays identity here; DeformMesh rotates each vertex offset by it.
	/// </summary>
	Quaternion rot = Quaternion.identity;
	//End do damage variables

	//Check if Grounded or Reversing
	public WheelCollider m_WheelCollidersLeft;
	const float k_ReversingThreshold = 0.01f;

	//Check if Grounded, Skidding, Reversing or Changing Gear
	public bool Skidding { get; private set; }
	/// <summary>
	/// Set from the clamped footbrake in Move; while reversing, the RPM and clutch code reads it as
	/// throttle.
	/// </summary>
	public float BrakeInput{ get; private set; }
	public bool changingGear;
	public float CurrentSteerAngle{ get { return m_SteerAngle; } }
	public float MaxSpeed{ get { return m_Topspeed; } }
	public float Revs{ get; private set; }
	public float AccelInput{ get; private set; }

	//Rigidbody links
	private Rigidbody m_WheelRigidbody;
	private Vector3 fwdUP;

	//Input for Fuel
	private int fuelInput = 1;

	//Audio Clips and Source and Settings
	private AudioSource engineSoundOn;
	public AudioClip engineClipOn;
	private AudioSource engineSoundOff;
	public AudioClip engineClipOff;
	private AudioSource brakeSound;
	public AudioClip brakeClip;
	public float minEngineSoundPitch = .25f;
	public float maxEngineSoundPitch = 2.75f;
	public float minEngineSoundVolume = .05f;
	public float maxEngineSoundVolume = .85f;
	public float maxGearShiftingSoundVolume = .3f;
	public float maxCrashSoundVolume = 1f;
	public float maxWindSoundVolume = .25f;
	public float maxBrakeSoundVolume = .35f;
	public float maxDistanceEnableSource = 40f;  //An extra module. If distance between the player's truck and AI vehicle more than defined, Audio Source getting disabled. Sounds not heard when too far away.
    private GameObject allAudioSources;
	private Transform PlayerCar;
    private Transform m_RigTransform;
	private bool m_StartedSound;
	private bool braketorque;
	/// <summary>
	/// Set once SoundsInitialize has built the audio sources, so Move creates them only on the
	/// first approach and afterward just re-enables them.
	/// </summary>
	private bool InitializePlay;
	private int Red;

	/// <summary>
	/// Runs once before the first frame and scales every volume limit by the global effects volume,
	/// reading the saved preference when the global value is 0. With SoundsVolume 0.5,
	/// maxEngineSoundVolume .85 becomes .425; Sounds later rebuilds four of these limits from
	/// constants, but the engine limits keep this scaled value.
	/// </summary>
	void Start()
	{
        //If general sound volume does not defined, get from player prefs.
        if (GameSystem.SoundsVolume == 0)
        {
            GameSystem.SoundsVolume = PlayerPrefs.GetFloat("SoundEffectsVolume");
        }

        //Clamping and balancing all sounds.
        minEngineSoundVolume = minEngineSoundVolume * GameSystem.SoundsVolume;
        maxEngineSoundVolume = maxEngineSoundVolume * GameSystem.SoundsVolume;
        maxGearShiftingSoundVolume = maxGearShiftingSoundVolume * GameSystem.SoundsVolume;
        maxCrashSoundVolume = maxCrashSoundVolume * GameSystem.SoundsVolume;
        maxWindSoundVolume = maxWindSoundVolume * GameSystem.SoundsVolume;
        maxBrakeSoundVolume = maxBrakeSoundVolume * GameSystem.SoundsVolume;
    }

	public void Initialization()
    {
		// Fetched before LoadSetUp because every preset branch writes fields on this controller.
		AICarController = this.GetComponent<AITraficCarController> ();
		
		m_WheelCollidersLeft = m_WheelColliders[1];
		
		//Local Mesh Rotations
		m_WheelMeshLocalRotations = new Quaternion[4];
		// Braking loops up to this length, so it is read from the collider array rather than
		// assumed to be 4.
		m_WheelLength = m_WheelColliders.Length;
		
		//Loading Setup Presets
		LoadSetUp(setup.ToString());
		
		// Needs an object tagged Car in the scene; its distance from this vehicle decides here and
		// in Move whether this vehicle's audio is on.
		PlayerCar = GameObject.FindGameObjectWithTag("Car").transform;
		// Only the first four wheel meshes are cached, matching the fixed four-wheel loop in Move.
		for (int i = 0; i < 4; i++)
		{
			m_WheelMeshLocalRotations[i] = m_WheelMeshes[i].transform.localRotation;
		}

		//COM Settings
		m_CentreOfMassOffset = new Vector3(m_COM.localPosition.x, m_COM.localPosition.y, m_COM.localPosition.z);
		// The centre of mass comes from the m_COM marker's local position and goes to the
		// rigidbody attached to wheel 0, so moving that marker moves the balance point.
		m_WheelColliders[0].attachedRigidbody.centerOfMass = m_CentreOfMassOffset;
		
		//RigidBody Linking
		m_WheelRigidbody = m_WheelColliders[0].attachedRigidbody;
		fwdUP = transform.up;
		
		//Max Handbrake Torque
		m_MaxHandbrakeTorque = float.MaxValue;
		
		//Starting damage
		if (useDamage)
        {
			DamageInit();
		}
		
		//Rigidbody Linking
		m_Rigidbody = GetComponent<Rigidbody>();
        m_RigTransform = m_Rigidbody.transform;

		//Set the torque
		m_CurrentTorque = m_FullTorqueOverAllWheels;

		//saving default SA
		defSteerAngle = m_MaximumSteerAngle;

        //Check conditions for sounds
        float dist = Vector3.Distance(PlayerCar.position, m_RigTransform.position);

        //Set initialize sounds.
        if (!m_StartedSound && dist < maxDistanceEnableSource)
        {
            // Builds the three sources only if the car starts within maxDistanceEnableSource of
            // the player car; otherwise Move builds them the first time it comes in range.
            SoundsInitialize();
            StartSound();
        }
    }
	
	/// <summary>
	/// Only repair happens here; the denting itself is done in OnCollisionEnter.
	/// </summary>
	void FixedUpdate()
	{
		
		//Update Damage
		if (useDamage)
        {
			Damage();
		}
		
	}
	
	//Initializing Damage. If there is no deformable meshes attached, find automatically.
	public void DamageInit()
    {
		
		// Collects meshes only when the inspector list is empty; a filled list is used as given.
		if (deformableMeshFilters.Length == 0)
        {

			MeshFilter[] damageableMeshFilters = GetComponentsInChildren<MeshFilter>();
			List<MeshFilter> bufferMesh = new List<MeshFilter>();

			foreach (MeshFilter MF in damageableMeshFilters)
            {
				// Comparing GameObjects leaves the four main wheel meshes out of the list, so they
				// are never dented.
				if (MF.gameObject != m_WheelMeshes[0].gameObject && MF.gameObject != m_WheelMeshes[1].gameObject && MF.gameObject != m_WheelMeshes[2].gameObject && MF.gameObject != m_WheelMeshes[3].gameObject)
                {
					bufferMesh.Add(MF);
				}
            }

			deformableMeshFilters = bufferMesh.ToArray();

		}
		
		// The snapshot is taken after the list is final, so originalMeshData slots line up with
		// deformableMeshFilters.
		LoadOriginalMeshData();
		
	}

	//Just caching original normal mesh data
	void LoadOriginalMeshData()
    {
		
		originalMeshData = new originalMeshVerts[deformableMeshFilters.Length];
		
		for (int i = 0; i < deformableMeshFilters.Length; i++)
        {
			// Each filter's current vertices become its reference shape for repair and for the
			// maximumDamage cap.
			originalMeshData[i].meshVerts = deformableMeshFilters[i].mesh.vertices;
		}
		
	}
	
	//Damage
	void Damage(){
		
		// Works only while a repair is both pending and requested. sleep is set true first and
		// flipped back by any vertex still out of place, so one pass decides whether more frames
		// are needed.
		if (!sleep && repairNow)
        {
			
			sleep = true;
			
			for (int i = 0; i < deformableMeshFilters.Length; i++)
            {

				Vector3[] vertices = deformableMeshFilters[i].mesh.vertices;
				
				// Takes the snapshot if it was never taken, for example when useDamage was off
				// during Initialization.
				if (originalMeshData == null)
                {
					LoadOriginalMeshData();
				}
				
				for (int v = 0; v < vertices.Length; v++)
                {
					
					// Each pass moves a vertex by 2 × deltaTime of its remaining gap; at deltaTime
					// 0.02 that is 4%, so the return slows as it nears the original.
					vertices[v] += ((originalMeshData[i].meshVerts[v] - vertices[v])) * (Time.deltaTime * 2f);
					
					if ((originalMeshData[i].meshVerts[v] - vertices[v]).magnitude >= minimumVertDistanceForDamagedMesh)
						sleep = false;
				}
				
				// The changed array is written back, then normals and bounds are rebuilt so
				// lighting and culling match the new shape.
				deformableMeshFilters[i].mesh.vertices = vertices;
				deformableMeshFilters[i].mesh.RecalculateNormals();
				deformableMeshFilters[i].mesh.RecalculateBounds();
				
			}
			
			// repairNow stays true until every vertex of every mesh is within the threshold.
			if (sleep)
				repairNow = false;
			
		}
	}

	//On Collision Enter
	void OnCollisionEnter(Collision collision)
    {
		if (useDamage)
        {
			
			Vector3 relativeVelocity = collision.relativeVelocity;
			// Scales the impact by 1 − |up·normal|: a contact whose normal matches the car's up
			// axis, such as landing on flat ground, scales to 0, while a side hit with a
			// horizontal normal keeps its full velocity.
			relativeVelocity *= 1 - Mathf.Abs(Vector3.Dot(transform.up, collision.contacts[0].normal));
			
			// cos measures how directly the scaled velocity points along the first contact's
			// normal, from 0 for a graze to 1 for a head-on hit.
			float cos = Mathf.Abs(Vector3.Dot(collision.contacts[0].normal, relativeVelocity.normalized));
			
			// A head-on 10 m/s hit with a horizontal normal gives 10 × 1 = 10, above the threshold
			// of 5; a 10 m/s graze at cos 0.3 gives 3 and is ignored.
			if (relativeVelocity.magnitude * cos >= minimumCollisionForce)
            {
				
				sleep = false;
				// With damageMultiplier 1, that 10 m/s hit gives a local offset of length 0.2.
				localVector = transform.InverseTransformDirection(relativeVelocity) * (damageMultiplier / 50f);
				
				if (originalMeshData == null)
                {
					LoadOriginalMeshData();
				}
				
				for (int i = 0; i < deformableMeshFilters.Length; i++)
                {
					
					// cos is divided by each mesh's x world scale, so a mesh scaled by 2 gets half
					// the local-space offset.
					DeformMesh(deformableMeshFilters[i].mesh, originalMeshData[i].meshVerts, collision, cos / deformableMeshFilters[i].transform.lossyScale.x, deformableMeshFilters[i].transform, rot, deformableMeshFilters[i].transform.lossyScale.x);
					
				}
			}
		}
	}
	
	//Deform processor
	void DeformMesh(Mesh mesh, Vector3[] originalMesh, Collision collision, float cos, Transform meshTransform, Quaternion rot, float MeshScale)
    {

		// Every contact point of the collision is applied in turn to one vertex array, which is
		// written back once at the end.
		Vector3[] vertices = mesh.vertices;
		
		foreach (ContactPoint contact in collision.contacts)
        {
			
			// Contact points are moved into the mesh's local space so their distances compare
			// directly with vertex positions.
			Vector3 point = meshTransform.InverseTransformPoint(contact.point);
			
			for (int i = 0; i < vertices.Length; i++)
            {
				
				Vector3 dist = point - vertices[i];
				
				if (dist.magnitude < damageRadius)
                {
					// The push falls off linearly with distance: with damageRadius 0.5, a vertex
					// 0.25 away gets half of localVector × cos, plus a random jitter of length
					// randomizeVertices / 500, which is 0.002 at the default of 1.
					vertices[i] += rot * (localVector * ((damageRadius - ((point - vertices[i]).magnitude)) / damageRadius) * cos +
						(UnityEngine.Random.onUnitSphere * (randomizeVertices / 500f)));

					// A maximumDamage of 0 or less turns the cap off.
					if (maximumDamage > 0)
                    { // Max cap
						
						Vector3 dist2 = vertices[i] - originalMesh[i];
						if (dist2.magnitude > maximumDamage)
                        {
							// Pulls a vertex back along its current direction so it is at most
							// maximumDamage from its original position: with 0.5, a vertex pushed
							// 0.7 away ends 0.5 away. originalMesh is indexed per vertex, so it
							// must have as many vertices as the mesh.
							vertices[i] = originalMesh[i] + (vertices[i] - originalMesh[i]).normalized * maximumDamage;
						}
						
					}
					
				}
			}
		}
		
		mesh.vertices = vertices;
		mesh.RecalculateNormals();
		mesh.RecalculateBounds();
		
	}

	// Movement Code Parts
	public void Move(float steering, float accel, float footbrake, float handbrake)
    {

		//Wheel Mesh and Rotation
		for (int i = 0; i < 4; i++)
        {
			
			//Quaternion and Vector3 Linking. So, it can be handled easily with just wheel colliders.
			Quaternion quat;
			Vector3 position;
			// Wheel meshes first take their colliders' world poses, which carry suspension travel,
			// spin and steer.
			m_WheelColliders[i].GetWorldPose(out position, out quat);
			
			//Apply position and rotation to wheel meshes.
			m_WheelMeshes[i].transform.position = position;
			m_WheelMeshes[i].transform.rotation = quat;
		}
		
		//Extra wheel rotations
		if (m_ExtraRearWheelsCollider.Length > 0)
        {
			
			for (int i = 0; i < m_ExtraRearWheelsCollider.Length; i++)
            {
				Quaternion quat;
				Vector3 position;
				// Extra rear meshes follow their colliders in the same way, matched by index.
				m_ExtraRearWheelsCollider[i].GetWorldPose(out position, out quat);
				m_ExtraRearWheelsMeshes[i].transform.position = position;
				m_ExtraRearWheelsMeshes[i].transform.rotation = quat;
			}
		}
		
		//clamping values
		steering = Mathf.Clamp(steering, -1, 1);
		// The clamped throttle and footbrake are also published through AccelInput and BrakeInput,
		// which the RPM, clutch and sound code read later in this call.
		AccelInput = accel = Mathf.Clamp(accel, 0, 1);
		BrakeInput = footbrake = Mathf.Clamp(footbrake, 0, 1);
		handbrake = Mathf.Clamp(handbrake, 0, 1);
		
		//read input for steering.
		m_SteerAngle = steering * m_MaximumSteerAngle;
		
		//Steering for front wheels.
        ApplySteering(m_WheelColliders[0], m_SteerAngle);
        // Only colliders 0 and 1 steer; steering 0.5 with a 35° preset turns both to 17.5°.
        ApplySteering(m_WheelColliders[1], m_SteerAngle);

        // Refreshes speed from the rigidbody before ApplyMotorTorque and GearBox compare it with
        // their limits.
        CapSpeed(AICarController.maximumSpeed);
		
		//Set Car's Driving Type
        switch (m_CarDriveType)
        {
            case CarDriveType.FrontWheelDrive:
                // Front drive splits the full torque between the two front colliders; with 1530,
                // each gets 765 before the clutch, throttle and curve scaling.
                ApplyMotorTorque(m_WheelColliders[0], m_CurrentTorque / 2f, footbrake, accel);
                ApplyMotorTorque(m_WheelColliders[1], m_CurrentTorque / 2f, footbrake, accel);
                break;
            case CarDriveType.BackWheelDrive:
                ApplyMotorTorque(m_WheelColliders[2], m_CurrentTorque / 2f, footbrake, accel);
                // Rear drive gives the same half share to colliders 2 and 3.
                ApplyMotorTorque(m_WheelColliders[3], m_CurrentTorque / 2f, footbrake, accel);

				//If there is extra rear wheel colliders, apply motor torque to them too.
                if (m_ExtraRearWheelsCollider.Length > 0 && applyEngineTorqueToExtraRearWheelColliders)
                {
                    // Each extra rear wheel also gets half the full torque, so the total torque
                    // applied grows with their count.
                    foreach (WheelCollider wheel in m_ExtraRearWheelsCollider)
		            {	
					    ApplyMotorTorque(wheel, m_CurrentTorque / 2f, footbrake, accel);
		            }
                }
                break;
			case CarDriveType.FourWheelDrive:
				foreach (WheelCollider wheel in m_WheelColliders) {
					// Each main collider gets a quarter of the torque, with throttle divided by
					// m_GearNum clamped to 1..6: m_GearNum 0 or 1 leaves throttle as is, and 3
					// cuts it to a third. The extra rear wheels below get the undivided throttle.
					ApplyMotorTorque(wheel, m_CurrentTorque / 4f, footbrake, accel / Mathf.Clamp(m_GearNum, 1, 6));
				}

				//If there is extra rear wheel colliders, apply motor torque to them too.
				if (m_ExtraRearWheelsCollider.Length > 0 && applyEngineTorqueToExtraRearWheelColliders)
                {
                    foreach (WheelCollider wheel in m_ExtraRearWheelsCollider)
		            {
					    ApplyMotorTorque(wheel, m_CurrentTorque / 4f, footbrake, accel);
                    }
                }         
                break;
        }
		
		float targetEngineRPM = 0f;
        // Wheel-based speed: the average of front-wheel rpm × radius, divided by a fixed 3.25 and
        // taken as absolute, so reversing also gives a positive value.
        float Speed = Mathf.Abs((m_WheelColliders[0].rpm * m_WheelColliders[0].radius + m_WheelColliders[1].rpm * m_WheelColliders[1].radius) / 2f) / 3.25f;

        if (AICarController.MoveForvard)
        {
            // Blends a gear-scaled curve with clutch-driven revving. Gear 0, Speed 5, gearSpeed[0]
            // 8, clutch 0: t = 5/10 = 0.5, Lerp(−1500, 6000, 0.5) = 2250, plus 1500 gives 3750.
            // With clutch 1 it becomes throttle × 6000, clamped to at least 1500.
            targetEngineRPM = Mathf.Clamp(((Mathf.Lerp(-minEngineRPM * (currentGear + 1), maxEngineRPM, Speed / (gearSpeed[currentGear] * 1.25f)) + minEngineRPM) * (1f - clutchInput)) + clutchInput * AccelInput * maxEngineRPM, minEngineRPM * clutchInput, maxEngineRPM);
        }
        else
        {
            if (AICarController.MoveRear)
                {
                // Reversing uses BrakeInput as throttle in the same formula; if neither direction
                // flag is set, the target stays 0.
                targetEngineRPM = Mathf.Clamp(((Mathf.Lerp(-minEngineRPM * (currentGear + 1), maxEngineRPM, Speed / (gearSpeed[currentGear] * 1.25f)) + minEngineRPM) * (1f - clutchInput)) + clutchInput * BrakeInput * maxEngineRPM, minEngineRPM * clutchInput, maxEngineRPM);
            }
           
        }

        //Calculating engine RPM
        engineRPM = Mathf.Lerp(engineRPM, (targetEngineRPM + Random.Range(-50f, 50f)) * fuelInput, Time.deltaTime * 2f);
		
		//Resetting Fuel Input
		fuelInput = 1;
		
		//Handbrake
		if(handbrake > 0f)
		{
			// Any handbrake above 0 first puts m_MaxHandbrakeTorque on every main wheel; Braking
			// at the end of Move then overwrites some or all of these in the same call.
			float handTorque = m_MaxHandbrakeTorque;
			foreach (WheelCollider wheel in m_WheelColliders)
			{
				wheel.brakeTorque = handTorque;
			}

			// braketorque records that handbrake torque was applied, so the reset to 0 runs only
			// once, on release.
			braketorque = true;
		} 
		else if (braketorque)
		{
			foreach (WheelCollider wheel in m_WheelColliders)
			{
				wheel.brakeTorque = 0f;
			}

			braketorque = false;
		}
		
		//Gear up and down with given speed.
		GearBox(handbrake);
		
		//Initializing Sounds
		if (!AICarController.Alarm)
        {
			
			//Check conditions for sounds
			float dist = Vector3.Distance (PlayerCar.position, m_RigTransform.position);
			
			// Audio is turned off beyond maxDistanceEnableSource from the player car and back on
			// inside it; this whole block is skipped while the AI Alarm flag is set.
			if (m_StartedSound && dist > maxDistanceEnableSource)
				StopSound();
			
			if (!m_StartedSound && dist < maxDistanceEnableSource)
            {
				// Sources are built only on the first approach; later approaches just re-enable
				// them.
				if (!InitializePlay)
					SoundsInitialize();
				StartSound();
			}

            //Sounding the vehicle
            if (dist < maxDistanceEnableSource)
            {
                Sounds(AccelInput, BrakeInput);
            }

        }
		
		//Braking
		Braking(footbrake, handbrake);
	}
	
	//Gearbox
	public void GearBox(float handbrake)
	{
		
		//Clutch and Auto Gear Box
		if (speed <= gearSpeed[0])
        {

			// Below the first shift speed the clutch works as a launch clutch. With throttle 1 at
			// Speed 4 and gearSpeed[0] 8, the inner Lerp(.25, 0, 0.5) gives 0.125 and the outer
			// Lerp gives 0.125; with throttle 0 the target is 1. A handbrake of 0.1 or more pushes
			// it toward 1.
			if (handbrake < 0.1f)
            {
				
				float Speed = Mathf.Abs((m_WheelColliders[0].rpm * m_WheelColliders[0].radius + m_WheelColliders[1].rpm * m_WheelColliders[1].radius) / 2f) / 3.25f;

                if (AICarController.MoveForvard)
                {
                    // The rate deltaTime × 50 reaches 1 at deltaTime 0.02, so at that step the
                    // clutch jumps straight to its target.
                    clutchInput = Mathf.Lerp(clutchInput, Mathf.Lerp(1f, Mathf.Lerp(.25f, 0f, Speed / gearSpeed[0]), AccelInput), Time.deltaTime * 50f);
                }
                else
                {
                    if (AICarController.MoveRear)
                    clutchInput = Mathf.Lerp(clutchInput, Mathf.Lerp(1f, Mathf.Lerp(.25f, 0f, Speed / gearSpeed[0]), BrakeInput), Time.deltaTime * 50f);
                }
			}
			else
            {
				clutchInput = Mathf.Lerp(clutchInput, 1f, Time.deltaTime * 10f);
			}
			
		}
        else
        {
			// Above the first shift speed the clutch disengages while a shift is in progress and
			// re-engages otherwise, at rate deltaTime × 10.
			if(changingGear)
            {
				clutchInput = Mathf.Lerp(clutchInput, 1f, Time.deltaTime * 10f);
			}
            else
            {
				clutchInput = Mathf.Lerp(clutchInput, 0f, Time.deltaTime * 10f);
			}
		}
		
		//Capping Clutch
		if (clutchInput > 1f)
			clutchInput = 1f;
		// Capping keeps every 1 − clutchInput factor in torque and RPM between 0 and 1.
		if (clutchInput < 0f)
			clutchInput = 0f;
		
		//Gearing Up and Down
		if (currentGear < gearSpeed.Length - 1 && changingGear == false && speed >= gearSpeed[currentGear] * 1.1f && m_WheelColliders[0].rpm > 0f)
        {
			// Upshifts when speed reaches 110% of the current gear's speed and front wheel 0 rolls
			// forward: with {8,17,24,33,50}, gear 0 shifts at 8.8 and gear 4 is the top.
			// StartCoroutine runs ChangingGear up to its first yield at once, so changingGear is
			// already true for the downshift test below.
			StartCoroutine("ChangingGear", currentGear + 1);
		}
		
		if ((currentGear > 0) && (changingGear == false) && (speed < gearSpeed[currentGear - 1] * .9f))
        {
			// Downshifts when speed falls under 90% of the next lower gear's speed, so from gear 1
			// that means below 7.2; the gap between 8.8 and 7.2 keeps the box from hunting.
			StartCoroutine("ChangingGear", currentGear - 1);
		}
	}
	
	//Switching Gears
	IEnumerator ChangingGear(int gear)
    {
		// changingGear makes shifts happen one at a time; the new gear takes effect only after the
		// half-second wait, while GearBox eases the clutch toward disengaged.
		changingGear = true;
		yield return new WaitForSeconds(0.5f);
		changingGear = false;
		
		currentGear = gear;
	}
	
	//Initializing sounds
	public void SoundsInitialize()
    {

		// The flag is set first so Move never builds a second set.
		InitializePlay = true;

		// The three sources share the same distances and flags and differ only in name and clip.
		engineSoundOn = RCCCreateAudioSource.NewAudioSource(gameObject, "Engine Sound On AudioSource", 5f, maxDistanceEnableSource, 0f, engineClipOn, true, true, false);
		engineSoundOff = RCCCreateAudioSource.NewAudioSource(gameObject, "Engine Sound Off AudioSource", 5f, maxDistanceEnableSource, 0f, engineClipOff, true, true, false);
		brakeSound = RCCCreateAudioSource.NewAudioSource(gameObject, "Brake Sound AudioSource", 5f, maxDistanceEnableSource, 0f, brakeClip, true, true, false);

	}
	
	public void StartSound()
    {
		m_StartedSound = true;

        // Only engineSoundOn is checked because SoundsInitialize builds all three sources
        // together.
        if (engineSoundOn != null)
        {
			engineSoundOn.enabled = true;
			engineSoundOff.enabled = true;
			brakeSound.enabled = true;
		}
	}
	
	public void StopSound()
    {
		m_StartedSound = false;

		if (engineSoundOn != null)
         {
			engineSoundOn.enabled = false;
			engineSoundOff.enabled = false;
			brakeSound.enabled = false;
		}
	}
	
	//Sounding
	public void Sounds(float gasInput, float brakeInput)
    {

		// Plays nothing unless StartSound ran more recently than StopSound.
		if (m_StartedSound)
        {

			//Just default Audio Source Volume Management, at the effects volume
			maxGearShiftingSoundVolume = .3f * GameSystem.SoundsVolume;
			maxCrashSoundVolume = 1f * GameSystem.SoundsVolume;
			maxWindSoundVolume = .25f * GameSystem.SoundsVolume;
			maxBrakeSoundVolume = .35f * GameSystem.SoundsVolume;
			
			if (engineSoundOn)
            {

				if (AICarController.MoveForvard)
                {
                    // The target is 1 clamped into [minEngineSoundVolume, maxEngineSoundVolume],
                    // which equals maxEngineSoundVolume while that is at most 1; at deltaTime 0.02
                    // the Lerp reaches it in one step.
                    engineSoundOn.volume = Mathf.Lerp(engineSoundOn.volume, Mathf.Clamp(1f, minEngineSoundVolume, maxEngineSoundVolume), Time.deltaTime * 50f);
                }

                if (AICarController.MoveRear)
                {
                    engineSoundOn.volume = Mathf.Lerp(engineSoundOn.volume, Mathf.Clamp(1f, minEngineSoundVolume, maxEngineSoundVolume), Time.deltaTime * 50f);
                }
				
				// Pitch follows engine RPM: 3000 of 6000 maps halfway between .25 and 2.75, which
				// is 1.5.
				engineSoundOn.pitch = Mathf.Lerp(engineSoundOn.pitch, Mathf.Lerp(minEngineSoundPitch, maxEngineSoundPitch, engineRPM / maxEngineRPM), Time.deltaTime * 50f);
				
			} 
		
			if (engineSoundOff)
            {

                if (AICarController.MoveForvard)
                {
                    // The target is 0 clamped into [minEngineSoundVolume, .5], which gives
                    // minEngineSoundVolume while that is at most .5.
                    engineSoundOff.volume = Mathf.Lerp(engineSoundOff.volume, Mathf.Clamp(0f, minEngineSoundVolume, .5f), Time.deltaTime * 50f);
                }

                if (AICarController.MoveRear)
                {
                    engineSoundOff.volume = Mathf.Lerp(engineSoundOff.volume, Mathf.Clamp(0f, minEngineSoundVolume, .5f), Time.deltaTime * 50f);
                }

                engineSoundOff.pitch = Mathf.Lerp(engineSoundOff.pitch, Mathf.Lerp(minEngineSoundPitch, maxEngineSoundPitch, engineRPM / maxEngineRPM), Time.deltaTime * 50f);
				
			} 
		
			if (AICarController.MoveForvard)
            {
				// Brake volume grows with footbrake and with front wheel 0's rpm relative to
				// m_Topspeed, both limited to [0,1]: full brake at rpm 50 with top speed 100 gives
				// half of maxBrakeSoundVolume.
				brakeSound.volume = Mathf.Lerp(0f, maxBrakeSoundVolume, Mathf.Clamp01(brakeInput) * Mathf.Lerp(0f, 1f, m_WheelColliders[0].rpm / m_Topspeed));
			}

            if (AICarController.MoveRear)
            {
                // Reversing mutes the brake sound, since footbrake then acts as the reverse
                // throttle.
                brakeSound.volume = 0;
            }
            
		}
		
	}
	
	//Cap speed
	private void CapSpeed(float maxspeed)
    {
		// Converts rigidbody speed from metres per second: 10 m/s gives about 22.4 MPH or 36 KPH.
		switch(m_SpeedType)
        {
			 case SpeedType.MPH:
				  speed = m_Rigidbody.velocity.magnitude * 2.23693629f;
                  break;
			 
			 case SpeedType.KPH:
				  speed = m_Rigidbody.velocity.magnitude * 3.6f;					   
		          break;
		}
	}
	
	//Apply Steering to Set Wheel Colliders
	public void ApplySteering(WheelCollider wc, float steering)
    {
        // Clamps again to m_MaximumSteerAngle, so callers passing a raw angle cannot go past it.
        wc.steerAngle = Mathf.Clamp(steering, -m_MaximumSteerAngle, m_MaximumSteerAngle);
    }
	
	//Applying Motor Torques with AWD, RWD or FWD
	public void ApplyMotorTorque(WheelCollider wc, float torque, float BrakeInput, float AccelInput)
    {

        //Capping Speed by given value on inspection
        if (speed > AICarController.maximumSpeed || Mathf.Abs(m_WheelColliders[0].rpm) > 3000 || Mathf.Abs(m_WheelColliders[1].rpm) > 3000)
        {
            // Drive torque drops to 0 once speed passes the AI maximumSpeed or either front
            // collider spins past 3000 rpm; brake torque is not touched here.
            torque = 0;
        }

        if (AICarController.MoveRear)
        {
            // Reverse drive adds no torque above a speed of 10 in the chosen unit.
            if (speed > 10)
                torque = 0;
        }

		if(AICarController.MoveForvard)
        {

            if (!AICarController.MoveBrake)
            {
          // Forward torque is torque × (1 − clutch) × throttle × gear curve at the current speed;
          // 765 with clutch 0, throttle 1 and a curve value of 0.8 gives 612. Here AccelInput and
          // BrakeInput are the parameters, not the properties of the same names. While MoveBrake
          // is set, motorTorque is not written and keeps its last value.
          wc.motorTorque = torque * (1f - clutchInput) * Mathf.Clamp(AccelInput * fuelInput, 0f, 1f)
					 * engineTorqueCurve[currentGear].Evaluate(speed);
            }
			} 

        if(AICarController.MoveRear)
        {

            if (!AICarController.MoveBrake)
            {
                // Reverse uses negative torque scaled by the footbrake argument and no curve; if
                // both direction flags are set, this write comes last and wins.
                wc.motorTorque = -torque * (1f - clutchInput) * BrakeInput;
            }
		} 
	}

	//Applying Brake Torques to Wheel Colliders
	public void ApplyBrakeTorque(WheelCollider wc, float brake)
    {
        wc.brakeTorque = brake;
    }

	//Braking system. Input for braking 0-1 between 1 full brake, handbrake for handbrake input 0-1 between 1 full brake. You can also bypass it as 1f for full brake
	public void Braking(float brakeInput, float handbrake)
    {
		// One branch runs on every call, because reaching the last test means MoveBrake is false.
		// A handbrake above 0.1 brakes only indices 2 and up plus the extra rear set, at 1.25 ×
		// m_BrakeTorque × handbrake (25000 at full handbrake with 20000); the front wheels keep
		// the torque Move set earlier.
		if(handbrake > 0.1f)
        {
			for (int i = 2; i < m_WheelLength; i++)
            {
				ApplyBrakeTorque(m_WheelColliders[i], (m_BrakeTorque * 1.25f) * handbrake);
			}
			
			if (m_ExtraRearWheelsCollider.Length != 0) // if there is extra rear wheel colliders, apply brake torque to them too.
            {
				for (int i = 0; i < m_ExtraRearWheelsCollider.Length; i++)
                {
					ApplyBrakeTorque(m_ExtraRearWheelsCollider[i], (m_BrakeTorque * 1.25f) * handbrake);
				}
			}
			
		} else if (AICarController.MoveBrake || (brakeInput > 0.1f && AICarController.MoveForvard))
        {
			foreach (WheelCollider wheel in m_WheelColliders)
            {
				// Main wheels scale with brakeInput, so MoveBrake with brakeInput 0 leaves them at
				// 0, while the extra rear wheels below always get the full m_BrakeTorque.
				ApplyBrakeTorque(wheel, m_BrakeTorque * brakeInput);
			}
			
			if (m_ExtraRearWheelsCollider.Length != 0) //... same as down
            {
				for (int i = 0; i < m_ExtraRearWheelsCollider.Length; i++)
                {
					ApplyBrakeTorque(m_ExtraRearWheelsCollider[i], m_BrakeTorque * 1f);
				}
			}
			
		} else if (!AICarController.MoveBrake || AICarController.MoveRear)
        {
			foreach (WheelCollider wheel in m_WheelColliders)
            {
				// Releasing every wheel here also undoes the handbrake torque Move applied for
				// handbrake values between 0 and 0.1.
				ApplyBrakeTorque(wheel, 0);
			}
			
			if (m_ExtraRearWheelsCollider.Length != 0) // This is done due to spilt wheel issue. even if handbrake not applied, if there is split mesh wheels; force brake torque to 0
            {
				for (int i = 0; i < m_ExtraRearWheelsCollider.Length; i++)
                {
					ApplyBrakeTorque(m_ExtraRearWheelsCollider[i], 0f);
				}
			}
			
		}
		
	}
	
	//Complete Loading SetUp.
	public void LoadSetUp(string setupToString)
    {
		// Each branch overwrites the car tuning, the gearSpeed table and the AI controller's
		// sensing and speed fields, then sets setup to the matching value; an unknown name or none
		// changes nothing. Initialization later replaces the preset's m_MaxHandbrakeTorque with
		// float.MaxValue.
		if (setupToString == Setup.UteEmpty.ToString())
		{
			
			//Car Settings
			m_MaximumSteerAngle = 35f;
			m_SteerHelper = .6f;
			m_TractionControl = 1f;
			m_FullTorqueOverAllWheels = 1530f;
			m_MaxHandbrakeTorque = 1e+21f;
			m_Downforce = 80f;
			m_Topspeed = 100f;
			NoOfGears = 6;
			// NoOfGears 6 gives five shift speeds, so the gearbox uses indices 0 to 4 and
			// engineTorqueCurve needs at least five curves.
			gearSpeed = new float[NoOfGears - 1];
			gearSpeed[0] = 8f;
			gearSpeed[1] = 17f;
			gearSpeed[2] = 24f;
			gearSpeed[3] = 33f;
            gearSpeed[4] = 50f;
            m_RevRangeBoundary = .5f;
            m_SlipLimit = .05f;
            m_BrakeTorque = 20000f;

            //IA Car Controller Settings
            AICarController.wideRayLength = 9;
            AICarController.tightRayLength = 9;
            AICarController.sideRayLength = 3;
            AICarController.raycastLength = 6f;
            AICarController.withray = 1.1f;
            AICarController.StopColDistMilt = 6;
            AICarController.StopDistMilt = 6;
            AICarController.AIreversDist = 4.5f;
            AICarController.nextWaypointPassRadius = 4;
            AICarController.limitSpeed = true;
            // ApplyMotorTorque compares this with speed in m_SpeedType units and cuts drive torque
            // above it.
            AICarController.maximumSpeed = 25;

            //Setup
            setup = Setup.UteEmpty;
        }
        else if (setupToString == Setup.AirportBus.ToString())
        {

            //Car Settings
            m_MaximumSteerAngle = 49f;
            m_SteerHelper = .6f;
            m_TractionControl = 1f;
            m_FullTorqueOverAllWheels = 4800f;
            m_MaxHandbrakeTorque = 1e+21f;
            m_Downforce = 100f;
            m_Topspeed = 80f;
            NoOfGears = 6;
            // The shift speeds match the other presets; the bus differs mainly in torque 4800,
            // steer angle 49 and AI top speed 17.
            gearSpeed = new float[NoOfGears - 1];
            gearSpeed[0] = 8f;
            gearSpeed[1] = 17f;
            gearSpeed[2] = 24f;
            gearSpeed[3] = 33f;
            gearSpeed[4] = 50f;
            m_RevRangeBoundary = 1f;
            m_SlipLimit = .3f;
            m_BrakeTorque = 20000f;

            //IA Car Controller Settings
            AICarController.wideRayLength = 12;
            AICarController.tightRayLength = 12;
            AICarController.sideRayLength = 4;
            AICarController.raycastLength = 11f;
            AICarController.withray = 1.3f;
            AICarController.StopColDistMilt = 10f;
            AICarController.StopDistMilt = 9f;
            AICarController.AIreversDist = 8f;
            AICarController.nextWaypointPassRadius = 6;
            AICarController.limitSpeed = true;
            AICarController.maximumSpeed = 17f;

            //Setup
            setup = Setup.AirportBus;
        }
        else if (setupToString == Setup.CopCar.ToString())
        {

            //Car Settings
            m_MaximumSteerAngle = 35f;
            m_SteerHelper = .6f;
            m_TractionControl = 1f;
            m_FullTorqueOverAllWheels = 1650f;
            m_MaxHandbrakeTorque = 1e+21f;
            m_Downforce = 80f;
            m_Topspeed = 100f;
            NoOfGears = 6;
            gearSpeed = new float[NoOfGears - 1];
            gearSpeed[0] = 8f;
            gearSpeed[1] = 17f;
            gearSpeed[2] = 24f;
            gearSpeed[3] = 33f;
            gearSpeed[4] = 50f;
            m_RevRangeBoundary = .5f;
            m_SlipLimit = .05f;
            m_BrakeTorque = 20000f;

            //IA Car Controller Settings
            AICarController.wideRayLength = 9;
            AICarController.tightRayLength = 9;
            AICarController.sideRayLength = 3;
            AICarController.raycastLength = 5f;
            AICarController.withray = 1.1f;
            AICarController.StopColDistMilt = 6f;
            AICarController.StopDistMilt = 5f;
            AICarController.AIreversDist = 5f;
            AICarController.nextWaypointPassRadius = 4;
            AICarController.limitSpeed = true;
            AICarController.maximumSpeed = 22;

            //Setup
            setup = Setup.CopCar;
        }
        else if (setupToString == Setup.VanSeperate.ToString())
        {

            //Car Settings
            m_MaximumSteerAngle = 36f;
            m_SteerHelper = .6f;
            m_TractionControl = 1f;
            m_FullTorqueOverAllWheels = 2050f;
            m_MaxHandbrakeTorque = 1e+21f;
            m_Downforce = 150f;
            m_Topspeed = 100f;
            NoOfGears = 6;
            gearSpeed = new float[NoOfGears - 1];
            gearSpeed[0] = 8f;
            gearSpeed[1] = 17f;
            gearSpeed[2] = 24f;
            gearSpeed[3] = 33f;
            gearSpeed[4] = 50f;
            m_RevRangeBoundary = 1f;
            m_SlipLimit = .3f;
            m_BrakeTorque = 20000f;

            //IA Car Controller Settings
            AICarController.wideRayLength = 10;
            AICarController.tightRayLength = 10;
            AICarController.sideRayLength = 3;
            AICarController.raycastLength = 9f;
            AICarController.withray = 1.1f;
            AICarController.StopColDistMilt = 6f;
            AICarController.StopDistMilt = 5.5f;
            AICarController.AIreversDist = 5f;
            AICarController.nextWaypointPassRadius = 4;
            AICarController.limitSpeed = true;
            AICarController.maximumSpeed = 25f;

            //Setup
            setup = Setup.VanSeperate;
        }
        else if (setupToString == Setup.CarBags_Station.ToString())
        {

            //Car Settings
            m_MaximumSteerAngle = 37f;
            m_SteerHelper = .6f;
            m_TractionControl = 1f;
            m_FullTorqueOverAllWheels = 2250f;
            m_MaxHandbrakeTorque = 1e+21f;
            m_Downforce = 100f;
            m_Topspeed = 100f;
            NoOfGears = 6;
            gearSpeed = new float[NoOfGears - 1];
            gearSpeed[0] = 8f;
            gearSpeed[1] = 17f;
            gearSpeed[2] = 24f;
            gearSpeed[3] = 33f;
            gearSpeed[4] = 50f;
            m_RevRangeBoundary = 1f;
            m_SlipLimit = .3f;
            m_BrakeTorque = 20000f;

            //IA Car Controller Settings
            AICarController.wideRayLength = 9;
            AICarController.tightRayLength = 9;
            AICarController.sideRayLength = 3;
            AICarController.raycastLength = 6f;
            AICarController.withray = 1.15f;
            AICarController.StopColDistMilt = 6f;
            AICarController.StopDistMilt = 5.5f;
            AICarController.AIreversDist = 5f;
            AICarController.nextWaypointPassRadius = 4;
            AICarController.limitSpeed = true;
            AICarController.maximumSpeed = 22f;

            //Setup
            setup = Setup.CarBags_Station;
        }
        else if (setupToString == Setup.Taxi.ToString())
        {

            //Car Settings
            m_MaximumSteerAngle = 35f;
            m_SteerHelper = .6f;
            m_TractionControl = 1f;
            m_FullTorqueOverAllWheels = 1600f;
            m_MaxHandbrakeTorque = 1e+21f;
            m_Downforce = 80f;
            m_Topspeed = 100f;
            NoOfGears = 6;
            gearSpeed = new float[NoOfGears - 1];
            gearSpeed[0] = 8f;
            gearSpeed[1] = 17f;
            gearSpeed[2] = 24f;
            gearSpeed[3] = 33f;
            gearSpeed[4] = 50f;
            m_RevRangeBoundary = .5f;
            m_SlipLimit = .05f;
            m_BrakeTorque = 20000f;

            //IA Car Controller Settings
            AICarController.wideRayLength = 9;
            AICarController.tightRayLength = 9;
            AICarController.sideRayLength = 3;
            AICarController.raycastLength = 8f;
            AICarController.withray = 1.1f;
            AICarController.StopColDistMilt = 6f;
            AICarController.StopDistMilt = 5.5f;
            AICarController.AIreversDist = 5f;
            AICarController.nextWaypointPassRadius = 4;
            AICarController.limitSpeed = true;
            AICarController.maximumSpeed = 22f;

            //Setup
            setup = Setup.Taxi;
        }
        else if (setupToString == Setup.small4x4.ToString())
        {

            //Car Settings
            m_MaximumSteerAngle = 33f;
            m_SteerHelper = .6f;
            m_TractionControl = 1f;
            m_FullTorqueOverAllWheels = 2100f;
            m_MaxHandbrakeTorque = 1e+21f;
            m_Downforce = 150f;
            m_Topspeed = 100f;
            NoOfGears = 6;
            gearSpeed = new float[NoOfGears - 1];
            gearSpeed[0] = 8f;
            gearSpeed[1] = 17f;
            gearSpeed[2] = 24f;
            gearSpeed[3] = 33f;
            gearSpeed[4] = 50f;
            m_RevRangeBoundary = 1f;
            m_SlipLimit = .3f;
            m_BrakeTorque = 20000f;

            //IA Car Controller Settings
            AICarController.wideRayLength = 8;
            AICarController.tightRayLength = 8;
            AICarController.sideRayLength = 3;
            AICarController.raycastLength = 7f;
            AICarController.withray = 1f;
            AICarController.StopColDistMilt = 6f;
            AICarController.StopDistMilt = 5.5f;
            AICarController.AIreversDist = 0f;
            AICarController.nextWaypointPassRadius = 3;
            AICarController.limitSpeed = true;
            AICarController.maximumSpeed = 21f;

            //Setup
            setup = Setup.small4x4;
        }
        else if (setupToString == Setup.mail_milk_icecream_truck.ToString())
        {

            //Car Settings
            m_MaximumSteerAngle = 36f;
            m_SteerHelper = .6f;
            m_TractionControl = 1f;
            m_FullTorqueOverAllWheels = 2800f;
            m_MaxHandbrakeTorque = 1e+21f;
            m_Downforce = 100f;
            m_Topspeed = 80f;
            NoOfGears = 6;
            gearSpeed = new float[NoOfGears - 1];
            gearSpeed[0] = 8f;
            gearSpeed[1] = 17f;
            gearSpeed[2] = 24f;
            gearSpeed[3] = 33f;
            gearSpeed[4] = 50f;
            m_RevRangeBoundary = 1f;
            m_SlipLimit = .3f;
            m_BrakeTorque = 20000f;

            //IA Car Controller Settings
            AICarController.wideRayLength = 11;
            AICarController.tightRayLength = 11;
            AICarController.sideRayLength = 3;
            AICarController.raycastLength = 8f;
            AICarController.withray = 1.1f;
            AICarController.StopColDistMilt = 6f;
            AICarController.StopDistMilt = 6f;
            AICarController.AIreversDist = 5.5f;
            AICarController.nextWaypointPassRadius = 4;
            AICarController.limitSpeed = true;
            AICarController.maximumSpeed = 20f;

            //Setup
            setup = Setup.mail_milk_icecream_truck;
        }
        else if (setupToString == Setup.TruckSeperate.ToString())
        {

            //Car Settings
            m_MaximumSteerAngle = 43f;
            m_SteerHelper = .9f;
            m_TractionControl = 1f;
            // The highest steer helper and a low downforce of 50 set this truck apart; its gear
            // table matches the others.
            m_FullTorqueOverAllWheels = 4950f;
            m_MaxHandbrakeTorque = 1e+21f;
            m_Downforce = 50f;
            m_Topspeed = 90f;
            NoOfGears = 6;
            gearSpeed = new float[NoOfGears - 1];
            gearSpeed[0] = 8f;
            gearSpeed[1] = 17f;
            gearSpeed[2] = 24f;
            gearSpeed[3] = 33f;
            gearSpeed[4] = 50f;
            m_RevRangeBoundary = 1f;
            m_SlipLimit = .3f;
            m_BrakeTorque = 20000f;

            //IA Car Controller Settings
            AICarController.wideRayLength = 12;
            AICarController.tightRayLength = 12;
            AICarController.sideRayLength = 3;
            AICarController.raycastLength = 10f;
            AICarController.withray = 1.4f;
            AICarController.StopColDistMilt = 8f;
            AICarController.StopDistMilt = 8f;
            AICarController.AIreversDist = 6.5f;
            AICarController.nextWaypointPassRadius = 5;
            AICarController.limitSpeed = true;
            AICarController.maximumSpeed = 18;

            //Setup
            setup = Setup.TruckSeperate;
        }
        else if (setupToString == Setup.LargeTruck.ToString())
        {

            //Car Settings
            m_MaximumSteerAngle = 55f;
            m_SteerHelper = .6f;
            m_TractionControl = 1f;
            // The largest torque, 5500, and steer angle, 55, paired with the lowest AI top speed
            // of 16.
            m_FullTorqueOverAllWheels = 5500f;
            m_MaxHandbrakeTorque = 1e+21f;
            m_Downforce = 50f;
            m_Topspeed = 70f;
            NoOfGears = 6;
            gearSpeed = new float[NoOfGears - 1];
            gearSpeed[0] = 8f;
            gearSpeed[1] = 17f;
            gearSpeed[2] = 24f;
            gearSpeed[3] = 33f;
            gearSpeed[4] = 50f;
            m_RevRangeBoundary = 1f;
            m_SlipLimit = .3f;
            m_BrakeTorque = 20000f;

            //IA Car Controller Settings
            AICarController.wideRayLength = 11;
            AICarController.tightRayLength = 11;
            AICarController.sideRayLength = 3;
            AICarController.raycastLength = 10f;
            AICarController.withray = 1.4f;
            AICarController.StopColDistMilt = 8f;
            AICarController.StopDistMilt = 7.5f;
            AICarController.AIreversDist = 6.5f;
            AICarController.nextWaypointPassRadius = 5;
            AICarController.limitSpeed = true;
            AICarController.maximumSpeed = 16;

            //Setup
            setup = Setup.LargeTruck;
        }
        else if (setupToString == Setup.OldCar.ToString())
        {

            //Car Settings
            m_MaximumSteerAngle = 37f;
            m_SteerHelper = .6f;
            m_TractionControl = 1f;
            m_FullTorqueOverAllWheels = 2550f;
            m_MaxHandbrakeTorque = 1e+21f;
            m_Downforce = 100f;
            m_Topspeed = 100f;
            NoOfGears = 6;
            gearSpeed = new float[NoOfGears - 1];
            gearSpeed[0] = 8f;
            gearSpeed[1] = 17f;
            gearSpeed[2] = 24f;
            gearSpeed[3] = 33f;
            gearSpeed[4] = 50f;
            m_RevRangeBoundary = 1f;
            m_SlipLimit = .3f;
            m_BrakeTorque = 20000f;

            //IA Car Controller Settings
            AICarController.wideRayLength = 8;
            AICarController.tightRayLength = 8;
            AICarController.sideRayLength = 3;
            AICarController.raycastLength = 7f;
            AICarController.withray = 1.1f;
            AICarController.StopColDistMilt = 6f;
            AICarController.StopDistMilt = 6f;
            AICarController.AIreversDist = 5.5f;
            AICarController.nextWaypointPassRadius = 4;
            AICarController.limitSpeed = true;
            AICarController.maximumSpeed = 20f;

            //Setup
            setup = Setup.OldCar;
        }
        else if (setupToString == Setup.Limo.ToString())
        {

            //Car Settings
            m_MaximumSteerAngle = 45f;
            m_SteerHelper = .6f;
            m_TractionControl = 1f;
            m_FullTorqueOverAllWheels = 1750f;
            m_MaxHandbrakeTorque = 1e+21f;
            m_Downforce = 100f;
            m_Topspeed = 100f;
            NoOfGears = 6;
            gearSpeed = new float[NoOfGears - 1];
            gearSpeed[0] = 8f;
            gearSpeed[1] = 17f;
            gearSpeed[2] = 24f;
            gearSpeed[3] = 33f;
            gearSpeed[4] = 50f;
            m_RevRangeBoundary = 1f;
            m_SlipLimit = .3f;
            m_BrakeTorque = 20000f;

            //IA Car Controller Settings
            AICarController.wideRayLength = 11;
            AICarController.tightRayLength = 11;
            AICarController.sideRayLength = 3;
            AICarController.raycastLength = 10f;
            AICarController.withray = 1.3f;
            AICarController.StopColDistMilt = 9f;
            AICarController.StopDistMilt = 8f;
            AICarController.AIreversDist = 6f;
            AICarController.nextWaypointPassRadius = 5;
            AICarController.limitSpeed = true;
            AICarController.maximumSpeed = 20f;

            //Setup
            setup = Setup.Limo;
        }
	}

}
