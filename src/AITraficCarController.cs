/*
 * Drives one AI traffic car. It turns raycasts and two trigger checks into steering, throttle,
 * brake and handbrake values, and passes them to CarControllerPretty.Move on every physics step.
 * Awake picks one navigator component, random or circle, and Start resets all inputs and flags.
 * The heavy work in FixedUpdate (raycasts, navigation, stuck detection and torque calculation)
 * runs only on steps where AiGroupNum equals RandomSpawn.GlobalAiWorkTimer. The public flags
 * MoveForvard, MoveBrake and MoveRear hold the motion state, which nearly every method reads and
 * rewrites. A collision raises Alarm, which halts that work and holds the handbrake.
 */
using UnityEngine;

public class AITraficCarController : MonoBehaviour
{
	public void Awake()
	{
		this.carControllerPretty = base.GetComponent<CarControllerPretty>();
		this.rigid = base.GetComponent<Rigidbody>();
		this.rigidTransform = base.GetComponent<Transform>();
		this.obstacleLayers = LayerMask.GetMask("Default", "STOP");
		// The random navigator is checked first and disables the circle navigator, so the second
		// check below fails when both are enabled and the random one wins. With neither enabled,
		// AInavigatotype stays 0 and Navigation logs an error on each group step.
		if (base.GetComponent<AIRandomNavigation>() != null && base.GetComponent<AIRandomNavigation>().enabled)
		{
			this._Airandomnavigation = base.GetComponent<AIRandomNavigation>();
			this.AInavigatotype = 1;
			if (base.GetComponent<AICircleNavigation>() != null)
			{
				base.GetComponent<AICircleNavigation>().enabled = false;
			}
			this._Airandomnavigation.Initialization();
		}
		if (base.GetComponent<AICircleNavigation>() != null && base.GetComponent<AICircleNavigation>().enabled)
		{
			this._AIcirclenavigation = base.GetComponent<AICircleNavigation>();
			this.AInavigatotype = 2;
			if (base.GetComponent<AIRandomNavigation>() != null)
			{
				base.GetComponent<AIRandomNavigation>().enabled = false;
			}
		}
	}

	public void Start()
	{
		this.carControllerPretty.Initialization();
		this.carControllerPretty.changingGear = false;
		this.FrontTriger.TrigerActivate = false;
		this.RearTriger.TrigerActivate = false;
		// These baselines match the values ApplyTorques restores once the car is back above speed
		// 10 outside a brake zone.
		this.ignoreWaypointFloat = 0.5f;
		this.newinputSteerCar_bot = 0.6f;
		this.fwdUP = this.rigidTransform.up;
		this.tightTurn = false;
		this.wideTurn = false;
		this.sideTurn = false;
		this.tightTurn1 = false;
		this.wideTurn1 = false;
		this.sideTurn1 = false;
		this.newinputSteer1 = 0f;
		this.newinputSteer2 = 0f;
		this.newinputSteer3 = 0f;
		this.newinputSteer4 = 0f;
		this.newinputSteer5 = 0f;
		this.newinputSteer6 = 0f;
		this.steerInput = 0f;
		this.motorInput = 0f;
		this.brakeInput = 0f;
		this.handbrake = 0f;
		// 90 lies outside -1..1. The first ApplyTorques run either copies a small steer value or
		// clamps, so it brings smoothinput back into range.
		this.smoothinput = 90f;
		this.MoveForvard = true;
		this.MoveBrake = false;
		this.MoveRear = false;
	}

