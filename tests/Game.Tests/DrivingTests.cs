/*
 * Drives the truck and HUD scripts with simulated touches, tilt, mouse and axes, then checks wheel
 * torque, steering, rpm, gears, cameras and scene loads. Truck writes the ControlType,
 * AutoTransmission and AutoRevers prefs, then builds one scene with a Drivetrain, four wheels (two
 * steered, two powered), a point-of-view child and gas and brake GUITextures. Touches are placed
 * inside a button's pixelInset through Engine.Touches. Most expected values follow from how many
 * frames a touch is held or a wheel rpm is set.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class DrivingTests : GameTest
{
	Drivetrain drive;
	GameObject pov;
	/// <summary>
	/// Set by Truck. The gas and brake insets do not overlap, so a touch lands on only one of them.
	/// </summary>
	GUITexture gas, brake;

	/// <summary>The level's truck as the scene holds it: GameSystem, the truck and the pedal buttons.</summary>
	void Truck(int control = 1)
	{
		PlayerPrefs.SetInt("ControlType", control);
		PlayerPrefs.SetInt("AutoTransmission", 1);
		PlayerPrefs.SetInt("AutoRevers", 1);
		Scene(() =>
		{
			Obj("GameSystem", null, typeof(GameSystem));
			GameObject truck = Obj("Truck", null, typeof(Rigidbody), typeof(Drivetrain), typeof(TachomertoGS), typeof(POV));
			WheelCollider[] wheels = Enumerable.Range(0, 4).Select(i => Obj("Wheel", truck.transform, typeof(WheelCollider)).GetComponent<WheelCollider>()).ToArray();
			drive = truck.GetComponent<Drivetrain>();
			drive.steeredWheels = wheels.Take(2).ToArray();
			drive.poweredWheels = wheels.Skip(2).ToArray();
			pov = Obj("PoV", truck.transform);
			truck.GetComponent<POV>().PoV = pov.transform;
			MoveMobileCarControl pedals = Obj("Pedals", null, typeof(MoveMobileCarControl)).GetComponent<MoveMobileCarControl>();
			gas = pedals.gassButton = Obj("Gas", null, typeof(GUITexture)).GetComponent<GUITexture>();
			gas.pixelInset = new Rect(1100, 50, 128, 128);
			brake = pedals.brakeButton = Obj("Brake", null, typeof(GUITexture)).GetComponent<GUITexture>();
			brake.pixelInset = new Rect(950, 50, 128, 128);
		});
		Frames(1);
	}

	void Hold(GUITexture button, int frames)
	{
		// A touch 10 pixels in from the inset's x and y, which are its lower left.
		Engine.Touches = new[] { TouchAt(button.pixelInset.x + 10, button.pixelInset.y + 10, TouchPhase.Stationary) };
		Frames(frames);
	}

	/// <summary>
	/// Only the powered wheels get the rpm; the steered ones stay at zero.
	/// </summary>
	void WheelsAt(float rpm) { foreach (WheelCollider w in drive.poweredWheels) w.rpm = rpm; }

	[Fact]
	public void AHeldGasButtonDrivesTheWheelsAndMovesTheNeedle()
	{
		Truck();
		RectTransform needle = Obj("Needle", null, typeof(RectTransform)).GetComponent<RectTransform>();
		Obj("Tachometer", null, typeof(TachomertUI)).GetComponent<TachomertUI>().Arrow = needle;
		// After five frames the throttle is 0.375, not yet full. Only the powered wheels get motor
		// torque.
		Hold(gas, 5);
		Assert.Equal(0.375f, GameSystem.TouchThrottleGS, 3);
		Assert.True(drive.poweredWheels.All(w => w.motorTorque > 0));
		Assert.Equal(0, drive.steeredWheels[0].motorTorque);

		// 100 wheel rpm gives 100 × 3.5 × 3.4 = 1190 engine rpm. The needle is then at 360 − 200 ×
		// 1190 / 6000 ≈ 320.3 degrees.
		WheelsAt(100);
		Frames(2);
		Assert.Equal(100 * 3.5f * 3.4f, drive.rpm, 1);
		Assert.Equal(360 - 200 * drive.rpm / 6000, needle.rotation.eulerAngles.z, 1);

		// An Ended touch drops the throttle to zero on the same frame.
		Engine.Touches = new[] { TouchAt(1110, 60, TouchPhase.Ended) };
		Frames(1);
		Assert.Equal(0, GameSystem.TouchThrottleGS);
	}

	[Fact]
	public void TheAutomaticGearboxShiftsUpNearMaxRpmAndDownWhenLow()
	{
		Truck();
		// The gearbox starts in gear 2 and shifts to 3 at 500 wheel rpm. At 20 wheel rpm it drops
		// back to 2, and the engine rpm is held at 800.
		WheelsAt(500);
		Frames(1);
		Assert.Equal(3, Drivetrain.nextGear);
		WheelsAt(20);
		Frames(1);
		Assert.Equal(2, Drivetrain.nextGear);
		Assert.Equal(800, drive.rpm);

		// With the manual gearbox, 600 wheel rpm would give 7140 by the product above. The rpm is
		// expected at 6000, and the gear stays at 2.
		Obj("Option", null, typeof(ChangeAutoTransmission)).GetComponent<ChangeAutoTransmission>().AutoTransmissionDisable();
		WheelsAt(600);
		Frames(3);
		Assert.Equal(2, Drivetrain.nextGear);
		Assert.Equal(6000, drive.rpm);
	}

	[Fact]
	public void BrakeAtAStandstillSelectsReverseAndTurnsTheCameraAround()
	{
		Truck();
		// Braking while the wheels still turn keeps gear 2 and applies brake torque.
		WheelsAt(50);
		Hold(brake, 3);
		Assert.Equal(2, Drivetrain.nextGear);
		Assert.True(drive.poweredWheels[0].brakeTorque > 0);

		// At a standstill, braking selects gear 0. The point of view turns 180 degrees, and the
		// wheels get negative motor torque with no brake torque.
		WheelsAt(0);
		Hold(brake, 2);
		Assert.Equal(0, Drivetrain.nextGear);
		Assert.Equal(180, pov.transform.localRotation.eulerAngles.y, 1);
		Assert.True(drive.poweredWheels[0].motorTorque < 0);
		Assert.Equal(0, drive.poweredWheels[0].brakeTorque);

		Engine.Touches = new Touch[0];
		Frames(20);
		// After 20 frames with no touch, gas returns to gear 2 and turns the view back.
		Hold(gas, 2);
		Assert.Equal(2, Drivetrain.nextGear);
		Assert.Equal(0, pov.transform.localRotation.eulerAngles.y, 1);
	}

	[Fact]
	public void TheGearButtonsShiftAManualGearboxOneGearAPressDownToReverse()
	{
		Truck(2);
		Obj("Option", null, typeof(ChangeAutoTransmission)).GetComponent<ChangeAutoTransmission>().AutoTransmissionDisable();
		Obj("Option", null, typeof(ChangeAutoRevers)).GetComponent<ChangeAutoRevers>().AutoReversDisable();
		GearButtonsMobileCarControl gears = Obj("Gears", null, typeof(GearButtonsMobileCarControl)).GetComponent<GearButtonsMobileCarControl>();
		GUITexture up = gears.gearUpButton = Obj("Up", null, typeof(GUITexture)).GetComponent<GUITexture>();
		up.pixelInset = new Rect(50, 300, 128, 128);
		GUITexture down = gears.gearDownButton = Obj("Down", null, typeof(GUITexture)).GetComponent<GUITexture>();
		down.pixelInset = new Rect(50, 450, 128, 128);
		// A Began frame followed by three held frames is one press. Each press moves exactly one
		// gear even though the button stays down.
		int Press(GUITexture button)
		{
			Engine.Touches = new[] { TouchAt(button.pixelInset.x + 10, button.pixelInset.y + 10, TouchPhase.Began) };
			Frames(1);
			Hold(button, 3);
			return Drivetrain.nextGear;
		}

		Assert.Equal(3, Press(up));
		Assert.Equal(2, Press(down));
		Assert.Equal(1, Press(down));
		Assert.Equal(0, Press(down));
		// Gear 0 is the floor: pressing down again keeps 0.
		Assert.Equal(0, Press(down));
		// Gas in gear 0 drives the wheels backward. Pressing up from 0 gives gear 1.
		Hold(gas, 3);
		Assert.True(drive.poweredWheels.All(w => w.motorTorque < 0));
		Assert.Equal(1, Press(up));
	}

	[Fact]
	public void TheGearFlagsChangeNothingInAutomaticMode()
	{
		Truck();
		// With the automatic gearbox, both gear flags leave the gear at 2.
		GameSystem.GearUp = true;
		Frames(1);
		Assert.Equal(2, Drivetrain.nextGear);
		GameSystem.GearDown = true;
		Frames(1);
		Assert.Equal(2, Drivetrain.nextGear);
	}

	[Fact]
	public void WithoutAutomaticReverseBrakingStaysBraking()
	{
		Truck();
		// The pref is written and the option is turned off, so braking applies brake torque and
		// never reverses.
		PlayerPrefs.SetInt("AutoRevers", 0);
		Obj("Option", null, typeof(ChangeAutoRevers)).GetComponent<ChangeAutoRevers>().AutoReversDisable();
		Hold(brake, 3);
		Assert.Equal(2, Drivetrain.nextGear);
		Assert.True(drive.poweredWheels[0].brakeTorque > 0);
		Assert.Equal(0, drive.poweredWheels[0].motorTorque);
	}

	[Fact]
	public void AFailScreenTakesAwayTheControls()
	{
		Truck();
		TimerEnableObj timer = Obj("Timer", null, typeof(TimerEnableObj)).GetComponent<TimerEnableObj>();
		timer.EnableObj = Obj("Hint");
		timer.FailScreen = Obj("Fail");
		timer.FailScreen.SetActive(false);
		GameObject water = Obj("Lake", null, typeof(BoxCollider));
		water.tag = "Water";
		drive.gameObject.AddComponent<CarUnderWaterCheck>();
		// Entering water, followed by frames of gas, is expected to show the fail screen, turn off
		// control and leave zero motor torque.
		drive.SendMessage("OnTriggerEnter", water.GetComponent<Collider>());
		Hold(gas, 5);
		Assert.True(timer.FailScreen.activeSelf);
		Assert.False(GameSystem.ActiveControl);
		Assert.Equal(0, drive.poweredWheels[0].motorTorque);
	}

	[Fact]
	public void TiltSteeringIsScaledBySensitivity()
	{
		PlayerPrefs.SetFloat("Sensitivity", 0.5f);
		Truck(2);
		Obj("Tilt", null, typeof(SteerAccelerationMobileCarControl)).GetComponent<SteerAccelerationMobileCarControl>().SteerMultiplier = 2;
		// A tilt of 0.4 times the multiplier of 2 gives 0.8. The wheels turn 0.4 × 30 = 12
		// degrees, which is 0.8 scaled by the 0.5 sensitivity times 30.
		Engine.Acceleration = new Vector3(0.4f, -0.5f, 0);
		Frames(2);
		Assert.Equal(0.8f, GameSystem.TouchSteerGS, 4);
		Assert.Equal(0.4f * 30, drive.steeredWheels[0].steerAngle, 3);
		// Flipping the sign of acceleration y flips the steering to -12.
		Engine.Acceleration = new Vector3(0.4f, 0.5f, 0);
		Frames(2);
		Assert.Equal(-0.4f * 30, drive.steeredWheels[1].steerAngle, 3);
	}

	[Fact]
	public void SteerButtonsRampAndSpringBack()
	{
		Truck();
		SteerButtonsMobileCarControl steer = Obj("Steer", null, typeof(SteerButtonsMobileCarControl)).GetComponent<SteerButtonsMobileCarControl>();
		steer.leftTurnButton = Obj("Left", null, typeof(GUITexture)).GetComponent<GUITexture>();
		steer.leftTurnButton.pixelInset = new Rect(0, 0, 100, 100);
		steer.rightTurnButton = Obj("Right", null, typeof(GUITexture)).GetComponent<GUITexture>();
		steer.rightTurnButton.pixelInset = new Rect(150, 0, 100, 100);
		// Three held frames give 0.3. After release the wheels still show 0.3 × 30 for one frame,
		// and three more frames bring the steering back to zero.
		Hold(steer.rightTurnButton, 3);
		Assert.Equal(0.3f, GameSystem.TouchSteerGS, 4);
		Engine.Touches = new Touch[0];
		Frames(1);
		Assert.Equal(0.3f * 30, drive.steeredWheels[0].steerAngle, 3);
		Frames(3);
		Assert.Equal(0, GameSystem.TouchSteerGS);
	}

	[Fact]
	public void TheSteeringWheelSteersByWhereItIsTouchedAndCentresWhenLetGo()
	{
		ControlRoundSwitcher sw = Obj("Control", null, typeof(AudioSource), typeof(ControlRoundSwitcher)).GetComponent<ControlRoundSwitcher>();
		// Three NextControl calls write the ControlType pref that Truck reads back.
		sw.NextControl();
		sw.NextControl();
		sw.NextControl();
		PlayerPrefs.SetFloat("Sensitivity", 0.5f);
		Truck(PlayerPrefs.GetInt("ControlType"));
		GUITexture wheel = Obj("Wheel", null, typeof(SteerWheelMobileCarControl), typeof(GUITexture)).GetComponent<GUITexture>();
		wheel.GetComponent<SteerWheelMobileCarControl>().steeringWheel = wheel;
		wheel.pixelInset = new Rect(100, 50, 200, 200);
		float SteerAt(params Touch[] touches)
		{
			Engine.Touches = touches;
			Frames(2);
			return drive.steeredWheels[0].steerAngle;
		}

		// The wheel spans x 100 to 300 with its centre at 200. A touch at the right edge gives 15
		// degrees. A touch at 150, halfway to the left edge, gives -7.5. A touch outside the
		// wheel, or no touch at all, gives 0.
		Assert.Equal(15, SteerAt(TouchAt(299, 150, TouchPhase.Stationary)), 0);
		Assert.Equal(-7.5f, SteerAt(TouchAt(150, 150, TouchPhase.Moved)), 3);
		Assert.Equal(0, SteerAt(TouchAt(400, 150, TouchPhase.Stationary)));
		Assert.Equal(0, SteerAt());
	}

	[Fact]
	public void TheJoystickTurnsTouchesIntoMotorSteerAndHandbrake()
	{
		EdyJoystickPC pad = Obj("Pad", null, typeof(EdyJoystickPC)).GetComponent<EdyJoystickPC>();
		string[] names = { "gassButton", "halfgassButton", "brakeButton", "leftTurnButton", "rightTurnButton", "HBrakeButton" };
		for (int i = 0; i < names.Length; i++)
		{
			GUITexture b = Obj(names[i], null, typeof(GUITexture)).GetComponent<GUITexture>();
			b.pixelInset = new Rect(i * 100, 0, 90, 90);
			// Fields are set by reflection, so each name must match a public field of
			// EdyJoystickPC.
			typeof(EdyJoystickPC).GetField(names[i]).SetValue(pad, b);
		}
		// Buttons sit 100 pixels apart and are 90 wide. The touches fall on rightTurnButton
		// (400–490), gassButton (0–90) and HBrakeButton (500–590).
		Engine.Touches = new[] { TouchAt(410, 10, TouchPhase.Stationary), TouchAt(10, 10, TouchPhase.Moved), TouchAt(510, 10, TouchPhase.Stationary) };
		Frames(20);
		Assert.Equal(0.9f, pad.Steer, 3);
		Assert.Equal(0.975f, pad.Motor, 3);
		Assert.Equal(1, pad.Brake);
		// A touch on halfgassButton alone lowers Motor to 0.475 in one frame.
		Engine.Touches = new[] { TouchAt(110, 10, TouchPhase.Stationary) };
		Frames(1);
		Assert.Equal(0.475f, pad.Motor, 3);
	}

	[Fact]
	public void ATouchedLoadButtonAndAClickedOneLoadTheirScene()
	{
		GUIButtonLoadLevel load = Obj("Load", null, typeof(GUIButtonLoadLevel)).GetComponent<GUIButtonLoadLevel>();
		load.leftTurnButton = Obj("Button", null, typeof(GUITexture)).GetComponent<GUITexture>();
		load.leftTurnButton.pixelInset = new Rect(0, 0, 100, 100);
		load.LevelNum = 7;
		// A touch on the button with LevelNum 7 is expected to load "Garage". A click with
		// LevelNum 0 is expected to load "MainMenu".
		Engine.Touches = new[] { TouchAt(50, 50, TouchPhase.Stationary) };
		Frames(1);
		Assert.Equal("Garage", SceneManager.GetActiveScene().name);

		load = Obj("Load", null, typeof(GUIButtonLoadLevel)).GetComponent<GUIButtonLoadLevel>();
		load.LevelNum = 0;
		load.SendMessage("OnMouseDown", null);
		Assert.Equal("MainMenu", SceneManager.GetActiveScene().name);
	}

	[Fact]
	public void ButtonImagesScaleWithTheScreen()
	{
		Screen.width = 2000;
		GUITexture button = Obj("Button", null, typeof(GUITexture), typeof(Buttonscale_mini_CS)).GetComponent<GUITexture>();
		button.GetComponent<Buttonscale_mini_CS>().Textureheight = 64;
		Frames(1);
		// On a 2000-wide screen with Textureheight 64, the inset is expected at 256 by 128.
		Assert.Equal(256, button.pixelInset.width);
		Assert.Equal(128, button.pixelInset.height);
	}

	[Fact]
	public void CameraButtonsSwitchCamerasAndTheCraneTakesThemAll()
	{
		CameraCheck check = Obj("Cameras", null, typeof(CameraCheck)).GetComponent<CameraCheck>();
		check.Cam1 = Obj("Cam1"); check.Cam2 = Obj("Cam2"); check.Cam3 = Obj("Cam3");
		Obj("Button", null, typeof(CameraChanger)).GetComponent<CameraChanger>().CamNum = 2;
		// CamNum 2 leaves only Cam2 on. The crane hides it, and turning the crane off brings it
		// back.
		Frames(2);
		Assert.Equal(new[] { false, true, false }, new[] { check.Cam1.activeSelf, check.Cam2.activeSelf, check.Cam3.activeSelf });
		GameSystem.CraneEnable = true;
		Frames(1);
		Assert.False(check.Cam2.activeSelf);
		GameSystem.CraneEnable = false;
		Frames(1);
		Assert.True(check.Cam2.activeSelf);
	}

	[Fact]
	public void FarObjectsStopRenderingAndTheWindowTiltsWithTheMouse()
	{
		Obj("Main", null, typeof(Camera)).tag = "MainCamera";
		GameObject tree = Obj("Tree", null, typeof(MeshRenderer), typeof(QT_DistanceDropout));
		tree.transform.position = new Vector3(0, 0, 30);
		// At 30 units from the main camera the renderer is off; at 10 units it is back on.
		Frames(1);
		Assert.False(tree.GetComponent<Renderer>().enabled);
		tree.transform.position = new Vector3(0, 0, 10);
		Frames(1);
		Assert.True(tree.GetComponent<Renderer>().enabled);

		GameObject window = Obj("Window", null, typeof(TiltWindow));
		Engine.MousePosition = new Vector3(Screen.width, Screen.height / 2f, 0);
		// With the mouse at the right edge and half height, 500 frames settle the window at 5
		// degrees of y rotation.
		Frames(500);
		Assert.Equal(5, window.transform.localRotation.eulerAngles.y, 1);
	}

	[Fact]
	public void TheLevelStartsWithItsTimeLightAndCameras()
	{
		Time.timeScale = 0;
		AudioListener.volume = 0;
		GameSystem.CraneEnable = true;
		Light sun = Obj("Sun", null, typeof(Light)).GetComponent<Light>();
		Camera cam = Obj("Cam", null, typeof(Camera)).GetComponent<Camera>();
		Obj("Level", null, typeof(StartParam), typeof(GameSystem));
		// One frame of StartParam with GameSystem restores time and volume to 1, sets the light
		// and far clip, starts the timer at 600, turns the crane off and gives control back.
		Frames(1);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(1, AudioListener.volume);
		Assert.Equal(1.8f, sun.intensity);
		Assert.Equal(200, cam.farClipPlane);
		Assert.Equal(600 - 0, GameSystem.TimerGS);
		Assert.False(GameSystem.CraneEnable);
		Assert.True(GameSystem.ActiveControl);
	}

	[Fact]
	public void LightsFollowTheDaylightAndTheBeepPlaysOnceAtTheFinish()
	{
		CarLightAutoOn car = Obj("Car", null, typeof(CarLightAutoOn)).GetComponent<CarLightAutoOn>();
		car.Lights = Obj("Lights");
		GameSystem.LigtingOn = false;
		Frames(1);
		Assert.False(car.Lights.activeSelf);
		GameSystem.LigtingOn = true;
		Frames(1);
		Assert.True(car.Lights.activeSelf);

		// CarNum 4 is expected to select AudioClip2. After the finish is crossed, three frames
		// play the beep exactly once.
		PlayerPrefs.SetInt("CarNum", 4);
		AudioSource beep = Obj("Beep", null, typeof(AudioSource)).GetComponent<AudioSource>();
		BeepSoundChanger changer = beep.gameObject.AddComponent<BeepSoundChanger>();
		changer.AudioClip2 = new AudioClip();
		Frames(1);
		Assert.Same(changer.AudioClip2, beep.clip);
		GameSystem.FinishCrossedGS = 1;
		Frames(3);
		Assert.Equal(1, beep.playCount);
	}
}
