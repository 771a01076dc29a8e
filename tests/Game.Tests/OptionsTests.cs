/*
 * Drives the options-menu components through their buttons, sliders and marks. It checks what each
 * one saves in PlayerPrefs, applies to QualitySettings, Application or GameSystem, and shows on
 * its label. Each test seeds any saved value first, builds only the objects it needs with Obj, and
 * then advances frames with Frames so the components can read prefs and refresh labels before the
 * asserts. Switchers get an AudioSource beside them and labels get a Text, through the two helpers
 * at the top. Most tests step past an end of a switcher's range to check that it wraps around.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class OptionsTests : GameTest
{
	/// <summary>
	/// Builds a switcher of type T on an object named after the type, with an AudioSource beside it
	/// so its click sound can play, and returns the switcher.
	/// </summary>
	static T Button<T>() where T : Component { return Obj(typeof(T).Name, null, typeof(AudioSource), typeof(T)).GetComponent<T>(); }

	/// <summary>
	/// Builds a label component T beside a Text and returns the Text, because the asserts read what
	/// the label writes rather than the component itself.
	/// </summary>
	static Text Shown<T>() where T : Component { return Obj(typeof(T).Name, null, typeof(Text), typeof(T)).GetComponent<Text>(); }

	[Fact]
	public void DifficultyIsSetAndSwitchedWithItsWrapAndLabel()
	{
		// SetHard and SetEasy write straight to the "Difficult" key, the same key the switcher
		// below moves between 1 and 2.
		SetDifficult set = Obj("Set", null, typeof(SetDifficult)).GetComponent<SetDifficult>();
		set.SetHard();
		Assert.Equal(2, PlayerPrefs.GetInt("Difficult"));
		set.SetEasy();
		Assert.Equal(1, PlayerPrefs.GetInt("Difficult"));

		// The language is saved before the label exists, so its text is taken from the "de"
		// entries of TextLibrary.
		PlayerPrefs.SetString("LanguageName", "de");
		SwitchDifficulty sw = Button<SwitchDifficulty>();
		Text label = Shown<SwitchDifficultyModeText>();
		// Easy (1) is the last saved value, so stepping back wraps to 2 and stepping forward from
		// 2 wraps back to 1.
		sw.PrevDifficult();
		Frames(1);
		Assert.Equal(2, PlayerPrefs.GetInt("Difficult"));
		sw.NextDifficult();
		Frames(1);
		Assert.Equal(1, PlayerPrefs.GetInt("Difficult"));
		Assert.Equal(TextLibrary.de6, label.text);
		// The switcher plays its sound once per press: one previous and one next press give two
		// plays.
		Assert.Equal(2, sw.GetComponent<AudioSource>().playCount);
	}

	[Fact]
	public void ShadowQualityWrapsSetsTheQualityLevelAndKeepsTheDistanceConsistent()
	{
		// A saved quality of 2 is applied when the switcher starts, and the distance label shows
		// 150m at that level.
		PlayerPrefs.SetInt("ShadowQualityNum", 2);
		ShadowQualitySwitcher quality = Button<ShadowQualitySwitcher>();
		GameObject menu = Obj("ShadowDistanceMenu");
		Obj("Hider", null, typeof(ShadowDistanceHider)).GetComponent<ShadowDistanceHider>().ShadowDistanceMenu = menu;
		Text distance = Shown<ShadowDistanceNumText>();
		Frames(1);
		Assert.Equal(2, QualitySettings.GetQualityLevel());
		Assert.Equal("150m", distance.text);

		// Next from 2 wraps to 0. At level 0 the saved shadow distance and
		// QualitySettings.shadowDistance both drop to 0, and the distance menu is hidden.
		quality.NextQuality();
		Frames(2);
		Assert.Equal(0, QualitySettings.GetQualityLevel());
		Assert.Equal(0, PlayerPrefs.GetInt("ShadowDistanceNum"));
		Assert.Equal(0, QualitySettings.shadowDistance);
		Assert.False(menu.activeSelf);

		// Level 1 brings the distance menu back and shows 100m.
		quality.NextQuality();
		Frames(2);
		Assert.Equal(1, QualitySettings.GetQualityLevel());
		Assert.Equal("100m", distance.text);
		Assert.True(menu.activeSelf);
	}

	[Fact]
	public void ShadowDistanceWrapsAndIsApplied()
	{
		// From the saved index 3, two forward steps land on the 50m setting, which also sets
		// shadowDistance to 50. Two steps back return to 3.
		PlayerPrefs.SetInt("ShadowDistanceNum", 3);
		ShadowDistanceSwitcher sw = Button<ShadowDistanceSwitcher>();
		Text label = Shown<ShadowDistanceNumText>();
		sw.NextQuality();
		Frames(1);
		sw.NextQuality();
		Frames(1);
		Assert.Equal("50m", label.text);
		Assert.Equal(50, QualitySettings.shadowDistance);
		sw.PrevQuality(); sw.PrevQuality();
		Frames(1);
		Assert.Equal(3, PlayerPrefs.GetInt("ShadowDistanceNum"));
	}

	[Fact]
	public void TextureQualityWrapsAndSetsTheTextureLimit()
	{
		// With nothing saved, stepping back wraps to the lowest setting, 25%, which is
		// masterTextureLimit 2. Stepping forward again wraps to 100%, limit 0.
		TextureQualitySwitcher sw = Button<TextureQualitySwitcher>();
		Text label = Shown<TextureQualityNumText>();
		sw.PrevQuality();
		Frames(2);
		Assert.Equal("25%", label.text);
		Assert.Equal(2, QualitySettings.masterTextureLimit);
		sw.NextQuality();
		Frames(2);
		Assert.Equal("100%", label.text);
		Assert.Equal(0, QualitySettings.masterTextureLimit);
	}

	[Fact]
	public void TreeDistanceWrapsAndTheLevelAppliesItToEachTerrain()
	{
		TreeDistanceSwitcher sw = Button<TreeDistanceSwitcher>();
		Text label = Shown<TreeDistanceNumText>();
		// Stepping back from the default wraps to 150m. The terrains are created only afterwards,
		// so only the level object (StartParam) can have set their billboard distance.
		sw.PrevQuality();
		Frames(2);
		Assert.Equal("150m", label.text);
		Terrain[] terrains = { Obj("T1", null, typeof(Terrain)).GetComponent<Terrain>(), Obj("T2", null, typeof(Terrain)).GetComponent<Terrain>() };
		Obj("Level", null, typeof(StartParam));
		Frames(1);
		Assert.All(terrains, t => Assert.Equal(150, t.treeBillboardDistance));
	}

	[Fact]
	public void FrameRateStepsBy15WrapsAndIsAppliedAtLevelStart()
	{
		FrameRateSwitcher sw = Button<FrameRateSwitcher>();
		Text label = Shown<FrameRateText>();
		// With nothing saved the label shows 60. One step forward wraps to 30 and the next gives
		// 45, a step of 15.
		Frames(2);
		Assert.Equal("60", label.text);
		sw.NextQuality();
		Frames(2);
		Assert.Equal("30", label.text);
		sw.NextQuality();
		Frames(1);
		// No frame passes after the GameSystem is created, so the saved 45 is applied as soon as
		// it is built.
		Obj("GameSystem", null, typeof(GameSystem));
		Assert.Equal(45, Application.targetFrameRate);
	}

	[Fact]
	public void ALevelKeepsTheSavedFrameRateOr60()
	{
		// With no saved "FrameRate" a level sets 60; a saved 30 is used as it stands.
		Obj("Level", null, typeof(GameSystem), typeof(StartParam));
		Frames(1);
		Assert.Equal(60, Application.targetFrameRate);
		PlayerPrefs.SetInt("FrameRate", 30);
		Obj("Level", null, typeof(GameSystem), typeof(StartParam));
		Frames(1);
		Assert.Equal(30, Application.targetFrameRate);
	}

	[Fact]
	public void ASliderLoadsItsSavedValueAndSavesOnlyAChange()
	{
		// The value put on the slider before the first frame is replaced by the saved 0.3, which
		// is shown as 30%.
		PlayerPrefs.SetFloat("MusicVolume", 0.3f);
		Slider music = Obj("Music", null, typeof(Slider), typeof(MusicVolumeSlider)).GetComponent<Slider>();
		music.value = 0.9f;
		Text percent = Shown<MusicVolumeCoefText>();
		Frames(1);
		Assert.Equal(0.3f, music.value);
		Assert.Equal("30%", percent.text);
		// A change is saved exactly as set (0.456), while the label rounds it to 46%.
		music.value = 0.456f;
		Frames(2);
		Assert.Equal(0.456f, PlayerPrefs.GetFloat("MusicVolume"));
		Assert.Equal("46%", percent.text);

		// Loading the saved 0.75 shows 100% but does not write GameSystem.Sensitivity, which stays
		// 0. Only a change (here to 0.25) is copied across, and it is shown as 0%.
		PlayerPrefs.SetFloat("Sensitivity", 0.75f);
		Slider steer = Obj("Steer", null, typeof(Slider), typeof(SteerSensitivitySlider)).GetComponent<Slider>();
		Text steerPercent = Shown<SteerSensitivityCoefText>();
		Frames(2);
		Assert.Equal(0f, GameSystem.Sensitivity);
		Assert.Equal("100%", steerPercent.text);
		steer.value = 0.25f;
		Frames(2);
		Assert.Equal(0.25f, GameSystem.Sensitivity);
		Assert.Equal("0%", steerPercent.text);
	}

	[Fact]
	public void TheEffectsSliderSavesEveryFrameAndTheVolumeChangersScaleTheirSources()
	{
		// A changer built with no saved effects volume leaves its source at volume 0.
		AudioSource noSaved = Obj("Once", null, typeof(AudioSource), typeof(SoundEffectsVolumeChanger)).GetComponent<AudioSource>();
		Assert.Equal(0, noSaved.volume);
		// A slider with no saved key writes 1 on its first frame. It is destroyed so it cannot act
		// on the second part of the test.
		GameObject firstRun = Obj("First run", null, typeof(Slider), typeof(SoundEffectVolumeSlider));
		Frames(1);
		Assert.Equal(1, PlayerPrefs.GetFloat("SoundEffectsVolume"));
		UnityEngine.Object.DestroyImmediate(firstRun);

		PlayerPrefs.SetFloat("SoundEffectsVolume", 0.5f);
		Slider effects = Obj("Effects", null, typeof(Slider), typeof(SoundEffectVolumeSlider)).GetComponent<Slider>();
		Text percent = Shown<SoundEffectsVolumeCoefText>();
		// Both changers scale the saved 0.5 by MaxVolume 0.8, giving 0.4.
		GameObject once = Obj("Engine", null, typeof(AudioSource), typeof(SoundEffectsVolumeChanger));
		once.GetComponent<SoundEffectsVolumeChanger>().MaxVolume = 0.8f;
		GameObject live = Obj("Horn", null, typeof(AudioSource), typeof(SoundEffectsVolumeChangerUpdate));
		live.GetComponent<SoundEffectsVolumeChangerUpdate>().MaxVolume = 0.8f;
		Frames(1);
		Assert.Equal(0.4f, once.GetComponent<AudioSource>().volume, 4);
		Assert.Equal("50%", percent.text);

		// After the change to 0.25 the per-frame changer follows (0.25 × 0.8 = 0.2), but the
		// one-shot changer keeps the 0.4 it set at start.
		effects.value = 0.25f;
		Frames(2);
		Assert.Equal(0.25f, PlayerPrefs.GetFloat("SoundEffectsVolume"));
		Assert.Equal(0.2f, live.GetComponent<AudioSource>().volume, 4);
		Assert.Equal(0.4f, once.GetComponent<AudioSource>().volume, 4);
	}

	[Fact]
	public void TheControlSwitcherWrapsAndShowsTheControlsOfTheType()
	{
		// ControlType 1 shows only the buttons. Types 2 and 3 show tilt or wheel, plus the
		// sensitivity slider and its text.
		PlayerPrefs.SetInt("ControlType", 1);
		PlayerPrefs.SetInt("AutoRevers", 1);
		ControlRoundSwitcher sw = Button<ControlRoundSwitcher>();
		ControlCheckerChanger checker = Obj("Checker", null, typeof(ControlCheckerChanger)).GetComponent<ControlCheckerChanger>();
		GameObject[] shown = { checker.Buttons = Obj("Buttons"), checker.Accelerometer = Obj("Tilt"), checker.SteeringWheel = Obj("Wheel"), checker.SteerSensitivitySlider = Obj("Slider"), checker.SensitivityText = Obj("SliderText") };
		// Renders the five controls as a comma list, with a name where a control is active and "-"
		// where it is hidden, so one assert covers all five.
		Func<string> visible = () => string.Join(",", Array.ConvertAll(shown, g => g.activeSelf ? g.name : "-"));
		GameObject revers = Obj("Revers"), transmission = Obj("Transmission");
		HideRevesTransButtonsInOptions hide = Obj("Hide", null, typeof(HideRevesTransButtonsInOptions)).GetComponent<HideRevesTransButtonsInOptions>();
		hide.Revers = revers;
		hide.Transmission = transmission;
		Frames(1);
		Assert.Equal("Buttons,-,-,-,-", visible());
		// The reverse button is hidden for ControlType 1 with AutoRevers 1, and shown again once
		// the type is 2.
		Assert.False(revers.activeSelf);

		sw.NextControl();
		Frames(1);
		Assert.Equal(2, GameSystem.ControlType);
		Assert.Equal("-,Tilt,-,Slider,SliderText", visible());
		Assert.True(revers.activeSelf);

		sw.NextControl();
		Frames(1);
		Assert.Equal("-,-,Wheel,Slider,SliderText", visible());
		// No frame is advanced here: NextControl and PrevControl write GameSystem.ControlType at
		// once, wrapping 3 to 1 and 1 back to 3.
		sw.NextControl();
		Assert.Equal(1, GameSystem.ControlType);
		sw.PrevControl();
		Assert.Equal(3, GameSystem.ControlType);
	}

	[Fact]
	public void GearboxButtonsSaveAndMarkTheirModeOnlyForTilt()
	{
		// ControlType 2 is the tilt control, under which the gearbox buttons' choices stand. After
		// switching to type 1, the resetter restores them.
		PlayerPrefs.SetInt("ControlType", 2);
		ChangeAutoTransmission transmission = Obj("T", null, typeof(ChangeAutoTransmission)).GetComponent<ChangeAutoTransmission>();
		ChangeAutoRevers revers = Obj("R", null, typeof(ChangeAutoRevers)).GetComponent<ChangeAutoRevers>();
		AutoTransmissionChanger tMarks = Obj("TMarks", null, typeof(AutoTransmissionChanger)).GetComponent<AutoTransmissionChanger>();
		tMarks.AutoTransmissionOn = Obj("TOn"); tMarks.AutoTransmissionOff = Obj("TOff");
		AutoReversChanger rMarks = Obj("RMarks", null, typeof(AutoReversChanger)).GetComponent<AutoReversChanger>();
		rMarks.AutoReversOn = Obj("ROn"); rMarks.AutoReversOff = Obj("ROff");
		Obj("Resetter", null, typeof(GearSettingResetter));

		// Disabling writes 0 to both GameSystem values, and the marks show Off.
		transmission.AutoTransmissionDisable();
		revers.AutoReversDisable();
		Frames(1);
		Assert.Equal(0, GameSystem.AutoTransmission);
		Assert.Equal(0, GameSystem.AutoRevers);
		Assert.True(tMarks.AutoTransmissionOff.activeSelf && !tMarks.AutoTransmissionOn.activeSelf);
		Assert.True(rMarks.AutoReversOff.activeSelf && !rMarks.AutoReversOn.activeSelf);

		// Once the type is 1, within two frames the resetter writes AutoTransmission 1 back to
		// prefs and the reverse mark returns to On.
		PlayerPrefs.SetInt("ControlType", 1);
		Frames(2);
		Assert.Equal(1, PlayerPrefs.GetInt("AutoTransmission"));
		Assert.True(rMarks.AutoReversOn.activeSelf);
		// Enable writes 1 at once, with no frame needed.
		revers.AutoReversEnable();
		transmission.AutoTransmissionEnable();
		Assert.Equal(1, GameSystem.AutoRevers);
		Assert.Equal(1, GameSystem.AutoTransmission);
	}

	[Fact]
	public void ASliderLabelShowsAPercent()
	{
		Text text = Shown<ShowSliderValue>();
		// 0.456 is shown as a whole percent, rounded to 46%.
		text.GetComponent<ShowSliderValue>().UpdateLabel(0.456f);
		Assert.Equal("46%", text.text);
	}
}