	private void FixedUpdate()
	{
		// Because of this gate, resetTime, resetTimeAI and SideRayTime count group steps, not
		// physics steps.
		if (this.AiGroupNum == RandomSpawn.GlobalAiWorkTimer)
		{
			this.pivotPos = new Vector3(this.rigidTransform.localPosition.x, this.carControllerPretty.m_WheelCollidersLeft.transform.position.y + 0.5f, this.rigidTransform.localPosition.z);
			this.fwd = this.rigidTransform.TransformDirection(Vector3.forward);
			this.fwdUP = this.rigidTransform.up;
			this.CarAlarm();
			if (!this.Alarm)
			{
				this.FixedRaycasts();
				this.Navigation();
				this.Resetting();
				this.ApplyTorques();
			}
		}
		// The trigger overrides below run on every physics step, regardless of group. The front
		// trigger stops a car that is not reversing. Reversing is cancelled once speed exceeds 10
		// or the rear trigger fires.
		if (this.FrontTriger.TrigerActivate && !this.MoveRear)
		{
			this.MoveForvard = false;
			this.MoveBrake = true;
			this.MoveRear = false;
			this.brakeInput = 1f;
			this.motorInput = 0f;
		}
		if (this.carControllerPretty.speed > 10f || this.RearTriger.TrigerActivate)
		{
			if (this.MoveRear)
			{
				this.MoveForvard = false;
				this.MoveBrake = true;
				this.MoveRear = false;
				this.brakeInput = 1f;
				this.motorInput = 0f;
			}
		}
		// Move receives the smoothed steering value, not steerInput.
		this.carControllerPretty.Move(this.smoothinput, this.motorInput, this.brakeInput, this.handbrake);
	}

	private void Navigation()
	{
		// For example, navigatorInput 0.6 plus avoidance 0.7 gives 1.3, which is clamped to 1. In
		// reverse the sum is negated and gives -1. While ignoreWaypointNow is set, only the
		// avoidance sum steers. The navigator is called after steering is computed.
		if (!this.MoveRear)
		{
			if (!this.ignoreWaypointNow)
			{
				this.steerInput = Mathf.Clamp(this.navigatorInput + this.newInputSteer, -1f, 1f);
			}
			else
			{
				this.steerInput = Mathf.Clamp(this.newInputSteer, -1f, 1f);
			}
		}
		else
		{
			this.steerInput = Mathf.Clamp(-this.navigatorInput - this.newInputSteer, -1f, 1f);
		}
		if (this.AInavigatotype == 1)
		{
			this._Airandomnavigation.AIrandomeNavigation();
		}
		else if (this.AInavigatotype == 2)
		{
			this._AIcirclenavigation.AIcircleNavigation();
		}
		else
		{
			Debug.LogError("No AI Navigator");
		}
	}

	/// <summary>
	/// Brakes for a StopCollider hit closer than i, unless the car is reversing or steering at 0.2
	/// or more; any negative steer passes. When tTime is set, it retags this car's first deformable
	/// mesh once per stop, guarded by StopColliderNum, and counts the stop in resetTimeAIChange. A
	/// count of 2 makes Resetting use the short timers.
	/// </summary>
	private void StopCollider(RaycastHit hit, float i)
	{
		if (hit.distance < i && !this.MoveRear && this.steerInput < 0.2f)
		{
			this.MoveForvard = false;
			this.MoveBrake = true;
			this.resetTime = 0;
			this.resetTimeAI = 0;
			if (this.tTime && this.StopColliderNum != 1)
			{
				this.carControllerPretty.deformableMeshFilters[0].tag = "StopCollider";
				this.StopColliderNum = 1;
				this.resetTimeAIChange++;
			}
		}
	}

	/// <summary>
	/// Closer than 70% of AIreversDist, the car also sets AIreversCar. This cuts Resetting's timers
	/// from 500/570 to 100/170 group steps, and the flag clears when the brake is released.
	/// </summary>
	private void StopAI(RaycastHit hit, float i)
	{
		if (hit.distance < i && !this.MoveRear)
		{
			this.MoveForvard = false;
			this.MoveBrake = true;
		}
		if (hit.distance < this.AIreversDist * 0.7f)
		{
			this.MoveForvard = false;
			this.MoveBrake = true;
			this.AIreversCar = true;
		}
	}

