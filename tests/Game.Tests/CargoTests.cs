/*
 * Drives the cargo and crane scripts through scenes built in code, then checks what they leave in
 * GameSystem, CraneTouchController, the screens and PlayerPrefs. Level and Crane build the shared
 * scenes into fields that the tests then act on. Trigger and collision events are raised by
 * sending the handler's name as a message, so an object enters or leaves a zone only where a test
 * calls Enter, Exit, Load or Deliver. Frames advances the game, and many asserts depend on the
 * exact number of frames run, because counters, ramps and delayed screens change frame by frame.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class CargoTests : GameTest
{
	/// <summary>
	/// Set by Level: the four CargoCounter zones, the truck bed, the finish and fail screens, and
	/// the two fail texts the tests expect for running out of time and for losing cargo.
	/// </summary>
	GameObject startBox, startUnder, finishBox, finishUnder, bed, finishScreen, failScreen, timerText, cargoText;
	GameObject[] cargo;
	CargoBoxCounter counter;

	/// <summary>A level as its scene holds it: zones, counter, truck bed, cargo lying at the start, screens.</summary>
	void Level(int boxes)
	{
		// The level name is set before the scene is built. The three-star test expects its result
		// saved under Unlocked_0_2 and the Unlocked_0_3 key created.
		LevelManager_Data.LevelManager_LevelNameToLoad = "CountrySide_2";
		Scene(() =>
		{
			Obj("GameSystem", null, typeof(GameSystem), typeof(StartParam));
			startBox = Obj("StartCargoTriger", null, typeof(BoxCollider), typeof(CargoCounter));
			startUnder = Obj("StartCargoUnderCrane", null, typeof(BoxCollider), typeof(CargoCounter));
			finishBox = Obj("FihishCargoTriger", null, typeof(BoxCollider), typeof(CargoCounter));
			finishUnder = Obj("FinishCargoUnderCrane", null, typeof(BoxCollider), typeof(CargoCounter));
			// CargoBoxCounter gets all four zones by reference. The tests read its CargosOnStart
			// and CargoPercentageLosed.
			counter = Obj("Counter", null, typeof(CargoBoxCounter)).GetComponent<CargoBoxCounter>();
			counter.StartBox = startBox.GetComponent<CargoCounter>();
			counter.StartUnderCraneBox = startUnder.GetComponent<CargoCounter>();
			counter.FinishBox = finishBox.GetComponent<CargoCounter>();
			counter.FinishUnderCraneBox = finishUnder.GetComponent<CargoCounter>();
			bed = Obj("Bed", null, typeof(BoxCollider), typeof(CarCargoCounter));
			// Boxes are numbered from 1. Each one gets a collider so Enter and Exit can pass it,
			// and each is tagged "Cargo".
			cargo = Enumerable.Range(1, boxes).Select(i => Obj("Cargo " + i, null, typeof(BoxCollider), typeof(Rigidbody))).ToArray();
			foreach (GameObject c in cargo) c.tag = "Cargo";

			// The star objects win1 to win3 are children of the finish screen. A full delivery is
			// expected to show win3.
			finishScreen = Obj("Finish", null, typeof(LevelManager_SetStarsOnEnable), typeof(FinishStarSwitcher));
			FinishStarSwitcher stars = finishScreen.GetComponent<FinishStarSwitcher>();
			stars.win1 = Obj("win1", finishScreen.transform); stars.win2 = Obj("win2", finishScreen.transform); stars.win3 = Obj("win3", finishScreen.transform);
			failScreen = Obj("Fail");
			timerText = Obj("TimeIsOver", failScreen.transform);
			cargoText = Obj("CargoLost", failScreen.transform);
			// The tests expect FinishFailEnableCheck to hide "Controls" on finish, and to show
			// FailScreen with TimerText or CargoText on failure.
			FinishFailEnableCheck screens = Obj("Screens", null, typeof(FinishFailEnableCheck)).GetComponent<FinishFailEnableCheck>();
			screens.ObjToDisable = new[] { Obj("Controls") };
			screens.ObjToEnable = new GameObject[0];
			screens.LeadeboardEnable = finishScreen;
			screens.FailScreen = failScreen;
			screens.TimerText = timerText;
			screens.CargoText = cargoText;
			// Every screen and text starts hidden, so an active one in an assert can only come
			// from the scripts.
			finishScreen.SetActive(false);
			failScreen.SetActive(false);
			timerText.SetActive(false);
			cargoText.SetActive(false);
		});
		// Every box starts in both start zones. Two frames let the counter count them, so
		// CargosOnStart equals boxes.
		foreach (GameObject c in cargo) { Enter(startBox, c); Enter(startUnder, c); }
		Frames(2);
	}

	/// <summary>
	/// Raises a trigger event by sending the handler's name with the other object's Collider. This
	/// is why every object passed here carries a BoxCollider.
	/// </summary>
	static void Enter(GameObject zone, GameObject other) { zone.SendMessage("OnTriggerEnter", other.GetComponent<Collider>()); }
	static void Exit(GameObject zone, GameObject other) { zone.SendMessage("OnTriggerExit", other.GetComponent<Collider>()); }

	/// <summary>
	/// Moves a box as the crane would: Load takes it out of both start zones into the bed, and
	/// Deliver takes it out of the bed into both finish zones.
	/// </summary>
	void Load(GameObject c) { Exit(startBox, c); Exit(startUnder, c); Enter(bed, c); }
	void Deliver(GameObject c) { Exit(bed, c); Enter(finishUnder, c); Enter(finishBox, c); }

	[Fact]
	public void DeliveringAllCargoFinishesTheLevelWithThreeStars()
	{
		Level(2);
		Assert.Equal(2, counter.CargosOnStart);
		foreach (GameObject c in cargo) Load(c);
		Frames(1);
		// One frame after loading, both boxes count as in the car and none as lost.
		Assert.Equal(2, GameSystem.CargoInCar);
		Assert.Equal(0, GameSystem.TrigerCountPercentageLosed);
		foreach (GameObject c in cargo) Deliver(c);
		Frames(1);
		// Delivery marks the finish as crossed and shows the finish screen at once. LevelFinished
		// turns true only on the 101st frame after that, which is when the stars and unlocks are
		// checked.
		Assert.Equal(1, GameSystem.FinishCrossedGS);
		Assert.True(finishScreen.activeSelf);
		Frames(100);
		Assert.False(GameSystem.LevelFinished);
		Frames(1);
		Assert.True(GameSystem.LevelFinished);
		Assert.Equal(3, GameSystem.YouHaveStarsGS);
		Assert.True(finishScreen.GetComponent<FinishStarSwitcher>().win3.activeSelf);
		Assert.False(GameObject.Find("Controls"));
		Assert.Equal(3, PlayerPrefs.GetInt("Unlocked_0_2"));
		Assert.True(PlayerPrefs.HasKey("Unlocked_0_3"));
		Assert.False(failScreen.activeSelf);
	}

	[Fact]
	public void TheFinishWaitsWhileCargoIsHeldOrStillInTheTruck()
	{
		// With one box still in the truck, the finish does not count.
		Level(2);
		foreach (GameObject c in cargo) Load(c);
		Deliver(cargo[0]);
		Frames(1);
		Assert.Equal(0, GameSystem.FinishCrossedGS);
		Deliver(cargo[1]);
		// Both boxes are delivered, but a held hook still holds the finish back until IsGrabbing
		// is cleared.
		CraneTouchController.IsGrabbing = true;
		Frames(1);
		Assert.Equal(0, GameSystem.FinishCrossedGS);
		CraneTouchController.IsGrabbing = false;
		Frames(1);
		Assert.Equal(1, GameSystem.FinishCrossedGS);
	}

	[Fact]
	public void TheStarsFollowTheDeliveredShare()
	{
		Level(4);
		foreach (GameObject c in cargo) Load(c);
		int[] stars = new int[4];
		// Four boxes are delivered one per frame, giving shares of 25, 50, 75 and 100 percent. The
		// stars expected after each delivery are 1, 2, 2 and 3.
		for (int i = 0; i < 4; i++) { Deliver(cargo[i]); Frames(1); stars[i] = GameSystem.YouHaveStarsGS; }
		Assert.Equal(new[] { 1, 2, 2, 3 }, stars);
		Assert.Equal(100, GameSystem.TrigerCountPercentage);
	}

	[Fact]
	public void LosingOverHalfTheCargoFailsTheLevel()
	{
		Level(4);
		foreach (GameObject c in cargo) Load(c);
		// Two of four boxes lost is 50 percent. Even 101 frames later the level has not failed, so
		// losing half is allowed.
		Exit(bed, cargo[0]);
		Exit(bed, cargo[1]);
		Frames(101);
		Assert.Equal(50, GameSystem.TrigerCountPercentageLosed);
		Assert.False(GameSystem.LevelFailed);
		// A third loss raises the lost share to 75 percent. 101 frames later the level fails, with
		// the cargo text shown, the timer text hidden and controls off.
		Exit(bed, cargo[2]);
		Frames(1);
		Assert.Equal(75, counter.CargoPercentageLosed);
		Frames(101);
		Assert.True(GameSystem.LevelFailed);
		Assert.True(failScreen.activeSelf);
		Assert.True(cargoText.activeSelf);
		Assert.False(timerText.activeSelf);
		Assert.False(GameSystem.ActiveControl);
	}

	[Fact]
	public void TheTimerCountsDownFromTheLevelsTimeAndRunningOutFailsTheLevel()
	{
		Level(1);
		Text timer = Obj("Timer", null, typeof(Text)).GetComponent<Text>();
		Obj("Display", null, typeof(DisplayTimerPlayerPref)).GetComponent<DisplayTimerPlayerPref>().TimerText = timer;
		// After one frame the timer is just under 600 and is shown as minutes, seconds and tenths.
		// That range puts one frame's time between 0.01 and 0.1.
		Frames(1);
		Assert.InRange(GameSystem.TimerGS, 599.9f, 599.99f);
		Assert.StartsWith("09:59.9", timer.text);
		// From 75.5, one frame leaves between 75.4 and 75.49, which is expected to read 01:15.4.
		GameSystem.TimerGS = 75.5f;
		Frames(1);
		Assert.StartsWith("01:15.4", timer.text);
		Assert.False(failScreen.activeSelf);
		// With 0.03 left, two frames run the timer out. The fail screen then shows the time text
		// and controls go off.
		GameSystem.TimerGS = 0.03f;
		Frames(2);
		Assert.True(failScreen.activeSelf);
		Assert.True(timerText.activeSelf);
		Assert.False(GameSystem.ActiveControl);
	}

	[Fact]
	public void TheCargoLabelAndTheFinishObjects()
	{
		// No Scene is used here; the objects are made directly, and one frame runs their updates.
		Text label = Obj("Label", null, typeof(Text)).GetComponent<Text>();
		Obj("Display", null, typeof(DisplayCargoText)).GetComponent<DisplayCargoText>().CargoText = label;
		// 66.7 percent is expected to show as "67%", a whole-number percent.
		GameSystem.TrigerCountPercentage = 66.7f;
		FinishSwitcher finish = Obj("Finish", null, typeof(FinishSwitcher)).GetComponent<FinishSwitcher>();
		finish.nowin = Obj("nowin"); finish.win1 = Obj("win1"); finish.win2 = Obj("win2"); finish.win3 = Obj("win3");
		StarsSwitcher stars = Obj("Stars", null, typeof(StarsSwitcher)).GetComponent<StarsSwitcher>();
		stars.Star1 = Obj("s1", null, typeof(Image)).GetComponent<Image>();
		stars.Star2 = Obj("s2", null, typeof(Image)).GetComponent<Image>();
		stars.Star3 = Obj("s3", null, typeof(Image)).GetComponent<Image>();
		// With one star, only win1 is shown and only the first star image turns yellow. With zero
		// stars, nowin replaces win1.
		GameSystem.YouHaveStarsGS = 1;
		Frames(1);
		Assert.Equal("67%", label.text);
		Assert.True(finish.win1.activeSelf && !finish.win3.activeSelf && !finish.nowin.activeSelf);
		Assert.Equal(new[] { Color.yellow, Color.white, Color.white }, new[] { stars.Star1.color, stars.Star2.color, stars.Star3.color });
		GameSystem.YouHaveStarsGS = 0;
		Frames(1);
		Assert.True(finish.nowin.activeSelf && !finish.win1.activeSelf);

		// A FinishCrossed object paired with FinishEnable raises FinishCrossedGS from 0 to 1
		// within a frame.
		GameSystem.FinishCrossedGS = 0;
		Obj("Crossed", null, typeof(FinishCrossed), typeof(FinishEnable));
		Frames(1);
		Assert.Equal(1, GameSystem.FinishCrossedGS);
	}

	[Fact]
	public void TaggedObjectsAreCountedInTheirTrigger()
	{
		// After one frame, TagGiver on the parent has tagged the child part.
		GameObject parent = Obj("Truck", null, typeof(BoxCollider), typeof(TagGiver));
		GameObject part = Obj("Part", parent.transform, typeof(BoxCollider));
		Frames(1);
		Assert.Equal("PlayerPrefToDisable", part.tag);
		TrigerCounter zone = Obj("Zone", null, typeof(TrigerCounter)).GetComponent<TrigerCounter>();
		GameObject other = Obj("Other", null, typeof(BoxCollider));
		// Three objects enter and the tagged child leaves, and the count ends at one. So the zone
		// does not count every collider that enters.
		foreach (GameObject g in new[] { parent, part, other }) Enter(zone.gameObject, g);
		Exit(zone.gameObject, part);
		Assert.Equal(1, zone.TrigerCount);
	}

	// ---- the crane ---------------------------------------------------------------------------

	CraneParkingCheck parking;
	CraneCameraEnable view;
	ToCraneControl button;
	GameObject truck;

	/// <summary>
	/// Builds the start crane: a parking zone with StartCrane set and its crane camera, the crane
	/// button with the HUD objects it swaps, and a truck tagged "Player" that the tests move into
	/// the zone.
	/// </summary>
	void Crane()
	{
		Scene(() =>
		{
			parking = Obj("StartCrane", null, typeof(BoxCollider), typeof(CraneParkingCheck)).GetComponent<CraneParkingCheck>();
			parking.StartCrane = true;
			view = parking.gameObject.AddComponent<CraneCameraEnable>();
			view._CraneParkingCheck = parking;
			view.Camera = Obj("CraneCamera");
			button = Obj("CraneButton", null, typeof(Image), typeof(ToCraneControl)).GetComponent<ToCraneControl>();
			button.CraneControl = Obj("CraneControl", null, typeof(CraneTouchController));
			button.CarControl = Obj("CarControl");
			button.CoachMark = Obj("CoachMark");
			button.CarText = Obj("CarText");
			button.CraneText = Obj("CraneText");
			truck = Obj("Truck", null, typeof(BoxCollider));
			truck.tag = "Player";
		});
		Frames(1);
	}

	[Fact]
	public void TheCraneButtonSwitchesBetweenDrivingAndTheCraneOnlyUnderACrane()
	{
		Crane();
		// Pressed before the truck is under the crane, the button leaves the crane off.
		button.ButtonDown();
		Assert.False(GameSystem.CraneEnable);
		Enter(parking.gameObject, truck);
		Frames(1);
		Assert.True(GameSystem.UnderStartCrane);
		Assert.True(button.CoachMark.activeSelf);
		button.ButtonDown();
		Frames(1);
		Assert.True(GameSystem.CraneEnable);
		Assert.True(button.CraneControl.activeSelf);
		Assert.False(button.CarControl.activeSelf);
		Assert.True(view.Camera.activeSelf);
		// A non-Player object entering a different crane zone leaves the crane on.
		Enter(Obj("OtherCrane", null, typeof(BoxCollider), typeof(CraneParkingCheck)), Obj("Cargo", null, typeof(BoxCollider)));
		Assert.True(GameSystem.CraneEnable);
		// Releasing the button sets its image back to white.
		button.ButtonUp();
		Assert.Equal(Color.white, button.GetComponent<Image>().color);

		// Mission 1 is expected to hide the coach mark.
		GameSystem.Mission = 1;
		Frames(1);
		Assert.False(button.CoachMark.activeSelf);
		// Leaving the zone turns off both the crane and UnderCrane, brings back the car controls
		// and hides the crane camera.
		Exit(parking.gameObject, truck);
		Frames(1);
		Assert.False(GameSystem.CraneEnable);
		Assert.False(GameSystem.UnderCrane);
		Assert.True(button.CarControl.activeSelf);
		Assert.False(view.Camera.activeSelf);
	}

	[Fact]
	public void TheHookGrabsTheTouchedCargoWithAJointAndReleasesIt()
	{
		Crane();
		GameObject hook = Obj("Hook", null, typeof(Rigidbody), typeof(CraneHookMoveControl));
		CraneHookMoveControl control = hook.GetComponent<CraneHookMoveControl>();
		control._ConfigurableJoint = Obj("Rope", null, typeof(ConfigurableJoint)).GetComponent<ConfigurableJoint>();
		control._CraneCameraEnable = view;
		GameObject box = Obj("Cargo", null, typeof(BoxCollider), typeof(Rigidbody));
		box.tag = "Cargo";
		CraneTouchMoveGrab grab = Obj("Grab", null, typeof(Image), typeof(CraneTouchMoveGrab)).GetComponent<CraneTouchMoveGrab>();
		Frames(1);

		// A Collision built from the box is sent straight to the hook's OnCollisionEnter. Touching
		// the cargo sets CanGrabBool.
		hook.SendMessage("OnCollisionEnter", new Collision(box));
		Assert.True(CraneTouchController.CanGrabBool);
		// Move, a frame, then NoMove is one press of the grab button. It is expected to add a
		// ConfigurableJoint to the hook, locked in y and connected to the box's Rigidbody.
		grab.Move();
		Frames(1);
		grab.NoMove();
		Frames(1);
		ConfigurableJoint joint = hook.GetComponent<ConfigurableJoint>();
		Assert.Same(box.GetComponent<Rigidbody>(), joint.connectedBody);
		Assert.Equal(ConfigurableJointMotion.Locked, joint.yMotion);
		Assert.True(CraneTouchController.IsGrabbing);
		Assert.Equal(Color.yellow, grab.GetComponent<Image>().color);

		// The Space key releases the grab, removing the joint and clearing IsGrabbing.
		Engine.KeysDown.Add(KeyCode.Space);
		Frames(1);
		Assert.False(hook.GetComponent<ConfigurableJoint>());
		Assert.False(CraneTouchController.IsGrabbing);
	}

	[Fact]
	public void TouchButtonsRampTheCraneAxesThatMoveTheCraneAndTheHook()
	{
		// This volume is later expected on the beam's and hook's AudioSources.
		PlayerPrefs.SetFloat("SoundEffectsVolume", 0.5f);
		Crane();
		Enter(parking.gameObject, truck);
		button.ButtonDown();
		GameObject beam = Obj("Beam", null, typeof(CraneMoveControl));
		CraneMoveControl move = beam.GetComponent<CraneMoveControl>();
		move._CraneCameraEnable = view;
		move.TargetAxis = CraneMoveControl._TargetAxis.Horizontal;
		move.UseLimits = true;
		move.Min = -1;
		move.Max = 0.05f;
		CraneHookMoveControl hook = Obj("Hook", null, typeof(Rigidbody), typeof(CraneHookMoveControl)).GetComponent<CraneHookMoveControl>();
		hook._ConfigurableJoint = Obj("Rope", null, typeof(ConfigurableJoint)).GetComponent<ConfigurableJoint>();
		hook._CraneCameraEnable = view;
		hook.Max = 0.1f;
		GameObject camera = Obj("Camera", null, typeof(CraneCameraUpDown));
		camera.transform.position = new Vector3(0, 10, 0);
		camera.GetComponent<CraneCameraUpDown>().CraneConrol = hook;
		CraneTouchMoveRight right = Obj("Right", null, typeof(Image), typeof(CraneTouchMoveRight)).GetComponent<CraneTouchMoveRight>();
		CraneTouchMoveDown down = Obj("Down", null, typeof(Image), typeof(CraneTouchMoveDown)).GetComponent<CraneTouchMoveDown>();
		Frames(1);

		// With both buttons held, MoveHorizontal reaches 0.5 after ten frames and is clamped at 1
		// after thirty, about 0.05 per frame. The beam's x stops at Max 0.05, and the hook's Move
		// stops at its Max 0.1, which the rope joint's linear limit matches.
		right.Move();
		down.Move();
		Frames(10);
		Assert.Equal(0.5f, CraneTouchController.MoveHorizontal, 3);
		Assert.True(beam.GetComponent<AudioSource>().isPlaying);
		Frames(20);
		Assert.Equal(1, CraneTouchController.MoveHorizontal);
		Assert.Equal(0.05f, beam.transform.localPosition.x, 4);
		Assert.Equal(0.1f, hook.Move);
		Assert.Equal(0.1f, hook._ConfigurableJoint.linearLimit.limit);

		// After release, 25 frames bring both axes back to zero, and the beam's sound stops.
		right.NoMove();
		down.NoMove();
		Frames(25);
		Assert.Equal(0, CraneTouchController.MoveHorizontal);
		Assert.Equal(0, CraneTouchController.MoveUpDown);
		Assert.False(beam.GetComponent<AudioSource>().isPlaying);

		// The camera is expected at y 8, two below its starting 10, after the hook moves to y -2.
		hook.transform.position = new Vector3(0, -2, 0);
		Frames(2);
		Assert.Equal(8, camera.transform.position.y, 3);

		// Key axes at -1 bring both sounds to the 0.5 volume pref.
		Engine.Axes["Horizontal"] = -1;
		Engine.Axes["HookControl"] = -1;
		Frames(1);
		Assert.Equal(0.5f, beam.GetComponent<AudioSource>().volume, 3);
		Assert.Equal(0.5f, hook.GetComponent<AudioSource>().volume, 3);
		right.Move();
		Frames(1);
		// With the key axis back at zero, the beam holds its x for the next frame even though the
		// right button was pressed.
		Engine.Axes["Horizontal"] = 0;
		float x = beam.transform.localPosition.x;
		Frames(1);
		Assert.Equal(x, beam.transform.localPosition.x);
	}

	[Fact]
	public void EachCraneTouchButtonRampsItsAxis()
	{
		System.Type[] buttons = { typeof(CraneTouchMoveLeft), typeof(CraneTouchMoveRight), typeof(CraneTouchMoveForward), typeof(CraneTouchMoveBackward), typeof(CraneTouchMoveUp), typeof(CraneTouchMoveDown) };
		float[] moved = new float[buttons.Length];
		for (int i = 0; i < buttons.Length; i++)
		{
			Component b = Obj(buttons[i].Name, null, typeof(Image), buttons[i]).GetComponent(buttons[i]);
			Frames(1);
			b.SendMessage("Move", null);
			Frames(4);
			// The weights keep each axis readable in one sum: four frames give 0.2 on one axis. Up
			// is expected as -20, which is MoveUpDown at -0.2.
			moved[i] = CraneTouchController.MoveHorizontal + 10 * CraneTouchController.MoveVertical + 100 * CraneTouchController.MoveUpDown;
			b.SendMessage("NoMove", null);
			Frames(1);
			// The static axes are reset so the next button starts from zero.
			CraneTouchController.MoveHorizontal = CraneTouchController.MoveVertical = CraneTouchController.MoveUpDown = 0;
		}
		Assert.Equal(new[] { -0.2f, 0.2f, 2f, -2f, -20f, 20f }, moved.Select(m => (float)System.Math.Round(m, 3)));
	}

	[Fact]
	public void TheCarAndCraneObjectsSwapWithTheMode()
	{
		CraneCarObjSwitcher mode = Obj("Mode", null, typeof(CraneCarObjSwitcher)).GetComponent<CraneCarObjSwitcher>();
		mode.CarObj = Obj("CarHud"); mode.CraneObj = Obj("CraneHud");
		CraneUnderCraneObjSwitcher under = Obj("Under", null, typeof(CraneUnderCraneObjSwitcher)).GetComponent<CraneUnderCraneObjSwitcher>();
		under.UnderCraneObj = Obj("Away"); under.NonUnderCraneObj = Obj("Here");
		GameSystem.CraneEnable = true;
		GameSystem.UnderCrane = true;
		Frames(1);
		// With the crane on and under a crane, the car HUD and UnderCraneObj are hidden. Turning
		// both flags off flips all four objects.
		Assert.Equal(new[] { false, true, false, true }, new[] { mode.CarObj.activeSelf, mode.CraneObj.activeSelf, under.UnderCraneObj.activeSelf, under.NonUnderCraneObj.activeSelf });
		GameSystem.CraneEnable = false;
		GameSystem.UnderCrane = false;
		Frames(1);
		Assert.Equal(new[] { true, false, true, false }, new[] { mode.CarObj.activeSelf, mode.CraneObj.activeSelf, under.UnderCraneObj.activeSelf, under.NonUnderCraneObj.activeSelf });
	}

	[Fact]
	public void TheMapTogglePausesTimeAndSoundAndRestoresThem()
	{
		MapMenu map = Obj("Map", null, typeof(Toggle), typeof(MapMenu)).GetComponent<MapMenu>();
		map.MapCoach = Obj("Coach");
		AudioListener.volume = 0.7f;
		Frames(1);
		Assert.True(map.MapCoach.activeSelf);
		// The first call pauses time and silences audio. The second call restores a time scale of
		// 1 and the earlier volume of 0.7.
		map.OnMenuStatusChange();
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(0, AudioListener.volume);
		Frames(1);
		Assert.False(map.MapCoach.activeSelf);
		map.OnMenuStatusChange();
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(0.7f, AudioListener.volume);
	}
}
