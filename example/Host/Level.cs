// The host's level scene and its play: the truck with its controls and gauge, the cargo zones, the
// two cranes and the finish and fail screens. The host stands in for physics: it delivers the
// triggers and collisions and gives the wheels their rpm.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using static Scenes;

static class Level
{
	/// <summary>
	/// Create fills every field here except truck and bed, which Play sets; Play reads cargo, the
	/// zones, cranes, hooks and finish screen, so it only works after Create has run for the
	/// current level.
	/// </summary>
	static GameObject truck, bed, startCrane, finishCrane, startBox, startUnder, finishBox, finishUnder, finish;
	static GameObject[] cargo;
	static CraneHookMoveControl startHook, finishHook;

	internal static void Create(GameObject canvas)
	{
		Obj("GameSystem", null, typeof(GameSystem), typeof(StartParam));
		Obj("Sun", null, typeof(Light));
		Obj("Terrain", null, typeof(Terrain));
		CameraCheck cameras = Obj("Cameras", null, typeof(CameraCheck)).GetComponent<CameraCheck>();
		cameras.Cam1 = Obj("Cam1", cameras.gameObject, typeof(Camera));
		cameras.Cam2 = Obj("Cam2", cameras.gameObject, typeof(Camera));
		cameras.Cam3 = Obj("Cam3", cameras.gameObject, typeof(Camera));
		Obj("CameraButton", canvas, typeof(CameraChanger)).GetComponent<CameraChanger>().CamNum = 1;

		CarStartSwitcher trucks = Obj("Trucks", null, typeof(CarStartSwitcher)).GetComponent<CarStartSwitcher>();
		// Seven trucks, Truck 1 to Truck 7, each with its own wheels, point of view and bed.
		for (int i = 1; i <= 7; i++)
		{
			GameObject t = Obj("Truck " + i, trucks.gameObject, typeof(Rigidbody), typeof(BoxCollider), typeof(Drivetrain), typeof(TachomertoGS), typeof(POV));
			t.tag = "Player";
			// Wheels 0 and 1 become the steered pair and wheels 2 and 3 the powered pair; Drive
			// later feeds rpm only into the powered pair.
			WheelCollider[] wheels = Enumerable.Range(0, 4).Select(w => Obj("Wheel " + w, t, typeof(WheelCollider)).GetComponent<WheelCollider>()).ToArray();
			t.GetComponent<Drivetrain>().steeredWheels = wheels.Take(2).ToArray();
			t.GetComponent<Drivetrain>().poweredWheels = wheels.Skip(2).ToArray();
			t.GetComponent<POV>().PoV = Obj("PoV", t).transform;
			// Children keep their creation order: the four wheels take indices 0 to 3, PoV 4 and
			// Bed 5, which is the index Play passes to GetChild, so a child added before Bed moves
			// it.
			Obj("Bed", t, typeof(BoxCollider), typeof(CarCargoCounter));
			// Each truck goes into the CarStartSwitcher field CarNum1 to CarNum7 by reflection; a
			// missing field makes GetField return null and the SetValue call then throws.
			typeof(CarStartSwitcher).GetField("CarNum" + i).SetValue(trucks, t);
		}

		GameObject carControl = Obj("CarControl", canvas, typeof(MoveMobileCarControl), typeof(SteerButtonsMobileCarControl));
		SteerButtonsMobileCarControl steer = carControl.GetComponent<SteerButtonsMobileCarControl>();
		steer.leftTurnButton = Obj("Left", carControl, typeof(GUITexture)).GetComponent<GUITexture>();
		// The pixelInset rects are in screen pixels: Left covers x 50 to 178 and Right x 200 to
		// 328, both y 50 to 178.
		steer.leftTurnButton.pixelInset = new Rect(50, 50, 128, 128);
		steer.rightTurnButton = Obj("Right", carControl, typeof(GUITexture)).GetComponent<GUITexture>();
		steer.rightTurnButton.pixelInset = new Rect(200, 50, 128, 128);
		MoveMobileCarControl pedals = carControl.GetComponent<MoveMobileCarControl>();
		// Gas covers x 1100 to 1228 and Brake x 950 to 1078; Drive presses at (1150, 100) and
		// (1000, 100), which fall inside these, so moving a rect changes which pedal Drive holds.
		pedals.gassButton = Obj("Gas", carControl, typeof(GUITexture)).GetComponent<GUITexture>();
		pedals.gassButton.pixelInset = new Rect(1100, 50, 128, 128);
		pedals.brakeButton = Obj("Brake", carControl, typeof(GUITexture)).GetComponent<GUITexture>();
		pedals.brakeButton.pixelInset = new Rect(950, 50, 128, 128);
		// The Needle is a sibling under the canvas, not a child of the Tachometer; Drive finds it
		// by this exact name.
		Obj("Tachometer", canvas, typeof(TachomertUI)).GetComponent<TachomertUI>().Arrow = Obj("Needle", canvas, typeof(RectTransform)).GetComponent<RectTransform>();

		startBox = Zone("StartCargoTriger"); startUnder = Zone("StartCargoUnderCrane");
		finishBox = Zone("FihishCargoTriger"); finishUnder = Zone("FinishCargoUnderCrane");
		// The four zones feed one CargoBoxCounter: the cargo counts start in the two start zones
		// and move to the two finish zones as Carry sends trigger messages.
		CargoBoxCounter counter = Obj("CargoCounter", null, typeof(CargoBoxCounter)).GetComponent<CargoBoxCounter>();
		counter.StartBox = startBox.GetComponent<CargoCounter>();
		counter.StartUnderCraneBox = startUnder.GetComponent<CargoCounter>();
		counter.FinishBox = finishBox.GetComponent<CargoCounter>();
		counter.FinishUnderCraneBox = finishUnder.GetComponent<CargoCounter>();
		// Two cargo boxes with no parent; the Cargo tag is what CargoCounter checks, so an
		// untagged box would pass through the zones uncounted.
		cargo = Enumerable.Range(1, 2).Select(i => Obj("Cargo " + i, null, typeof(BoxCollider), typeof(Rigidbody))).ToArray();
		foreach (GameObject c in cargo) c.tag = "Cargo";

		// One crane control serves both cranes, and its Grab object is the CraneTouchMoveGrab that
		// Carry presses.
		GameObject craneControl = Obj("CraneControl", canvas, typeof(CraneTouchController));
		Obj("Grab", craneControl, typeof(Image), typeof(CraneTouchMoveGrab));
		// The start flag is true only for the start crane; the out parameter hands back the crane
		// object that Play sends trigger messages to.
		startHook = Crane("StartCrane", true, out startCrane);
		finishHook = Crane("FinishCrane", false, out finishCrane);
		ToCraneControl toCrane = Obj("CraneButton", canvas, typeof(Image), typeof(ToCraneControl)).GetComponent<ToCraneControl>();
		toCrane.CraneControl = craneControl;
		toCrane.CarControl = carControl;
		toCrane.CoachMark = Obj("CoachMark", canvas);
		toCrane.CarText = Label(canvas, "TAP TO SWITCH TO CRANE MODE", typeof(TapToSwitchCraneMode)).gameObject;
		toCrane.CraneText = Label(canvas, "TAP TO SWITCH TO DRIVE MODE", typeof(TapToSwitchDriveMode)).gameObject;

		Obj("Timer", canvas, typeof(DisplayTimerPlayerPref)).GetComponent<DisplayTimerPlayerPref>().TimerText = Label(canvas, "");
		Obj("Delivered", canvas, typeof(DisplayCargoText)).GetComponent<DisplayCargoText>().CargoText = Label(canvas, "");
		finish = Obj("FinishScreen", canvas, typeof(LevelManager_SetStarsOnEnable), typeof(StarsSwitcher));
		Label(finish, "LEVEL COMPLETED", typeof(LevelCompleted_Text));
		StarsSwitcher stars = finish.GetComponent<StarsSwitcher>();
		stars.Star1 = Obj("Star1", finish, typeof(Image)).GetComponent<Image>();
		stars.Star2 = Obj("Star2", finish, typeof(Image)).GetComponent<Image>();
		stars.Star3 = Obj("Star3", finish, typeof(Image)).GetComponent<Image>();
		Obj("Menu", finish, typeof(LevelManager_LoadLevelFromFunction));
		GameObject fail = Obj("FailScreen", canvas);
		Label(fail, "LEVEL FAILED", typeof(LevelFailed_Text));
		// Empty arrays give FinishFailEnableCheck nothing extra to switch; it only has the finish
		// screen, the fail screen and the two reason texts.
		FinishFailEnableCheck screens = Obj("Screens", null, typeof(FinishFailEnableCheck)).GetComponent<FinishFailEnableCheck>();
		screens.ObjToDisable = new GameObject[0];
		screens.ObjToEnable = new GameObject[0];
		screens.LeadeboardEnable = finish;
		screens.FailScreen = fail;
		screens.TimerText = Label(fail, "TIME IS OVER", typeof(TimeIsOver_Text)).gameObject;
		screens.CargoText = Label(fail, "ALL CARGO LOST", typeof(AllCargoLost_Text)).gameObject;
		// Everything that shows the level result starts hidden, so a screen or reason text that is
		// active later was switched on during play.
		fail.SetActive(false);
		finish.SetActive(false);
		screens.TimerText.SetActive(false);
		screens.CargoText.SetActive(false);
	}