	private void Resetting()
	{
		// indexOneChange records the last SetActive call, so the rear trigger object toggles only
		// on a change: it is hidden while driving forward and shown otherwise.
		if (this.MoveForvard && this.indexOneChange == 0)
		{
			this.RearTriger.gameObject.SetActive(false);
			this.indexOneChange = 1;
		}
		if (!this.MoveForvard && this.indexOneChange == 1)
		{
			this.RearTriger.gameObject.SetActive(true);
			this.indexOneChange = 0;
		}
		if (this.AIreversCar || this.resetTimeAIChange == 2)
		{
			this.MoveRearTime = 100f;
			this.MoveBrakeTime = 170f;
		}
		else
		{
			this.MoveRearTime = 500f;
			this.MoveBrakeTime = 570f;
		}
		// Slow forward motion also counts as stalled: speed at most 1, or local forward velocity
		// below 2.
		if (this.carControllerPretty.speed <= 1f || this.rigidTransform.InverseTransformDirection(this.rigid.velocity).z < 2f)
		{
			this.resetTime++;
		}
		else
		{
			this.resetTime = 0;
		}
		// With the long timers, the car starts reversing after 500 stalled steps. At 570, or
		// earlier on StopCar or the rear trigger, reversing ends, the car brakes and the counters
		// reset.
		if (this.resetTime >= this.MoveRearTime && !this.StopCar && !this.RearTriger.TrigerActivate)
		{
			this.MoveForvard = false;
			this.MoveBrake = false;
			this.MoveRear = true;
		}
		if (this.resetTime >= this.MoveBrakeTime || this.StopCar || this.RearTriger.TrigerActivate)
		{
			if (!this.MoveForvard)
			{
				this.MoveForvard = false;
				this.MoveBrake = true;
				this.MoveRear = false;
				this.resetTime = 0;
				this.resetTimeAIChange = 0;
				// Each ended reverse steps ignoreWaypointFloat through 0.5, 0.4 and 0.3, then
				// holds it at 0.25. It also raises the Car_bot avoidance scale through 0.6, 0.8
				// and 1, capped at 1.
				this.ignoreWaypointFloat -= 0.1f;
				if (this.ignoreWaypointFloat <= 0.2f)
				{
					this.ignoreWaypointFloat = 0.25f;
				}
				this.newinputSteerCar_bot += 0.2f;
				if (this.newinputSteerCar_bot > 1f)
				{
					this.newinputSteerCar_bot = 1f;
				}
			}
		}
		// Braking is released after 40 consecutive group steps with no stop ray and no front
		// trigger. Any step that breaks these conditions restarts the count.
		if (!this.RaycasForStop && !this.FrontTriger.TrigerActivate && this.MoveBrake)
		{
			this.resetTimeAI++;
			if (this.resetTimeAI >= 40)
			{
				this.AIreversCar = false;
				this.MoveBrake = false;
				this.MoveForvard = true;
				this.StopCar = false;
			}
		}
		else
		{
			this.resetTimeAI = 0;
		}
		// Once no stop ray hits, the StopCollider tag set on this car's mesh goes back to Car_bot.
		if (!this.RaycasForStop && this.StopColliderNum != 0)
		{
			this.tTime = false;
			this.StopColliderNum = 0;
			this.carControllerPretty.deformableMeshFilters[0].tag = "Car_bot";
		}
		if (!this.RearTriger.TrigerActivate && !this.MoveRear)
		{
			this.StopCar = false;
		}
	}

