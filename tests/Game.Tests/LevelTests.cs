/*
 * Tests for moving between scenes, the level manager screen and star progress. LevelManager_Data
 * statics carry the queued scene and level names, the page state and the chosen group between
 * scripts. GameTest resets them for each test. Scene changes go through the Loading scene, and the
 * constructor makes sure a loader script appears there. LevelManagerScene builds a two-group level
 * screen with all fields wired before Awake. The progress tests read and write
 * "Unlocked_<group>_<level>" prefs, where group 0 is CountrySide and 1 is UrbanArea, and a bare
 * "Unlocked_<group>" key marks an unlocked group.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class LevelTests : GameTest
{
	public LevelTests()
	{
		// Every scene load named "Loading" gets a new LoadScene object, which the tests expect to
		// open the queued scene a few frames later. The handler is added once per test instance.
		SceneManager.sceneLoaded += (s, m) => { if (s.name == "Loading") Obj("Loader", null, typeof(LoadScene)); };
	}

	static string Active() { return SceneManager.GetActiveScene().name; }

	static LevelManager_LoadLevelFromFunction Buttons() { return Obj("Buttons", null, typeof(LevelManager_LoadLevelFromFunction)).GetComponent<LevelManager_LoadLevelFromFunction>(); }

	[Fact]
	public void AButtonGoesThroughTheLoadingSceneToItsScene()
	{
		// The garage button moves to Loading at once. After one frame the scene is still Loading
		// and three GUI boxes have been drawn. After two more frames the active scene is "Garage".
		Buttons()._8_LoadGarage();
		Assert.Equal("Loading", Active());
		Frames(1);
		Assert.Equal("Loading", Active());
		Assert.Equal(3, GUI.Drawn.Count(d => d.kind == "Box"));
		Frames(2);
		Assert.Equal("Garage", Active());
	}

	[Theory]
	[InlineData(false, "Difficult")]
	[InlineData(true, "LevelManager")]
	public void TheDifficultyScreenIsSkippedOnceADifficultyIsSaved(bool saved, string queued)
	{
		// Without a saved "Difficult" pref the difficulty screen is queued. Once a value such as 2
		// is saved, the level manager is queued instead.
		if (saved) PlayerPrefs.SetInt("Difficult", 2);
		Buttons()._3_LoadDifficult();
		Assert.Equal(queued, LevelManager_Data.LevelManager_SceneNameToLoad);
	}

	[Fact]
	public void RestartQueuesTheSceneThatIsLoaded()
	{
		// The level is loaded directly, then Restart queues the same scene name and switches to
		// Loading.
		SceneManager.LoadScene("CountrySide_2");
		Buttons()._Restart();
		Assert.Equal("CountrySide_2", LevelManager_Data.LevelManager_SceneNameToLoad);
		Assert.Equal("Loading", Active());
	}

	[Fact]
	public void NextLevelLoadsTheFollowingLevelOrGoesBackToTheLevelMenu()
	{
		// From "CountrySide_1" both the queued scene and the level name become "CountrySide_2".
		LevelManager_Data.LevelManager_LevelNameToLoad = "CountrySide_1";
		Buttons()._LoadNextLevel();
		Assert.Equal("CountrySide_2", LevelManager_Data.LevelManager_SceneNameToLoad);
		Assert.Equal("CountrySide_2", LevelManager_Data.LevelManager_LevelNameToLoad);

		// "UrbanArea_13" is expected to be the last level of its group, so next goes back to the
		// "LevelManager" scene.
		LevelManager_Data.LevelManager_LevelNameToLoad = "UrbanArea_13";
		Buttons()._LoadNextLevel();
		Assert.Equal("LevelManager", LevelManager_Data.LevelManager_SceneNameToLoad);
	}

	[Fact]
	public void ALevelGroupsLevelIsLoadedByItsNumber()
	{
		// The number is a zero-based string, so "0" in "UrbanArea" loads "UrbanArea_1". Three
		// frames cover the trip through Loading.
		Obj("Functions", null, typeof(LevelManager_Functions)).GetComponent<LevelManager_Functions>().LoadLevelBySceneNumInGroup_NonStatic("0", "UrbanArea");
		Frames(3);
		Assert.Equal("UrbanArea_1", Active());
		Assert.Equal("UrbanArea_1", LevelManager_Data.LevelManager_LevelNameToLoad);

		// Groups[1] is UrbanArea. Renaming its second entry shows that the queued scene name is
		// still built from the group and number as "UrbanArea_2", while the level name comes from
		// the entry's NameScene, "Downtown".
		LevelManager_Functions._LevelManager_LevelsContainer.Groups[1].SceneObject_[1].NameScene = "Downtown";
		LevelManager_Functions.LoadLevelBySceneNumInGroup("1", "UrbanArea");
		Assert.Equal("UrbanArea_2", LevelManager_Data.LevelManager_SceneNameToLoad);
		Assert.Equal("Downtown", LevelManager_Data.LevelManager_LevelNameToLoad);
	}

	[Fact]
	public void LoadLevelOnStartQueuesItsLevel()
	{
		// The start script queues its level on its first frame. The three frames after that are
		// spent in Loading.
		Obj("Start", null, typeof(LevelManager_LoadLevelOnStart)).GetComponent<LevelManager_LoadLevelOnStart>().LevelName = "CountrySide_2";
		Frames(1);
		Assert.Equal("Loading", Active());
		Frames(3);
		Assert.Equal("CountrySide_2", Active());
	}

	[Fact]
	public void ALevelOpenedOnStartSavesItsOwnStars()
	{
		// The earlier level name "CountrySide_2" must be overwritten by the level that the start
		// script opened.
		LevelManager_Data.LevelManager_LevelNameToLoad = "CountrySide_2";
		Obj("Start", null, typeof(LevelManager_LoadLevelOnStart)).GetComponent<LevelManager_LoadLevelOnStart>().LevelName = "UrbanArea_1";
		Frames(4);
		Assert.Equal("UrbanArea_1", Active());
		GameSystem.YouHaveStarsGS = 2;
		Obj("Finish", null, typeof(LevelManager_SetStarsOnEnable));
		Frames(1);
		// Stars are saved under the opened "UrbanArea_1" as "Unlocked_1_1", and "Unlocked_1_2" is
		// created. The earlier CountrySide level gets nothing.
		Assert.Equal(2, PlayerPrefs.GetInt("Unlocked_1_1"));
		Assert.True(PlayerPrefs.HasKey("Unlocked_1_2"));
		Assert.False(PlayerPrefs.HasKey("Unlocked_0_2"));
	}

	[Fact]
	public void TheLoadingScenesByNumberLoadTheirBuildIndex()
	{
		// LevelNum 5 indexes BuildList from 0: MainMenu 0, ModeSelect 1, Difficult 2, LevelManager
		// 3, LanguageMenu 4, Options 5.
		Obj("Loader", null, typeof(LoadSceneByNum)).GetComponent<LoadSceneByNum>().LevelNum = 5;
		Frames(3);
		Assert.Equal("Options", Active());
		Obj("Loader", null, typeof(LoadSceneGarage));
		Frames(3);
		Assert.Equal("Garage", Active());
	}

	// ---- the level manager scene -----------------------------------------------------------

	LevelManager_LevelPage page;
	/// <summary>
	/// Filled by LevelManagerScene for use in the test bodies. page is always the CountrySide page.
	/// </summary>
	GameObject groupMenu, levelMenu, next, prev;

	/// <summary>
	/// Builds a canvas, a group menu and a level menu under one menu controller, two group buttons,
	/// a level button prefab, one level page per group, and the page arrows. Everything is built
	/// inside Scene so the references exist before Awake and OnEnable. The final frame lets Start
	/// run.
	/// </summary>
	void LevelManagerScene(AnimationPage animation = AnimationPage.Vertical, bool dots = false, int rows = 2, int columns = 5)
	{
		Scene(() =>
		{
			Obj("Canvas", null, typeof(Canvas));
			groupMenu = Obj("GroupMenu");
			levelMenu = Obj("LevelMenu");
			LevelManager_MenuController menu = Obj("Menu", null, typeof(LevelManager_MenuController)).GetComponent<LevelManager_MenuController>();
			menu.GroupMenu = groupMenu;
			menu.LevelMenu = levelMenu;
			// Both group buttons share this list and pick their entry by ButtonNum, which is
			// one-based. Only CountrySide has UnUnLocked set.
			var groups = new System.Collections.Generic.List<LevelManager_ModeLevelGroupsButtons.GroupsClass> {
				new LevelManager_ModeLevelGroupsButtons.GroupsClass { GroupName = "CountrySide", ButtonDescription = "COUNTRY SIDE", UnUnLocked = true },
				new LevelManager_ModeLevelGroupsButtons.GroupsClass { GroupName = "UrbanArea", ButtonDescription = "URBAN AREA" } };
			for (int i = 1; i <= 2; i++)
			{
				GameObject g = Obj("Group " + i, groupMenu.transform, typeof(Image), typeof(Button), typeof(EventTrigger), typeof(LevelManager_ModeLevelGroupsButtons));
				LevelManager_ModeLevelGroupsButtons b = g.GetComponent<LevelManager_ModeLevelGroupsButtons>();
				b.ButtonNum = i;
				b.ModeObject_ = groups;
				b.ButtonImage = g.GetComponent<Image>();
				b.ButtonText = Obj("Text", g.transform, typeof(Text)).GetComponent<Text>();
				b.ButtonLevelsText = Obj("Count", g.transform, typeof(Text)).GetComponent<Text>();
				b.UnUnLockedImage = Obj("Lock", g.transform, typeof(Image)).GetComponent<Image>();
			}
			// The level button is registered as a prefab, so each page is expected to create
			// copies of it, one per level.
			GameObject icon = Engine.Prefab(new GameObject("LevelButton"));
			icon.AddComponent<Button>();
			LevelManager_LevelsGroupsButtons button = icon.AddComponent<LevelManager_LevelsGroupsButtons>();
			button.LevelNumTex = Obj("Num", icon.transform, typeof(Text)).GetComponent<Text>();
			button.Star1 = Obj("Star1", icon.transform, typeof(Image)).GetComponent<Image>();
			button.Star2 = Obj("Star2", icon.transform, typeof(Image)).GetComponent<Image>();
			button.Star3 = Obj("Star3", icon.transform, typeof(Image)).GetComponent<Image>();
			button.Lock = Obj("Lock", icon.transform, typeof(Image)).GetComponent<Image>();
			foreach (string group in new[] { "CountrySide", "UrbanArea" })
			{
				LevelManager_LevelPage p = Obj(group, levelMenu.transform, typeof(RectTransform), typeof(LevelManager_LevelPage)).GetComponent<LevelManager_LevelPage>();
				p.GroupName = group;
				p.icon = icon;
				p._AnimationPage = animation;
				p.row = rows;
				p.column = columns;
				p.Useparameter = dots;
				if (group == "CountrySide") page = p;
			}
			LevelManager_PagesSwitchButtonDisabler arrows = Obj("Arrows", levelMenu.transform, typeof(LevelManager_PagesSwitchButtonDisabler)).GetComponent<LevelManager_PagesSwitchButtonDisabler>();
			arrows.ButtonNext = next = Obj("Next", levelMenu.transform);
			arrows.ButtonPrev = prev = Obj("Prev", levelMenu.transform);
			arrows.Up = Obj("Up", levelMenu.transform);
			arrows.Down = Obj("Down", levelMenu.transform);
		});
		Frames(1);
	}

	static LevelManager_ModeLevelGroupsButtons Group(int n) { return GameObject.Find("Group " + n).GetComponent<LevelManager_ModeLevelGroupsButtons>(); }

	LevelManager_LevelsGroupsButtons[] LevelButtons() { return page.GetComponentsInChildren<LevelManager_LevelsGroupsButtons>(); }

	[Fact]
	public void TheGroupMenuCountsWonLevelsAndLocksAGroupUntilItIsUnlocked()
	{
		// "Unlocked_0_2" exists with 0 stars, yet the count reads "1/13", so only levels with
		// stars count as won. UrbanArea has no "Unlocked_1" key, so its button is not
		// interactable, its trigger is off and its lock shows.
		PlayerPrefs.SetInt("Unlocked_0_1", 3);
		PlayerPrefs.SetInt("Unlocked_0_2", 0);
		LevelManagerScene();

		Assert.True(groupMenu.activeSelf);
		Assert.False(levelMenu.activeSelf);
		Assert.Equal("1/13", Group(1).ButtonLevelsText.text);
		Assert.Equal("COUNTRY SIDE", Group(1).ButtonText.text);
		Assert.False(Group(1).UnUnLockedImage.gameObject.activeSelf);
		Assert.False(Group(2).GetComponent<Button>().interactable);
		Assert.False(Group(2).GetComponent<EventTrigger>().enabled);
		Assert.True(Group(2).UnUnLockedImage.gameObject.activeSelf);

		// Calling Start again re-reads the prefs. With "Unlocked_1" present the group opens and
		// shows "0/13".
		PlayerPrefs.SetInt("Unlocked_1", 0);
		Group(2).Start();
		Assert.True(Group(2).GetComponent<Button>().interactable);
		Assert.Equal("0/13", Group(2).ButtonLevelsText.text);
	}

	[Fact]
	public void ChoosingAGroupLaysItsLevelsOutOnPagesWithLocksAndStars()
	{
		PlayerPrefs.SetInt("Unlocked_0_1", 2);
		PlayerPrefs.SetInt("Unlocked_0_2", 0);
		LevelManagerScene();
		Group(1).ModeSelectedGroups();
		Frames(1);

		Assert.True(levelMenu.activeSelf);
		Assert.False(groupMenu.activeSelf);
		// Choosing CountrySide switches to the level menu and leaves no "UrbanArea" page in the
		// scene.
		Assert.False(GameObject.Find("UrbanArea") != null);
		Assert.Equal("CountrySide", LevelManager_Data.SelectedGroups);
		// Two rows of five give ten buttons per page, so 13 levels fill 10 on the first page and 3
		// on the second. LevelManager_MaxPages is 3 for 2 pages.
		Assert.Equal(2, page.Page.Count);
		Assert.Equal(10, page.Page[0].childCount);
		Assert.Equal(3, page.Page[1].childCount);
		Assert.Equal(3, LevelManager_Data.LevelManager_MaxPages);
		// Buttons start at x = -400 with rows at y = 125 and -125. The second page starts again at
		// its top-left slot.
		Assert.Equal(new Vector3(-400, 125, 0), page.Page[0].GetChild(0).localPosition);
		Assert.Equal(new Vector3(-400, -125, 0), page.Page[0].GetChild(5).localPosition);
		Assert.Equal(new Vector3(-400, 125, 0), page.Page[1].GetChild(0).localPosition);

		LevelManager_LevelsGroupsButtons[] buttons = LevelButtons();
		Assert.Equal("1", buttons[0].LevelNumTex.text);
		// Level 1 has 2 stars, so Star2 is yellow and Star3 stays white. Level 2 has a key and is
		// open. Level 3 has none, so it is locked and not interactable.
		Assert.Equal(Color.yellow, buttons[0].Star2.color);
		Assert.Equal(Color.white, buttons[0].Star3.color);
		Assert.False(buttons[1].Lock.gameObject.activeSelf);
		Assert.True(buttons[2].Lock.gameObject.activeSelf);
		Assert.False(buttons[2].GetComponent<Button>().interactable);

		buttons[1].LoadLevel();
		Assert.Equal("CountrySide_2", LevelManager_Data.LevelManager_SceneNameToLoad);
	}

	[Theory]
	[InlineData(1, 5, 0f)]
	[InlineData(3, 2, 187.5f)]
	public void EveryPageStartsAtItsTopRow(int rows, int columns, float top)
	{
		// With one row of five the pages hold 5, 5 and 3 buttons and their first row sits at y =
		// 0. With three rows of two they hold 6, 6 and 1 and start at y = 187.5.
		LevelManagerScene(rows: rows, columns: columns);
		Group(1).ModeSelectedGroups();
		Frames(1);
		Assert.Equal(3, page.Page.Count);
		Assert.All(page.Page, p => Assert.Equal(top, p.GetChild(0).localPosition.y));
	}

	[Fact]
	public void BackFromTheLevelsShowsTheGroupsAndBackFromTheGroupsLeaves()
	{
		// No scene has been loaded in this test, so the active name is empty. The first back press
		// must only return to the group menu. The second queues "MainMenu".
		LevelManagerScene();
		LevelManager_LoadLevelFromFunction buttons = Buttons();
		Group(1).ModeSelectedGroups();
		buttons.BackButtonInLevelManager("MainMenu");
		Assert.True(groupMenu.activeSelf);
		Assert.Equal("", Active());
		buttons.BackButtonInLevelManager("MainMenu");
		Assert.Equal("MainMenu", LevelManager_Data.LevelManager_SceneNameToLoad);
	}

	[Theory]
	[InlineData(AnimationPage.Vertical)]
	[InlineData(AnimationPage.Horizontal)]
	public void ThePageSlidesToTheNextPageAndSettles(AnimationPage animation)
	{
		LevelManagerScene(animation);
		Group(1).ModeSelectedGroups();
		// The arrow disabler hides prev on the first page. NextPage then runs for 200 frames, four
		// seconds, so the slide can finish.
		Frames(2);
		LevelManager_LevelsPageSwithButtons pages = Obj("PageButtons", null, typeof(LevelManager_LevelsPageSwithButtons)).GetComponent<LevelManager_LevelsPageSwithButtons>();
		Assert.False(prev.activeSelf);
		pages.NextPage();
		Frames(200);

		// The page is expected to settle within 10 units of (0, 750) for a vertical slide or
		// (-1250, 0) for a horizontal one. The move flag is then cleared, and on this last page
		// next is hidden and prev is shown.
		Vector3 target = animation == AnimationPage.Vertical ? new Vector3(0, 750, 0) : new Vector3(-1250, 0, 0);
		Assert.InRange(Vector3.Distance(target, page.GetComponent<RectTransform>().localPosition), 0, 10);
		Assert.False(LevelManager_Data.LevelManager_OverMoveBool);
		Assert.False(next.activeSelf);
		Assert.True(prev.activeSelf);
	}

	[Fact]
	public void PagesWrapAtBothEnds()
	{
		LevelManager_LevelsPageSwithButtons pages = Obj("PageButtons", null, typeof(LevelManager_LevelsPageSwithButtons)).GetComponent<LevelManager_LevelsPageSwithButtons>();
		// As on the level screen, MaxPages is one more than the page count, so the pages here are
		// 1 and 2. Next from 2 wraps to 1, and prev from 1 wraps back to 2 with a page speed of
		// -10.
		LevelManager_Data.LevelManager_MaxPages = 3;
		LevelManager_Data.LevelManager_Page = 2;
		pages.NextPage();
		Assert.Equal(1, LevelManager_Data.LevelManager_Page);
		pages.PrevPage();
		Assert.Equal(2, LevelManager_Data.LevelManager_Page);
		Assert.Equal(-10, LevelManager_Data.LevelManager_SpeedPageSpeed);
	}

	[Fact]
	public void PageDotsMarkTheCurrentPageAndASelectedButtonTurnsToItsPage()
	{
		// Page dots are turned on, and the two sprites are set before the group is chosen so the
		// dots can use them.
		LevelManagerScene(AnimationPage.Vertical, true);
		page.BackgroundImag = new Sprite();
		page.SelectImag = new Sprite();
		Group(1).ModeSelectedGroups();
		Frames(1);
		Assert.Equal(2, GameObject.Find("PageIcons").transform.childCount);
		Assert.Same(page.SelectImag, page._PageIcon[0].sprite);

		// Button index 11 is level 12, which is on the second page. Selecting it turns to page 2
		// and moves the selected sprite to the second dot.
		LevelButtons()[11].OnSelect(new BaseEventData(null));
		Frames(2);
		Assert.Equal(2, LevelManager_Data.LevelManager_Page);
		Assert.Same(page.SelectImag, page._PageIcon[1].sprite);
		Assert.Same(page.BackgroundImag, page._PageIcon[0].sprite);
	}

	[Fact]
	public void TheArrowBouncesAndTheStartButtonGoesOnDeselect()
	{
		GameObject arrow = Obj("Arrow", null, typeof(LevelManager_ArrowAnim));
		// The arrow moves one unit per frame, reaching x = 26 after 26 frames. After 27 more it is
		// at -1, so it has turned back.
		Frames(26);
		Assert.Equal(26, arrow.transform.localPosition.x);
		Frames(27);
		Assert.Equal(-1, arrow.transform.localPosition.x);

		GameObject start = Obj("Start", null, typeof(LevelManager_DisableStartButton));
		start.GetComponent<LevelManager_DisableStartButton>().OnDeselect(new BaseEventData(null));
		Frames(1);
		// After a deselect and one frame the start button is destroyed, which makes the Unity
		// object compare as false.
		Assert.False(start);
	}

	// ---- progress ---------------------------------------------------------------------------

	[Fact]
	public void StarsAreSavedForTheLevelPlayedAndUnlockTheNext()
	{
		LevelManager_Data.LevelManager_LevelNameToLoad = "UrbanArea_3";
		GameSystem.YouHaveStarsGS = 2;
		Obj("Finish", null, typeof(LevelManager_SetStarsOnEnable));
		Frames(1);
		// Two stars on "UrbanArea_3" are saved as "Unlocked_1_3", and the key for level 4 is
		// created.
		Assert.Equal(2, PlayerPrefs.GetInt("Unlocked_1_3"));
		Assert.True(PlayerPrefs.HasKey("Unlocked_1_4"));

		// With 0 stars "UrbanArea_5" does not unlock level 6.
		GameSystem.YouHaveStarsGS = 0;
		LevelManager_Data.LevelManager_LevelNameToLoad = "UrbanArea_5";
		Obj("Finish", null, typeof(LevelManager_SetStarsOnEnable));
		Frames(1);
		Assert.False(PlayerPrefs.HasKey("Unlocked_1_6"));

		GameSystem.YouHaveStarsGS = 1;
		// The next button saves 1 star under the level still named in LevelManager_Data,
		// "UrbanArea_5".
		Obj("Next", null, typeof(SetStartForNextButton)).GetComponent<SetStartForNextButton>().SetStartAndNextLevelLoad();
		Assert.Equal(1, PlayerPrefs.GetInt("Unlocked_1_5"));
	}

	[Fact]
	public void TheLastLevelOfAGroupUnlocksNothingAndCountsItsStars()
	{
		// Level 13 is the last in CountrySide, so IsNextLevel is false and no "Unlocked_0_14" key
		// appears. SetStars(3) still writes "Unlocked_0_13".
		LevelManager_Data.LevelManager_LevelNameToLoad = "CountrySide_13";
		Assert.False(LevelManager_Functions.IsNextLevel());
		LevelManager_Functions.SetStars(3);
		LevelManager_Functions.UnlockNextLevel();
		Assert.False(PlayerPrefs.HasKey("Unlocked_0_14"));
		PlayerPrefs.SetInt("Unlocked_0_1", 3);
		PlayerPrefs.SetInt("Unlocked_1_12", 2);
		// Earned stars sum every level key: 3 from "Unlocked_0_13", 3 from "Unlocked_0_1" and 2
		// from "Unlocked_1_12" give 8. StartCounter then shows "8".
		Assert.Equal(8, LevelManager_Functions.GetEarnedStars());

		Text label = Obj("Stars", null, typeof(Text)).GetComponent<Text>();
		label.gameObject.AddComponent<StartCounter>().StarText = label;
		Frames(1);
		Assert.Equal("8", label.text);
	}

	[Fact]
	public void AFinishedGroupUnlocksTheNextGroup()
	{
		// Keys for only twelve of the thirteen CountrySide levels are not enough. The group counts
		// as finished, creating "Unlocked_1", only once level 13 has a key too.
		for (int i = 1; i <= 12; i++) PlayerPrefs.SetInt("Unlocked_0_" + i, 1);
		LevelManager_Functions.CheckIfGroupIsFinishedAndUlockNext();
		Assert.False(PlayerPrefs.HasKey("Unlocked_1"));
		PlayerPrefs.SetInt("Unlocked_0_13", 1);
		LevelManager_Functions.CheckIfGroupIsFinishedAndUlockNext();
		Assert.True(PlayerPrefs.HasKey("Unlocked_1"));
	}

	[Fact]
	public void ReplayingALevelAndUnlockingAGroupKeepSavedStars()
	{
		// Finishing level 3 with 3 stars unlocks level 4, but it must not overwrite the 2 stars
		// already saved there. UnlockGroupLevels keeps both saved values.
		PlayerPrefs.SetInt("Unlocked_0_4", 2);
		LevelManager_Data.LevelManager_LevelNameToLoad = "CountrySide_3";
		GameSystem.YouHaveStarsGS = 3;
		Obj("Finish", null, typeof(LevelManager_SetStarsOnEnable));
		Frames(1);
		Assert.Equal(2, PlayerPrefs.GetInt("Unlocked_0_4"));
		LevelManager_Functions.UnlockGroupLevels("CountrySide");
		Assert.Equal(3, PlayerPrefs.GetInt("Unlocked_0_3"));
		Assert.Equal(2, PlayerPrefs.GetInt("Unlocked_0_4"));
	}

	[Fact]
	public void UnlockingAllLevelsKeepsSavedStars()
	{
		// UnlockAllLevels keeps the 3 saved stars and creates keys for the last UrbanArea level
		// and for the UrbanArea group.
		PlayerPrefs.SetInt("Unlocked_0_4", 3);
		LevelManager_Functions.UnlockAllLevels();
		Assert.Equal(3, PlayerPrefs.GetInt("Unlocked_0_4"));
		Assert.True(PlayerPrefs.HasKey("Unlocked_1_13"));
		Assert.True(PlayerPrefs.HasKey("Unlocked_1"));
	}

	[Fact]
	public void UnlockingAGroupsLevelsUnlocksThemAll()
	{
		LevelManager_Functions functions = Obj("Functions", null, typeof(LevelManager_Functions)).GetComponent<LevelManager_Functions>();
		// Unlocking the UrbanArea levels touches only keys with group 1. The group key
		// "Unlocked_1" comes from the separate UnlockGroup_NonStatic call.
		functions.UnlockGroupLevels_NonStatic("UrbanArea");
		Assert.True(PlayerPrefs.HasKey("Unlocked_1_12"));
		Assert.True(PlayerPrefs.HasKey("Unlocked_1_13"));
		Assert.False(PlayerPrefs.HasKey("Unlocked_0_1"));
		functions.UnlockGroup_NonStatic("UrbanArea");
		Assert.True(PlayerPrefs.HasKey("Unlocked_1"));
	}
}