	static GameObject Zone(string name) { return Obj(name, null, typeof(BoxCollider), typeof(CargoCounter)); }

	/// <summary>
	/// Builds one crane: a trigger with CraneParkingCheck for the truck to enter, an inactive
	/// CraneCamera child, and Hook and Rope as children of the crane rather than of each other; the
	/// hook gets both the joint and the camera view.
	/// </summary>
	static CraneHookMoveControl Crane(string name, bool start, out GameObject crane)
	{
		crane = Obj(name, null, typeof(BoxCollider), typeof(CraneParkingCheck));
		crane.GetComponent<CraneParkingCheck>().StartCrane = start;
		CraneCameraEnable view = crane.AddComponent<CraneCameraEnable>();
		view._CraneParkingCheck = crane.GetComponent<CraneParkingCheck>();
		view.Camera = Obj("CraneCamera", crane, typeof(Camera));
		view.Camera.SetActive(false);
		CraneHookMoveControl hook = Obj("Hook", crane, typeof(Rigidbody), typeof(CraneHookMoveControl)).GetComponent<CraneHookMoveControl>();
		hook._ConfigurableJoint = Obj("Rope", crane, typeof(ConfigurableJoint)).GetComponent<ConfigurableJoint>();
		hook._CraneCameraEnable = view;
		hook.Max = 5;
		return hook;
	}