	/// <summary>
	/// Casts up to six rays from pivotPos. Lerp turns each hit into a steer offset, from its full
	/// value at distance 0 down to 0 at full ray length, and the offsets are summed into
	/// newInputSteer. For example, with wideRayLength 10 and scale 0.6, a Car_bot hit at 5 gives
	/// Lerp(-0.42, 0, 0.5) = -0.21.
	/// </summary>
	private void FixedRaycasts()
	{
		// Wide and side rays are cast only while not braking. While braking, their last offsets
		// are kept and still enter the sum.
		if (!this.MoveBrake)
		{
			Debug.DrawRay(this.pivotPos, Quaternion.AngleAxis(25f, this.fwdUP) * this.fwd * this.wideRayLength, Color.white);
			Debug.DrawRay(this.pivotPos, Quaternion.AngleAxis(-25f, this.fwdUP) * this.fwd * this.wideRayLength, Color.white);
			if (Physics.Raycast(this.pivotPos, Quaternion.AngleAxis(25f, this.fwdUP) * this.fwd, out this.hit, this.wideRayLength, this.obstacleLayers))
			{
				// Rays at positive angles give negative offsets, and rays at negative angles give
				// positive ones. Offsets for Car_bot hits are scaled by newinputSteerCar_bot. A
				// StopCollider hit leaves the previous offset and flag unchanged.
				if (this.hit.collider.tag == "Car_bot")
				{
					Debug.DrawRay(this.pivotPos, Quaternion.AngleAxis(25f, this.fwdUP) * this.fwd * this.wideRayLength, Color.blue);
					this.newinputSteer1 = Mathf.Lerp(-0.7f * this.newinputSteerCar_bot, 0f, this.hit.distance / this.wideRayLength);
					this.wideTurn = true;
					this.SideRayActive = true;
				}
				else if (this.hit.collider.tag != "StopCollider")
				{
					Debug.DrawRay(this.pivotPos, Quaternion.AngleAxis(25f, this.fwdUP) * this.fwd * this.wideRayLength, Color.red);
					this.newinputSteer1 = Mathf.Lerp(-0.7f, 0f, this.hit.distance / this.wideRayLength);
					this.wideTurn = true;
					this.SideRayActive = true;
				}
			}
			else
			{
				this.newinputSteer1 = 0f;
				this.wideTurn = false;
			}
			if (Physics.Raycast(this.pivotPos, Quaternion.AngleAxis(-25f, this.fwdUP) * this.fwd, out this.hit, this.wideRayLength, this.obstacleLayers))
			{
				if (this.hit.collider.tag == "Car_bot")
				{
					Debug.DrawRay(this.pivotPos, Quaternion.AngleAxis(-25f, this.fwdUP) * this.fwd * this.wideRayLength, Color.blue);
					this.newinputSteer4 = Mathf.Lerp(0.7f * this.newinputSteerCar_bot, 0f, this.hit.distance / this.wideRayLength);
					this.wideTurn1 = true;
					this.SideRayActive = true;
				}
				else if (this.hit.collider.tag != "StopCollider")
				{
					Debug.DrawRay(this.pivotPos, Quaternion.AngleAxis(-25f, this.fwdUP) * this.fwd * this.wideRayLength, Color.red);
					this.newinputSteer4 = Mathf.Lerp(0.7f, 0f, this.hit.distance / this.wideRayLength);
					this.wideTurn1 = true;
					this.SideRayActive = true;
				}
			}
			else
			{
				this.newinputSteer4 = 0f;
				this.wideTurn1 = false;
			}
			// New hits do not reset SideRayTime. The side rays therefore run for at most 250 group
			// steps, switch off, and restart on the next avoidance hit.
			if (this.SideRayActive)
			{
				this.SideRayTime++;
				if (this.SideRayTime > 250)
				{
					this.SideRayTime = 0;
					this.SideRayActive = false;
				}
			}
			if (this.SideRayActive && this.SideRayTime != 0)
			{
				Debug.DrawRay(this.pivotPos, Quaternion.AngleAxis(70f, this.fwdUP) * this.fwd * this.sideRayLength, Color.white);
				Debug.DrawRay(this.pivotPos, Quaternion.AngleAxis(-70f, this.fwdUP) * this.fwd * this.sideRayLength, Color.white);
				// Hits on this car's own hierarchy are ignored.
				if (Physics.Raycast(this.pivotPos, Quaternion.AngleAxis(70f, this.fwdUP) * this.fwd * this.sideRayLength, out this.hit, this.sideRayLength, this.obstacleLayers) && this.hit.transform.root != base.transform)
				{
					if (this.hit.collider.tag == "Car_bot")
					{
						Debug.DrawRay(this.pivotPos, Quaternion.AngleAxis(70f, this.fwdUP) * this.fwd * this.sideRayLength, Color.blue);
						this.newinputSteer5 = Mathf.Lerp(-1f * this.newinputSteerCar_bot, 0f, this.hit.distance / this.sideRayLength);
						this.sideTurn = true;
					}
					else if (this.hit.collider.tag != "StopCollider")
					{
						Debug.DrawRay(this.pivotPos, Quaternion.AngleAxis(70f, this.fwdUP) * this.fwd * this.sideRayLength, Color.red);
						this.newinputSteer5 = Mathf.Lerp(-1f, 0f, this.hit.distance / this.sideRayLength);
						this.sideTurn = true;
					}
				}
				else
				{
					this.newinputSteer5 = 0f;
					this.sideTurn = false;
				}
				if (Physics.Raycast(this.pivotPos, Quaternion.AngleAxis(-70f, this.fwdUP) * this.fwd * this.sideRayLength, out this.hit, this.sideRayLength, this.obstacleLayers) && this.hit.transform.root != base.transform)
				{
					if (this.hit.collider.tag == "Car_bot")
					{
						this.newinputSteer6 = Mathf.Lerp(1f * this.newinputSteerCar_bot, 0f, this.hit.distance / this.sideRayLength);
						this.sideTurn1 = true;
					}
					else if (this.hit.collider.tag != "StopCollider")
					{
						Debug.DrawRay(this.pivotPos, Quaternion.AngleAxis(-70f, this.fwdUP) * this.fwd * this.sideRayLength, Color.red);
						this.newinputSteer6 = Mathf.Lerp(1f, 0f, this.hit.distance / this.sideRayLength);
						this.sideTurn1 = true;
					}
				}
				else
				{
					this.newinputSteer6 = 0f;
					this.sideTurn1 = false;
				}
			}
			else
			{
				this.newinputSteer5 = 0f;
				this.sideTurn = false;
				this.newinputSteer6 = 0f;
				this.sideTurn1 = false;
			}
		}
		Debug.DrawRay(this.pivotPos, Quaternion.AngleAxis(7f, this.fwdUP) * this.fwd * this.tightRayLength, Color.white);
		Debug.DrawRay(this.pivotPos, Quaternion.AngleAxis(-12f, this.fwdUP) * this.fwd * this.tightRayLength, Color.white);
		// The 7° ray also decides stopping. A StopCollider hit calls StopCollider and leaves the
		// steer offset unchanged. A Car_bot hit steers and calls StopAI. A Player hit steers
		// unscaled and stops at 80% of StopDistMilt. Any other hit steers without setting
		// RaycasForStop.
		if (Physics.Raycast(this.pivotPos, Quaternion.AngleAxis(7f, this.fwdUP) * this.fwd, out this.hit, this.tightRayLength, this.obstacleLayers))
		{
			if (this.hit.collider.tag == "StopCollider")
			{
				Debug.DrawRay(this.pivotPos, Quaternion.AngleAxis(0f, this.fwdUP) * this.fwd * this.StopDistMilt, Color.green);
				this.tTime = true;
				this.StopCollider(this.hit, this.StopColDistMilt);
				this.RaycasForStop = true;
			}
			else if (this.hit.collider.tag == "Car_bot" || this.hit.collider.tag == "StopCollider")
			{
				Debug.DrawRay(this.pivotPos, Quaternion.AngleAxis(7f, this.fwdUP) * this.fwd * this.tightRayLength, Color.blue);
				this.newinputSteer3 = Mathf.Lerp(-1f * this.newinputSteerCar_bot, 0f, this.hit.distance / this.tightRayLength);
				this.tightTurn = true;
				this.SideRayActive = true;
				this.StopAI(this.hit, this.StopDistMilt);
				this.RaycasForStop = true;
			}
			else if (this.hit.collider.tag == "Player")
			{
				Debug.DrawRay(this.pivotPos, Quaternion.AngleAxis(7f, this.fwdUP) * this.fwd * this.tightRayLength, Color.grey);
				this.StopAI(this.hit, this.StopDistMilt * 0.8f);
				this.RaycasForStop = true;
				this.newinputSteer3 = Mathf.Lerp(-1f, 0f, this.hit.distance / this.tightRayLength);
				this.tightTurn = true;
				this.SideRayActive = true;
			}
			else
			{
				Debug.DrawRay(this.pivotPos, Quaternion.AngleAxis(7f, this.fwdUP) * this.fwd * this.tightRayLength, Color.red);
				this.newinputSteer3 = Mathf.Lerp(-1f, 0f, this.hit.distance / this.tightRayLength);
				this.tightTurn = true;
				this.RaycasForStop = false;
				this.SideRayActive = true;
			}
		}
		else
		{
			this.RaycasForStop = false;
			this.newinputSteer3 = 0f;
			this.tightTurn = false;
		}
		// The -12° ray only steers and never sets RaycasForStop.
		if (Physics.Raycast(this.pivotPos, Quaternion.AngleAxis(-12f, this.fwdUP) * this.fwd, out this.hit, this.tightRayLength, this.obstacleLayers))
		{
			if (this.hit.collider.tag == "Car_bot")
			{
				Debug.DrawRay(this.pivotPos, Quaternion.AngleAxis(-12f, this.fwdUP) * this.fwd * this.tightRayLength, Color.grey);
				this.newinputSteer2 = Mathf.Lerp(1f * this.newinputSteerCar_bot, 0f, this.hit.distance / this.tightRayLength);
				this.tightTurn1 = true;
				this.SideRayActive = true;
			}
			else if (this.hit.collider.tag != "StopCollider")
			{
				Debug.DrawRay(this.pivotPos, Quaternion.AngleAxis(-12f, this.fwdUP) * this.fwd * this.tightRayLength, Color.red);
				this.newinputSteer2 = Mathf.Lerp(1f, 0f, this.hit.distance / this.tightRayLength);
				this.tightTurn1 = true;
				this.SideRayActive = true;
			}
		}
		else
		{
			this.newinputSteer2 = 0f;
			this.tightTurn1 = false;
		}
		if (this.wideTurn || this.wideTurn1 || this.tightTurn || this.tightTurn1 || this.sideTurn || this.sideTurn1)
		{
			this.raycasting = true;
		}
		else
		{
			this.raycasting = false;
		}
		if (this.raycasting)
		{
			// The sum of six offsets can exceed ±1. Navigation clamps it after adding
			// navigatorInput.
			this.newInputSteer = this.newinputSteer1 + this.newinputSteer2 + this.newinputSteer3 + this.newinputSteer4 + this.newinputSteer5 + this.newinputSteer6;
			return;
		}
		this.newInputSteer = 0f;
	}

