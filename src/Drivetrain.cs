using UnityEngine;

/// <summary>
/// The player truck's engine and gearbox. It takes what the touch controls write to GameSystem and
/// drives the truck's WheelColliders. Gear 0 is reverse, 1 neutral and 2 and up the forward gears.
/// </summary>
public class Drivetrain : MonoBehaviour {

	public WheelCollider[] poweredWheels;
	public WheelCollider[] steeredWheels;
	public float engineTorque = 400;
	public float brakeTorque = 3000;
	public float maxSteerAngle = 30;
	public float[] gearRatios = { -3.5f, 0f, 3.5f, 2.2f, 1.5f, 1.1f, 0.9f };
	public float finalDriveRatio = 3.4f;
	public float idleRPM = 800;
	public float maxRPM = 6000;
	public float rpm;

	/// <summary>
	/// Static, so POV reads it without a reference. It is the gear the box is in now.
	/// </summary>
	public static int nextGear = 2;

	void Start () {
		// The saved options are read once per level; the option buttons also write GameSystem.
		GameSystem.AutoTransmission = PlayerPrefs.GetInt("AutoTransmission");
		GameSystem.AutoRevers = PlayerPrefs.GetInt("AutoRevers");
		GameSystem.ControlType = PlayerPrefs.GetInt("ControlType");
	}

	void FixedUpdate () {
		float throttle = 0;
		float brake = 0;
		float steer = 0;
		if (GameSystem.ActiveControl) {
			throttle = GameSystem.TouchThrottleGS;
			brake = GameSystem.TouchBrakeGS;
			steer = GameSystem.TouchSteerGS;
		}
		// Tilt and steering wheel show the sensitivity slider, so only they are scaled by it.
		if (GameSystem.ControlType == 2 || GameSystem.ControlType == 3) {
			steer = Mathf.Clamp(steer * GameSystem.Sensitivity, -1, 1);
		}

		float wheelRPM = 0;
		for (int i = 0; i < poweredWheels.Length; i++) {
			wheelRPM += poweredWheels[i].rpm / poweredWheels.Length;
		}
		bool standstill = Mathf.Abs(wheelRPM) < 5;

		// Automatic reverse: braking at a standstill selects reverse, throttle selects forward again.
		// In reverse the brake button drives backwards and the gas button brakes.
		if (GameSystem.AutoRevers == 1) {
			if (standstill && brake > 0 && nextGear > 0) { nextGear = 0; }
			if (standstill && throttle > 0 && nextGear <= 0) { nextGear = 2; }
			if (nextGear <= 0) { float gas = throttle; throttle = brake; brake = gas; }
		}

		// Manual gearbox: the gear buttons shift one gear each; with manual reverse too, down from the
		// first forward gear goes through neutral to reverse.
		int lowestGear = GameSystem.AutoRevers == 0 ? 0 : 2;
		if (GameSystem.AutoTransmission == 0 && nextGear >= lowestGear) {
			if (GameSystem.GearUp && nextGear < gearRatios.Length - 1) { nextGear++; }
			if (GameSystem.GearDown && nextGear > lowestGear) { nextGear--; }
		}
		GameSystem.GearUp = false;
		GameSystem.GearDown = false;

		float ratio = gearRatios[nextGear] * finalDriveRatio;
		rpm = Mathf.Clamp(Mathf.Abs(wheelRPM * ratio), idleRPM, maxRPM);

		// Automatic transmission shifts the forward gears up near maxRPM and down when the rpm falls low.
		if (GameSystem.AutoTransmission == 1 && nextGear >= 2) {
			if (rpm > maxRPM * 0.9f && nextGear < gearRatios.Length - 1) { nextGear++; }
			else if (rpm < maxRPM * 0.35f && nextGear > 2) { nextGear--; }
		}

		for (int i = 0; i < poweredWheels.Length; i++) {
			poweredWheels[i].motorTorque = throttle * engineTorque * gearRatios[nextGear] * finalDriveRatio / poweredWheels.Length;
			poweredWheels[i].brakeTorque = brake * brakeTorque;
		}
		for (int i = 0; i < steeredWheels.Length; i++) {
			steeredWheels[i].steerAngle = steer * maxSteerAngle;
		}
	}
}