	static Collider Col(GameObject g) { return g.GetComponent<Collider>(); }
	/// <summary>
	/// Enter and Exit stand in for physics triggers: SendMessage calls OnTriggerEnter or
	/// OnTriggerExit on the zone's scripts, passing the first Collider of the other object, which
	/// is a BoxCollider for each object built here.
	/// </summary>
	static void Enter(GameObject zone, GameObject other) { zone.SendMessage("OnTriggerEnter", Col(other)); }
	static void Exit(GameObject zone, GameObject other) { zone.SendMessage("OnTriggerExit", Col(other)); }

	/// <summary>The crane moves one cargo: the hook touches it, grabs it, carries it and lets it go.</summary>
	static void Carry(CraneHookMoveControl hook, GameObject item, GameObject[] from, GameObject[] to)
	{
		// The hook touches the item before the first press so there is something to grab, and the
		// second press comes after the zones change so the item is let go at its target; each
		// Press runs two frames, so one Carry takes eight.
		hook.SendMessage("OnCollisionEnter", new Collision(item));
		Program.Press<CraneTouchMoveGrab>(g => g.Move());
		Program.Press<CraneTouchMoveGrab>(g => g.NoMove());
		// Every source zone gets OnTriggerExit before any target gets OnTriggerEnter, so each
		// CargoCounter in from drops by one before any zone in to sees the item.
		foreach (GameObject z in from) Exit(z, item);
		foreach (GameObject z in to) Enter(z, item);
		Program.Press<CraneTouchMoveGrab>(g => g.Move());
		Program.Press<CraneTouchMoveGrab>(g => g.NoMove());
		hook.SendMessage("OnCollisionExit", new Collision(item));
	}

