// The host's scenes: the objects and inspector fields that each scene's scripts use, as the scene
// would hold them. The engine stand-in runs their Awake and OnEnable once Create returns.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

static class Scenes
{
	/// <summary>
	/// Creates a GameObject, parents it without keeping its world position, and adds the components
	/// in the listed order.
	/// </summary>
	internal static GameObject Obj(string name, GameObject parent = null, params Type[] components)
	{
		GameObject g = new GameObject(name);
		if (parent != null) g.transform.SetParent(parent.transform, false);
		foreach (Type t in components) g.AddComponent(t);
		return g;
	}

	/// <summary>A Text with its authored caption and the label script that translates it.</summary>
	internal static Text Label(GameObject parent, string authored, Type label = null)
	{
		// The object is named after the label script, or Text when there is none; the caption is
		// set before the label script is added, so the script lands on a Text that already holds
		// it.
		GameObject g = Obj(label == null ? "Text" : label.Name, parent, typeof(Text));
		g.GetComponent<Text>().text = authored;
		if (label != null) g.AddComponent(label);
		return g.GetComponent<Text>();
	}

	internal static void Create(string scene)
	{
		// Every scene gets a Canvas, and every scene but Loading a Navigation object with
		// LevelManager_LoadLevelFromFunction, which Press calls without a name can find.
		GameObject canvas = Obj("Canvas", null, typeof(Canvas));
		if (scene != "Loading") Obj("Navigation", null, typeof(LevelManager_LoadLevelFromFunction));
		switch (scene)
		{
			case "MainMenu": MainMenu(canvas); break;
			case "LanguageMenu": LanguageMenu(canvas); break;
			case "Garage": Garage(canvas); break;
			case "Difficult": Difficult(canvas); break;
			case "LevelManager": LevelManager(canvas); break;
			case "Loading":
				Obj("Loader", null, typeof(LoadScene));
				Label(canvas, "LOADING", typeof(Loading_Text));
				Label(canvas, "", typeof(Tips_Text));
				break;
			// Any scene not named above, including ModeSelect, Options, Shop and every CountrySide
			// and UrbanArea level, gets the level scene.
			default: Level.Create(canvas); break;
		}
	}

	static void MainMenu(GameObject canvas)
	{
		Obj("GameSystem", null, typeof(GameSystem), typeof(MainMenuPlayerPrefCheck), typeof(AdmobBanerInterstitialShow), typeof(Language_Null_Cheker), typeof(ApplicationManager));
		// Both platform menus exist and IOSAndroidMainMenuChange gets both, but the labels sit
		// only under the Android menu.
		GameObject android = Obj("AndroidMenu", canvas), ios = Obj("IOSMenu", canvas);
		IOSAndroidMainMenuChange menus = canvas.AddComponent<IOSAndroidMainMenuChange>();
		menus.AndriodMenu = android;
		menus.IOSMenu = ios;
		Label(android, "PLAY", typeof(Play_Text));
		Label(android, "SELECT TRUCK", typeof(SelectTruck_Text));
		Label(android, "OPTIONS", typeof(Options_Text));
		Label(android, "LANGUAGE", typeof(Language_Text));
		Label(android, "EXIT", typeof(Exit_Text));
		Label(android, "", typeof(VersionAutoText));
	}

	static void LanguageMenu(GameObject canvas)
	{
		Obj("Language", null, typeof(LanguageGetSystemLanguage), typeof(SetLanguageForFirstStart), typeof(AudioSource), typeof(LanguageRoundSwitch));
		Label(canvas, "LANGUAGE", typeof(Language_Text));
		Label(canvas, "ENGLISH", typeof(LanguageNames_Text));
		Label(canvas, "DONE", typeof(Done_Text));
	}

	static void Garage(GameObject canvas)
	{
		Obj("Unlocker", null, typeof(CarLockUnlocker));
		GameObject[] trucks = new GameObject[7];
		// Seven bare truck objects with no components, only positions for the garage camera to
		// look at.
		for (int i = 0; i < 7; i++) trucks[i] = Obj("Truck " + (i + 1)).gameObject;
		trucks[0].transform.position = new Vector3(-10, 0, 10);
		// Trucks sit 3 apart on x starting at -10: Truck 2 at -7, Truck 4 at -1, Truck 7 at 8.
		for (int i = 1; i < 7; i++) trucks[i].transform.position = new Vector3(-10 + 3 * i, 0, 10);
		LookAt look = Obj("GarageCamera", null, typeof(Camera), typeof(LookAt)).GetComponent<LookAt>();
		look.Targets = Array.ConvertAll(trucks, t => t.transform);
		Obj("Switch", canvas, typeof(AudioSource), typeof(CarSwitchGarage));
		HideGarageMaxMinSwitchButton arrows = canvas.AddComponent<HideGarageMaxMinSwitchButton>();
		arrows.MinButton = Obj("Prev", canvas);
		arrows.MaxButton = Obj("Next", canvas);
		Label(canvas, "", typeof(StarsNeedToUnlock_Text));
	}

