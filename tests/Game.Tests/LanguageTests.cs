/*
 * Tests for choosing the language and for the labels that follow it. They cover mapping the device
 * language to "LanguageNum", the first-start route to the language menu, stepping round the
 * languages, which also sets the code in "LanguageName", and text scripts that fill labels from
 * TextLibrary or their own tables. Most tests set "LanguageName", build a label with Label or Obj,
 * run a frame and compare the text. The Label helper sets the authored text before adding the
 * script so that the script's Awake already sees it.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class LanguageTests : GameTest
{
	[Theory]
	[InlineData(SystemLanguage.German, 3)]
	[InlineData(SystemLanguage.ChineseTraditional, 7)]
	[InlineData(SystemLanguage.Turkish, 12)]
	[InlineData(SystemLanguage.Portuguese, 1)]
	public void TheDeviceLanguageChoosesTheLanguageNumber(SystemLanguage device, int number)
	{
		// "LanguageNum" starts at 4 and is overwritten from Application.systemLanguage. German
		// gives 3, ChineseTraditional 7, Turkish 12 and Portuguese 1.
		PlayerPrefs.SetInt("LanguageNum", 4);
		Application.systemLanguage = device;
		Obj("Language", null, typeof(LanguageGetSystemLanguage));
		Assert.Equal(number, PlayerPrefs.GetInt("LanguageNum"));
	}

	[Fact]
	public void FirstStartWithoutALanguageOpensTheLanguageMenuThroughTheLoadingScene()
	{
		// With no language pref, one frame later the active scene is Loading and "LanguageMenu" is
		// queued as the scene it should open.
		Obj("Checker", null, typeof(Language_Null_Cheker));
		Frames(1);
		Assert.Equal("Loading", SceneManager.GetActiveScene().name);
		Assert.Equal("LanguageMenu", LevelManager_Data.LevelManager_SceneNameToLoad);
	}

	[Fact]
	public void SetLanguageForFirstStartGivesEnglishOnlyWhenNoneIsSet()
	{
		// The first object writes 1 when no number exists. The second, created after "LanguageNum"
		// is set to 6, must keep 6.
		Obj("First", null, typeof(SetLanguageForFirstStart));
		Frames(1);
		Assert.Equal(1, PlayerPrefs.GetInt("LanguageNum"));
		PlayerPrefs.SetInt("LanguageNum", 6);
		Obj("Again", null, typeof(SetLanguageForFirstStart));
		Frames(1);
		Assert.Equal(6, PlayerPrefs.GetInt("LanguageNum"));
	}

	/// <summary>
	/// Presses one arrow, runs a frame, and returns the saved number and code as "number code".
	/// </summary>
	static string Step(LanguageRoundSwitch round, bool next)
	{
		if (next) round.NextLanguage(); else round.PrevLanguage();
		Frames(1);
		return PlayerPrefs.GetInt("LanguageNum") + " " + PlayerPrefs.GetString("LanguageName");
	}

	[Fact]
	public void NextAndPrevWrapAndStepOverTheLanguagesWithoutTexts()
	{
		PlayerPrefs.SetInt("LanguageNum", 4);
		LanguageRoundSwitch round = Obj("Switch", null, typeof(AudioSource), typeof(LanguageRoundSwitch)).GetComponent<LanguageRoundSwitch>();

		// From 4, forward steps visit 6, 7, 10, 11 and 12 and then wrap to 1, passing over 5, 8
		// and 9. Backward steps wrap from 1 to 12 and skip the same numbers on the way down to 4.
		Assert.Equal("6 it", Step(round, true));
		Assert.Equal("7 zh", Step(round, true));
		Assert.Equal("10 ru", Step(round, true));
		Assert.Equal("11 uk", Step(round, true));
		Assert.Equal("12 ar", Step(round, true));
		Assert.Equal("1 en", Step(round, true));
		Assert.Equal("12 ar", Step(round, false));
		Assert.Equal("11 uk", Step(round, false));
		Assert.Equal("10 ru", Step(round, false));
		Assert.Equal("7 zh", Step(round, false));
		Assert.Equal("6 it", Step(round, false));
		Assert.Equal("4 fr", Step(round, false));
		// Twelve presses are expected to give twelve plays on the switch's AudioSource.
		Assert.Equal(12, round.GetComponent<AudioSource>().playCount);
	}

	static Text Label<T>(string authored) where T : Component
	{
		// The Text comes first and its text is set before T is added, so T's Awake reads the
		// authored caption.
		GameObject g = Obj(typeof(T).Name, null, typeof(Text));
		g.GetComponent<Text>().text = authored;
		g.AddComponent<T>();
		return g.GetComponent<Text>();
	}

	[Theory]
	[InlineData("de", "SPIELEN")]
	[InlineData("ar", "OYNA")]
	[InlineData("pt", "")]
	[InlineData("xx", "PLAY")]
	[InlineData("", "PLAY")]
	public void AFixedLabelShowsTheChosenLanguageOrKeepsItsAuthoredText(string language, string shown)
	{
		// A known code replaces the caption, even with an empty string for "pt". An unknown code
		// such as "xx", or an empty one, leaves the authored "PLAY" in place.
		PlayerPrefs.SetString("LanguageName", language);
		Assert.Equal(shown, Label<Play_Text>("PLAY").text);
	}

	[Fact]
	public void TheLanguageNameInChineseIsChinese()
	{
		PlayerPrefs.SetString("LanguageName", "zh");
		Text text = Label<LanguageNames_Text>("");
		Frames(1);
		Assert.Equal("中文", text.text);
	}

	[Fact]
	public void TextFromIdUpdateFollowsALanguageChange()
	{
		PlayerPrefs.SetString("LanguageName", "en");
		Text text = Obj("Label", null, typeof(Text)).GetComponent<Text>();
		// TextID 3 is looked up again each frame, so after "LanguageName" changes to "fr" the next
		// frame shows the French caption.
		text.gameObject.AddComponent<TextFromIdUpdate>().TextID = 3;
		Frames(1);
		Assert.Equal("SELECT TRUCK", text.text);
		PlayerPrefs.SetString("LanguageName", "fr");
		Frames(1);
		Assert.Equal("CHOISIR LE CAMION", text.text);
	}

	[Fact]
	public void TextFromIdOnAwakeLooksUpItsIdOnce()
	{
		PlayerPrefs.SetString("LanguageName", "it");
		GameObject g = null;
		// Inside Scene, TextID is set before Awake runs. Awake then shows the Italian text and
		// records the static NameTextID as the code followed by the id, "it2".
		Scene(() => { g = Obj("Label", null, typeof(Text), typeof(TextFromIdOnAwake)); g.GetComponent<TextFromIdOnAwake>().TextID = 2; });
		Assert.Equal("USCIRE", g.GetComponent<Text>().text);
		Assert.Equal("it2", TextFromIdOnAwake.NameTextID);
	}

	[Theory]
	[InlineData("CountrySide_12", "NEXT")]
	[InlineData("CountrySide_13", "EXIT")]
	public void TheNextButtonSaysNextOnlyWhenTheGroupHasAnotherLevel(string level, string caption)
	{
		PlayerPrefs.SetString("LanguageName", "en");
		// "CountrySide_12" still has a following level in its group and shows NEXT.
		// "CountrySide_13" has none and shows EXIT.
		LevelManager_Data.LevelManager_LevelNameToLoad = level;
		Text text = Label<NextButton_Text>("");
		Frames(1);
		Assert.Equal(caption, text.text);
	}

	[Fact]
	public void TipsShowTheHeaderAndOneOfTheTips()
	{
		PlayerPrefs.SetString("LanguageName", "en");
		Text text = Label<Tips_Text>("");
		Frames(1);
		// The text holds two lines. The first is the header en49 and the second is any one of the
		// six tips en50 to en55.
		string[] lines = text.text.Split('\n');
		Assert.Equal(TextLibrary.en49, lines[0]);
		Assert.Contains(lines[1], new[] { TextLibrary.en50, TextLibrary.en51, TextLibrary.en52, TextLibrary.en53, TextLibrary.en54, TextLibrary.en55 });
	}

	[Fact]
	public void TheLoadingLabelCountsItsDotsByFrames()
	{
		PlayerPrefs.SetString("LanguageName", "en");
		Text text = Label<Loading_Text>("");
		Frames(1);
		// The dot count rises with frames: one dot after 1 frame, three after 41 and six after
		// 100.
		Assert.Equal(TextLibrary.en27 + ".", text.text);
		Frames(40);
		Assert.Equal(TextLibrary.en27 + "...", text.text);
		Frames(59);
		Assert.Equal(TextLibrary.en27 + "......", text.text);
	}

	[Fact]
	public void TheAreaButtonsTranslateTheirEnglishCaptionOnce()
	{
		PlayerPrefs.SetString("LanguageName", "ru");
		// Only the exact captions "COUNTRY SIDE" and "URBAN AREA" are replaced, with ru72 and
		// ru73. "OTHER" keeps its text.
		Text country = Label<ButtonText>("COUNTRY SIDE"), urban = Label<ButtonText>("URBAN AREA"), other = Label<ButtonText>("OTHER");
		Frames(1);
		Assert.Equal(new[] { TextLibrary.ru72, TextLibrary.ru73, "OTHER" }, new[] { country.text, urban.text, other.text });
	}

	[Fact]
	public void FontSizeVersionAndMenuPlatform()
	{
		PlayerPrefs.SetString("LanguageName", "zh");
		Text sized = Label<TextSizeChanger>("");
		// The size for Chinese comes from the zh field, set here before the frame so that it is
		// read when the script updates.
		sized.GetComponent<TextSizeChanger>().zh = 30;
		Application.version = "2.3";
		Text version = Label<VersionAutoText>("");
		Frames(1);
		Assert.Equal(30, sized.fontSize);
		Assert.Equal("V 2.3", version.text);

		GameObject android = Obj("Android"), ios = Obj("IOS");
		android.SetActive(false);
		// Both menus are wired inside Scene before Awake. After the build, the Android menu is
		// active and the iOS menu is turned off.
		Scene(() => { IOSAndroidMainMenuChange m = Obj("Menu", null, typeof(IOSAndroidMainMenuChange)).GetComponent<IOSAndroidMainMenuChange>(); m.AndriodMenu = android; m.IOSMenu = ios; });
		Assert.True(android.activeSelf);
		Assert.False(ios.activeSelf);
	}

	[Fact]
	public void QuitAndToggleButtons()
	{
		Obj("App", null, typeof(ApplicationManager)).GetComponent<ApplicationManager>().Quit();
		// Quit only sets Application.quitRequested.
		Assert.True(Application.quitRequested);
		ActiveStateToggler toggler = Obj("Panel", null, typeof(ActiveStateToggler)).GetComponent<ActiveStateToggler>();
		// Each ToggleActive call flips the active state of the toggler's own object.
		toggler.ToggleActive();
		Assert.False(toggler.gameObject.activeSelf);
		toggler.ToggleActive();
		Assert.True(toggler.gameObject.activeSelf);
	}
}