	static void Drive(Vector2 pedal, int frames)
	{
		// The touch is held on the pedal point for the given number of frames, Began on the first
		// and Stationary after, then one Ended frame is sent and the touches are cleared.
		Drivetrain d = truck.GetComponent<Drivetrain>();
		for (int i = 0; i < frames; i++)
		{
			Engine.Touches = new[] { new Touch { position = pedal, phase = i == 0 ? TouchPhase.Began : TouchPhase.Stationary } };
			Engine.Frame(0.02f);
			// Stands in for wheel physics: each frame adds (motorTorque - brakeTorque) * 0.02 to a
			// powered wheel's rpm, floored at 0. With full throttle in gear 2 Drivetrain sets 400
			// * 3.5 * 3.4 / 2 = 2380 per wheel, 47.6 rpm a frame; full brake with no motor torque
			// takes 60 rpm a frame off. The floor means the wheels never turn backwards here.
			foreach (WheelCollider w in d.poweredWheels) w.rpm = Mathf.Max(0, w.rpm + (w.motorTorque - w.brakeTorque) * 0.02f);
		}
		Engine.Touches = new[] { new Touch { position = pedal, phase = TouchPhase.Ended } };
		Engine.Frame(0.02f);
		Engine.Touches = new Touch[0];
		// The needle angle is printed as eulerAngles.z minus 360, so a z of 300 shows as -60
		// degrees; Drivetrain.nextGear is static and shared by all seven trucks.
		Console.WriteLine("   gear " + Drivetrain.nextGear + ", rpm " + d.rpm.ToString("F0") + ", needle " + (GameObject.Find("Needle").transform.rotation.eulerAngles.z - 360).ToString("F0") + " degrees");
	}

	internal static void Play()
	{
		// The truck played is the one whose Drivetrain FindObjectOfType returns, and its bed is
		// child 5 as laid out in Create.
		truck = UnityEngine.Object.FindObjectOfType<Drivetrain>().gameObject;
		bed = truck.transform.GetChild(5).gameObject;
		Program.Show("truck " + truck.name + ", gear " + Drivetrain.nextGear);
		// Both cargo boxes start inside both start zones, as if placed there in the scene.
		foreach (GameObject c in cargo) { Enter(startBox, c); Enter(startUnder, c); }
		// The truck enters the start crane's trigger, and two frames run before the mode button is
		// pressed.
		Enter(startCrane, truck);
		Engine.Frames(2, 0.02f);
		// ButtonDown is pressed once per mode change in this run: here into crane mode, after
		// loading back to drive mode, and at the finish crane into crane mode again.
		Program.Press<ToCraneControl>(c => c.ButtonDown());
		Console.WriteLine("   crane mode " + GameSystem.CraneEnable + ": the crane loads the cargo");
		foreach (GameObject c in cargo) Carry(startHook, c, new[] { startBox, startUnder }, new[] { bed });
		Program.Press<ToCraneControl>(c => c.ButtonDown());
		Console.WriteLine("   cargo in the truck " + GameSystem.CargoInCar + ", drive mode; gas held:");
		// The truck leaves the start crane's trigger before it drives off.
		Exit(startCrane, truck);
		// Two separate gas holds of 8 and 30 frames print the gear and rpm twice, and the second
		// starts with a new Began touch.
		Drive(new Vector2(1150, 100), 8);
		Drive(new Vector2(1150, 100), 30);
		Console.WriteLine("   brake held:");
		Drive(new Vector2(1000, 100), 25);
		Enter(finishCrane, truck);
		Program.Press<ToCraneControl>(c => c.ButtonDown());
		// Unloading runs the path the other way: out of the bed, into the finish under-crane zone
		// and then the finish zone.
		foreach (GameObject c in cargo) Carry(finishHook, c, new[] { bed }, new[] { finishUnder, finishBox });
		// 110 frames of 0.02 s run 2.2 s of game time before the result is read.
		Engine.Frames(110, 0.02f);
		// Star1 to Star3 are the only Images under the finish screen, so the yellow count runs
		// from 0 to 3.
		Program.Show("finished " + GameSystem.LevelFinished + ", stars " + GameSystem.YouHaveStarsGS + ", yellow stars "
			+ finish.GetComponentsInChildren<Image>().Count(s => s.color == Color.yellow));
	}
}