	private void ApplyTorques()
	{
		// Outside ±0.35, smoothinput moves 0.06 per group step toward steerInput, so going from
		// 0.3 to 0.9 takes about ten steps. Inside that band it jumps straight to steerInput.
		if (this.steerInput > this.smoothinput)
		{
			this.smoothinput += 0.06f;
		}
		if (this.steerInput < this.smoothinput)
		{
			this.smoothinput -= 0.06f;
		}
		if (this.steerInput < 0.35f && this.steerInput > -0.35f)
		{
			this.smoothinput = this.steerInput;
		}
		this.smoothinput = Mathf.Clamp(this.smoothinput, -1f, 1f);
		float x = this.rigid.transform.eulerAngles.x;
		// Sharp turns (|steer| > 0.5) or a steep pitch take the lower 0.65 limit before the milder
		// 0.8 one.
		if (Mathf.Abs(this.steerInput) > 0.5f || (x > 10f && x < 20f))
		{
			this.inBrakeZone = true;
			this.maximumSpeedInBrakeZone = this.maximumSpeed * 0.65f;
		}
		else if (Mathf.Abs(this.steerInput) > 0.2f || (x > 5f && x < 10f))
		{
			this.inBrakeZone = true;
			this.maximumSpeedInBrakeZone = this.maximumSpeed * 0.8f;
		}
		else
		{
			this.inBrakeZone = false;
			this.maximumSpeedInBrakeZone = 0f;
		}
		if (!this.inBrakeZone && this.MoveForvard)
		{
			if (this.carControllerPretty.speed >= this.maximumSpeed)
			{
				// Outside a brake zone |steerInput| is at most 0.2, so this over-speed brake never
				// exceeds 0.05.
				this.brakeInput = Mathf.Lerp(0f, 0.25f, Mathf.Abs(this.steerInput));
			}
			else
			{
				this.brakeInput = 0f;
			}
		}
		else
		{
			// In a brake zone, the brake rises from 0 at the cap to 1 at twice the cap, since Lerp
			// clamps t. For example, with maximumSpeed 22 a sharp turn gives a cap of 14.3, and
			// speed 20 gives (20 - 14.3) / 14.3 ≈ 0.4.
			this.brakeInput = Mathf.Lerp(0f, 1f, (this.carControllerPretty.speed - this.maximumSpeedInBrakeZone) / this.maximumSpeedInBrakeZone);
		}
		if (!this.inBrakeZone)
		{
			if (this.carControllerPretty.speed >= 25f)
			{
				if (!this.carControllerPretty.changingGear && this.MoveForvard)
				{
					// Above speed 25, throttle falls with navigator steering (floor 0.5) and with
					// half the avoidance. For example, nav 0.2 and avoidance 0.4 give 0.8 - 0.2 =
					// 0.6.
					this.motorInput = Mathf.Clamp(1f - Mathf.Abs(this.navigatorInput), 0.5f, 1f) - Mathf.Abs(this.newInputSteer) / 2f;
				}
				else
				{
					this.motorInput = 0f;
				}
			}
			else if (!this.carControllerPretty.changingGear && this.MoveForvard)
			{
				this.motorInput = 1f;
			}
			else
			{
				this.motorInput = 0f;
			}
			if (this.limitSpeed)
			{
				// The factor stays 1 until speed reaches 90% of maximumSpeed, then falls to 0 at
				// maximumSpeed. At 95% it is 0.5.
				this.motorInput *= Mathf.Clamp01(Mathf.Lerp(10f, 0f, this.carControllerPretty.speed / this.maximumSpeed));
			}
			// Back at speed, the recovery adjustments made by Resetting are undone.
			if (this.carControllerPretty.speed > 10f)
			{
				this.ignoreWaypointFloat = 0.5f;
				this.newinputSteerCar_bot = 0.6f;
				this.resetTimeAIChange = 0;
			}
		}
		else if (!this.carControllerPretty.changingGear && this.MoveForvard)
		{
			// Inside a zone, throttle fades linearly from 1 at standstill to 0 at the zone's cap.
			this.motorInput = Mathf.Lerp(1f, 0f, this.carControllerPretty.speed / this.maximumSpeedInBrakeZone);
		}
		else
		{
			this.motorInput = 0f;
		}
		// Reversing or braking forces full brake, overriding the brake values set above.
		if (this.MoveRear || this.MoveBrake)
		{
			this.brakeInput = 1f;
		}
	}

