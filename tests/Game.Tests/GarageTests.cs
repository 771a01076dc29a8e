/*
 * Tests for the garage scripts. They cover truck switching by button and keyboard through the
 * "CarNum" pref, the end arrows, the camera and turntable, paint colours, unlocking trucks with
 * earned stars, the unlock captions, and which truck a level turns on. Each test starts from the
 * fresh player that GameTest sets up. It seeds PlayerPrefs, builds objects with Obj, whose
 * components wake at once, and advances Frames of 0.02 s each. It then reads back the prefs or the
 * objects' state.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class GarageTests : GameTest
{
	[Fact]
	public void TheTruckButtonsStayWithinTheSevenTrucks()
	{
		// Starting at truck 6, two NextCar presses are expected to leave "CarNum" at 7, so the
		// second press at the top does not go past the seventh truck.
		PlayerPrefs.SetInt("CarNum", 6);
		CarSwitchGarage garage = Obj("Switch", null, typeof(AudioSource), typeof(CarSwitchGarage)).GetComponent<CarSwitchGarage>();
		garage.NextCar();
		garage.NextCar();
		Assert.Equal(7, PlayerPrefs.GetInt("CarNum"));
		PlayerPrefs.SetInt("CarNum", 1);
		// From truck 1 a NextPrev press keeps the number at 1. All three presses count toward
		// playCount 3, including those that did not change the truck.
		garage.NextPrev();
		Assert.Equal(1, PlayerPrefs.GetInt("CarNum"));
		Assert.Equal(3, garage.GetComponent<AudioSource>().playCount);
	}

	[Fact]
	public void TheKeyboardStepsOneTruckPerPress()
	{
		PlayerPrefs.SetInt("CarNum", 3);
		Obj("Keys", null, typeof(CarSwitchGarageKeyboard));
		// The axis is held at 1 for five frames but the number moves only from 3 to 4, so a held
		// key counts as one press. One frame at 0 re-arms it before the three frames at -1 step
		// back to 3.
		Engine.Axes["Horizontal"] = 1;
		Frames(5);
		Assert.Equal(4, PlayerPrefs.GetInt("CarNum"));
		Engine.Axes["Horizontal"] = 0;
		Frames(1);
		Engine.Axes["Horizontal"] = -1;
		Frames(3);
		Assert.Equal(3, PlayerPrefs.GetInt("CarNum"));
	}

	[Fact]
	public void TheArrowsHideAtTheEnds()
	{
		HideGarageMaxMinSwitchButton arrows = Obj("Arrows", null, typeof(HideGarageMaxMinSwitchButton)).GetComponent<HideGarageMaxMinSwitchButton>();
		arrows.MinButton = Obj("Prev");
		arrows.MaxButton = Obj("Next");
		// Each pref change gets one frame so the arrow script can read "CarNum" in its update. At
		// truck 1 only the max arrow shows, and at truck 7 only the min arrow shows.
		PlayerPrefs.SetInt("CarNum", 1);
		Frames(1);
		Assert.False(arrows.MinButton.activeSelf);
		Assert.True(arrows.MaxButton.activeSelf);
		PlayerPrefs.SetInt("CarNum", 7);
		Frames(1);
		Assert.True(arrows.MinButton.activeSelf);
		Assert.False(arrows.MaxButton.activeSelf);
	}

	[Fact]
	public void TheGarageCameraTurnsToTheChosenTruckAndTheTurntableTurns()
	{
		Transform[] trucks = { Obj("Truck 1").transform, Obj("Truck 2").transform };
		// Truck 2 sits at (10,0,0) and the camera at the origin. With "CarNum" 2, which picks
		// Targets[1] as the numbers are one-based, the camera's forward becomes (1,0,0).
		trucks[1].position = new Vector3(10, 0, 0);
		LookAt look = Obj("Camera", null, typeof(LookAt)).GetComponent<LookAt>();
		look.Targets = trucks;
		PlayerPrefs.SetInt("CarNum", 2);
		GameObject table = Obj("Table", null, typeof(SimpleRotate));
		Frames(1);
		Assert.Equal(new Vector3(1, 0, 0), look.transform.forward);
		// 1 + 49 frames of 0.02 s make one second of game time, after which the turntable's yaw is
		// expected to read 20 degrees.
		Frames(49);
		Assert.Equal(20f, table.transform.eulerAngles.y, 2);
	}

	[Fact]
	public void ColourButtonsColourTheRendererOrTheLight()
	{
		ChangeColor paint = Obj("Body", null, typeof(MeshRenderer), typeof(ChangeColor)).GetComponent<ChangeColor>();
		// On the white default material, SetGreen(0.25) changes only the green channel, giving (1,
		// 0.25, 1, 1).
		paint.SetGreen(0.25f);
		Assert.Equal(new Color(1, 0.25f, 1, 1), paint.GetComponent<Renderer>().material.color);
		// A click picks some other colour, but the alpha must stay 1.
		paint.OnPointerClick(new PointerEventData(null));
		Assert.NotEqual(new Color(1, 0.25f, 1, 1), paint.GetComponent<Renderer>().material.color);
		Assert.Equal(1, paint.GetComponent<Renderer>().material.color.a);

		ChangeColor lamp = Obj("Lamp", null, typeof(Light), typeof(ChangeColor)).GetComponent<ChangeColor>();
		// On an object with a Light instead of a renderer, the same component colours the light:
		// SetBlue(0) gives (1, 1, 0, 1).
		lamp.SetBlue(0f);
		Assert.Equal(new Color(1, 1, 0, 1), lamp.GetComponent<Light>().color);
	}

	/// <summary>
	/// Clears every pref, then gives out stars three per level in order. Levels 1 to 12 go to
	/// "Unlocked_0_n" and later ones to "Unlocked_1_(n-12)". For example, 35 stars make eleven
	/// levels of 3 and a twelfth of 2. 72 stars fill "Unlocked_0_1".."Unlocked_0_12" and
	/// "Unlocked_1_1".."Unlocked_1_12" with 3 each.
	/// </summary>
	static void EarnStars(int stars)
	{
		PlayerPrefs.DeleteAll();
		for (int i = 1; stars > 0; i++, stars -= 3) PlayerPrefs.SetInt("Unlocked_" + (i > 12 ? "1_" + (i - 12) : "0_" + i), System.Math.Min(3, stars));
	}

	[Fact]
	public void EarnedStarsUnlockTrucksAndALowerCountDoesNotLockThemAgain()
	{
		EarnStars(35);
		// EarnStars cleared "UnlockCars", so it is set after the stars. 35 stars are expected to
		// raise it from 1 to 3.
		PlayerPrefs.SetInt("UnlockCars", 1);
		Obj("Unlocker", null, typeof(CarLockUnlocker));
		Assert.Equal(3, PlayerPrefs.GetInt("UnlockCars"));

		// Here "UnlockCars" is left cleared by EarnStars, and 72 stars take it to 7.
		EarnStars(72);
		Obj("Unlocker", null, typeof(CarLockUnlocker));
		Assert.Equal(7, PlayerPrefs.GetInt("UnlockCars"));

		EarnStars(12);
		// With only 12 stars but 7 trucks already unlocked, the count must stay at 7.
		PlayerPrefs.SetInt("UnlockCars", 7);
		Obj("Unlocker", null, typeof(CarLockUnlocker));
		Assert.Equal(7, PlayerPrefs.GetInt("UnlockCars"));
	}

	[Fact]
	public void TheUnlockTextsShowWhatTheChosenTruckNeeds()
	{
		PlayerPrefs.SetString("LanguageName", "en");
		PlayerPrefs.SetInt("CarNum", 4);
		// The Text component is added before the script so the script finds it. Both captions are
		// filled in after one frame for truck 4.
		Text stars = Obj("Stars", null, typeof(Text), typeof(StarsNeedToUnlock_Text)).GetComponent<Text>();
		Text levels = Obj("Levels", null, typeof(Text), typeof(FinishLevelsToUnlock_Text)).GetComponent<Text>();
		Frames(1);
		Assert.Equal("36  " + TextLibrary.en71, stars.text);
		Assert.Equal("Finish 36 level on the previous car to unlock", levels.text);
		PlayerPrefs.SetInt("CarNum", 1);
		Frames(1);
		// After switching to truck 1, the star caption is still expected to start with "36  ".
		Assert.StartsWith("36  ", stars.text);
	}

	[Fact]
	public void TheLevelActivatesOnlyTheChosenTruck()
	{
		PlayerPrefs.SetInt("CarNum", 5);
		GameObject[] trucks = Enumerable.Range(1, 7).Select(i => Obj("Truck " + i)).ToArray();
		// Scene delays Awake and OnEnable until the reflection loop has filled CarNum1..CarNum7.
		// The switcher therefore sees all seven trucks and leaves only "Truck 5" active.
		Scene(() =>
		{
			CarStartSwitcher s = Obj("Trucks", null, typeof(CarStartSwitcher)).GetComponent<CarStartSwitcher>();
			for (int i = 1; i <= 7; i++) typeof(CarStartSwitcher).GetField("CarNum" + i).SetValue(s, trucks[i - 1]);
		});
		Assert.Equal(new[] { "Truck 5" }, trucks.Where(t => t.activeSelf).Select(t => t.name));
	}

	[Theory]
	[InlineData(2, "Truck 2(Clone)")]
	[InlineData(6, "Truck 6")]
	public void TheOlderPrefabChangerClonesOrActivatesTheChosenTruck(int chosen, string active)
	{
		PlayerPrefs.SetInt("CarNum", chosen);
		GameObject[] trucks = Enumerable.Range(1, 10).Select(i => Obj("Truck " + i)).ToArray();
		// Trucks 1 to 3 stay active and trucks 4 to 10 start inactive.
		for (int i = 3; i < 10; i++) trucks[i].SetActive(false);
		CarPrefabChanger changer = Obj("Changer", null, typeof(CarPrefabChanger)).GetComponent<CarPrefabChanger>();
		for (int i = 1; i <= 10; i++) typeof(CarPrefabChanger).GetField("CarNum" + i).SetValue(changer, trucks[i - 1]);
		Frames(1);
		// For truck 2 a clone named "Truck 2(Clone)" must exist. For truck 6 the existing object
		// is the active one.
		Assert.Contains(active, Object.FindObjectsOfType(typeof(GameObject)).Select(g => g.name).Where(n => n.StartsWith("Truck")));
		// `!trucks[0]` is true once Unity has destroyed the object, so the first truck is expected
		// to be destroyed only when one of the first three is chosen.
		Assert.Equal(chosen <= 3, !trucks[0]);
	}
}