	static void Difficult(GameObject canvas)
	{
		Obj("Difficulty", null, typeof(SetDifficult));
		Label(canvas, "DIFFICULTY", typeof(Difficult_Text));
		Label(canvas, "EASY", typeof(Easy_Text));
		Label(canvas, "HARD", typeof(Hard_Text));
	}

	static void LevelManager(GameObject canvas)
	{
		GameObject groupMenu = Obj("GroupMenu", canvas), levelMenu = Obj("LevelMenu", canvas);
		LevelManager_MenuController controller = Obj("MenuController", null, typeof(LevelManager_MenuController)).GetComponent<LevelManager_MenuController>();
		controller.GroupMenu = groupMenu;
		controller.LevelMenu = levelMenu;
		// One groups list is shared by both buttons; only CountrySide is marked UnUnLocked, and
		// ButtonNum 1 and 2 pick the groups in this order.
		var groups = new List<LevelManager_ModeLevelGroupsButtons.GroupsClass> {
			new LevelManager_ModeLevelGroupsButtons.GroupsClass { GroupName = "CountrySide", ButtonDescription = "COUNTRY SIDE", UnUnLocked = true },
			new LevelManager_ModeLevelGroupsButtons.GroupsClass { GroupName = "UrbanArea", ButtonDescription = "URBAN AREA" } };
		for (int i = 1; i <= 2; i++)
		{
			GameObject g = Obj("Group " + i, groupMenu, typeof(Image), typeof(Button), typeof(EventTrigger), typeof(LevelManager_ModeLevelGroupsButtons));
			LevelManager_ModeLevelGroupsButtons b = g.GetComponent<LevelManager_ModeLevelGroupsButtons>();
			b.ButtonNum = i;
			b.ModeObject_ = groups;
			b.ButtonImage = g.GetComponent<Image>();
			b.ButtonText = Label(g, "", typeof(ButtonText));
			b.ButtonLevelsText = Label(g, "");
			b.UnUnLockedImage = Obj("Lock", g, typeof(Image)).GetComponent<Image>();
		}
		Label(groupMenu, "SELECT MISSION", typeof(Select_Mission_Text));
		// The star total reads 0 until StartCounter writes into the same Text.
		Text stars = Label(groupMenu, "0");
		stars.gameObject.AddComponent<StartCounter>().StarText = stars;

		// The level button is turned into a prefab before its script and children are added, and
		// both level pages share this one icon as their template.
		GameObject icon = Engine.Prefab(Obj("LevelButton", null, typeof(Button)));
		LevelManager_LevelsGroupsButtons button = icon.AddComponent<LevelManager_LevelsGroupsButtons>();
		button.LevelNumTex = Label(icon, "");
		button.Star1 = Obj("Star1", icon, typeof(Image)).GetComponent<Image>();
		button.Star2 = Obj("Star2", icon, typeof(Image)).GetComponent<Image>();
		button.Star3 = Obj("Star3", icon, typeof(Image)).GetComponent<Image>();
		button.Lock = Obj("Lock", icon, typeof(Image)).GetComponent<Image>();
		foreach (string group in new[] { "CountrySide", "UrbanArea" })
		{
			// One page per group, its GroupName matching the GroupName strings in the groups list
			// above.
			GameObject page = Obj(group, levelMenu, typeof(RectTransform));
			LevelManager_LevelPage levels = page.AddComponent<LevelManager_LevelPage>();
			levels.GroupName = group;
			levels.icon = icon;
		}
		Obj("PageButtons", levelMenu, typeof(LevelManager_LevelsPageSwithButtons));
		LevelManager_PagesSwitchButtonDisabler arrows = levelMenu.AddComponent<LevelManager_PagesSwitchButtonDisabler>();
		arrows.ButtonNext = Obj("NextPage", levelMenu);
		arrows.ButtonPrev = Obj("PrevPage", levelMenu);
		arrows.Up = Obj("Up", levelMenu);
		arrows.Down = Obj("Down", levelMenu);
	}
}