	/// <summary>
	/// Puts the car into a final parked state. Its own controller, the car controller and the
	/// navigators it has are disabled, so FixedUpdate stops.
	/// </summary>
	public void ParkingAI()
	{
		this.MoveForvard = false;
		this.MoveBrake = true;
		this.MoveRear = false;
		this.handbrake = 1f;
		this.carControllerPretty.maxDistanceEnableSource = 1f;
		this.carControllerPretty.StopSound();
		base.GetComponent<AITraficCarController>().enabled = false;
		this.carControllerPretty.enabled = false;
		if (base.GetComponent<AIRandomNavigation>() != null)
		{
			base.GetComponent<AIRandomNavigation>().enabled = false;
		}
		if (base.GetComponent<AICircleNavigation>() != null)
		{
			base.GetComponent<AICircleNavigation>().enabled = false;
		}
		this.FinishParkingAI = true;
	}

	/// <summary>
	/// Nothing in this class clears Alarm. Once it is set, the car keeps the brake and handbrake
	/// on, and the group work in FixedUpdate stays skipped.
	/// </summary>
	private void CarAlarm()
	{
		if (this.Alarm)
		{
			this.MoveBrake = true;
			this.handbrake = 1f;
		}
	}

	/// <summary>
	/// Any collision at all raises Alarm.
	/// </summary>
	private void OnCollisionEnter(Collision collision)
	{
		this.Alarm = true;
		this.MoveBrake = true;
	}

	public TrigerCheck FrontTriger;

	public TrigerCheck RearTriger;

	private CarControllerPretty carControllerPretty;

	private Rigidbody rigid;

	public Transform rigidTransform;

	private AIRandomNavigation _Airandomnavigation;

	private AICircleNavigation _AIcirclenavigation;

	/// <summary>
	/// 1 selects the random navigator, 2 the circle navigator, and 0 means none.
	/// </summary>
	private int AInavigatotype;

	public int wideRayLength;

	public int tightRayLength;

	public int sideRayLength;

	private float newInputSteer;

	private bool raycasting;

	public float raycastLength;

	/// <summary>
	/// Set in Awake to the Default and STOP layers. Every raycast uses it.
	/// </summary>
	private LayerMask obstacleLayers;

	public int resetTimeAIChange;

	public int resetTime;

	public float ttime;

	/// <summary>
	/// Stall thresholds in group steps. Resetting picks 100/170 or 500/570.
	/// </summary>
	private float MoveRearTime;

	private float MoveBrakeTime;

	private int resetTimeAI;

	private bool AIreversCar;

	public float AIreversDist;

	private bool StopCar;

	private bool tTime;

	public float withray;

	public bool MoveForvard = true;

	private float DistToSpeed;

	public float maximumSpeed = 22f;

	public bool smoothedSteer = true;

	public int nextWaypointPassRadius = 2;

	public float StopColDistMilt;

	public float StopDistMilt;

	public Vector3 nextWaypointPosition;

	public Vector3 nextWaypointPositionTurn;

	public Vector3 WaypointPositionTurn;

	public float navigatorInput;

	public float navigatorTurn;

	private float steerInput;

	private float motorInput;

	private float brakeInput;

	private float smoothinput;

	public bool MoveBrake;

	public bool MoveRear;

	private float handbrake;

	private bool RaycasForStop;

	public bool limitSpeed;

	private float maximumSpeedInBrakeZone;

	public bool inBrakeZone;

	public bool ignoreWaypointNow;

	public float ignoreWaypointFloat = 0.5f;

	public Vector3 NavPosition;

	private Vector3 fwd;

	private Vector3 fwdUP;

	private Vector3 pivotPos;

	public bool TrigerBollFront;

	public bool headLightsOn;

	public bool Alarm;

	private int time;

	private RaycastHit hit;

	private RaycastHit hitStop;

	private RaycastHit hitBack;

	private bool tightTurn;

	private bool wideTurn;

	private bool sideTurn;

	private bool tightTurn1;

	private bool wideTurn1;

	private bool sideTurn1;

	private float newinputSteer1;

	private float newinputSteer2;

	private float newinputSteer3;

	private float newinputSteer4;

	private float newinputSteer5;

	private float newinputSteer6;

	/// <summary>
	/// Scales avoidance of Car_bot hits. It starts at 0.6 and each stuck cycle raises it toward 1.
	/// </summary>
	private float newinputSteerCar_bot;

	/// <summary>
	/// FixedUpdate compares this with RandomSpawn.GlobalAiWorkTimer to decide whether this car
	/// works on the current step.
	/// </summary>
	public int AiGroupNum;

	/// <summary>
	/// 1 while this car's mesh carries the StopCollider tag, 0 otherwise.
	/// </summary>
	private int StopColliderNum;

	private int indexOneChange;

	private bool SideRayActive;

	/// <summary>
	/// Counts group steps while SideRayActive is set and wraps to 0 after 250.
	/// </summary>
	private int SideRayTime;

	public bool FinishParkingAI;
}
