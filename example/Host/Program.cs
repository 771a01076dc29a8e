// The start: plays Unity's part for the game's scripts. It gives the build list, creates each
// scene's objects when the scene loads (only what the scripts of that scene use), runs frames,
// presses the buttons a player would and prints what the screens show.
using System;
using System.Linq;
using UnityEngine;
using Object = UnityEngine.Object;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.EventSystems;

static class Program
{
	static void Main()
	{
		// The build list: nine menu scenes at indices 0 to 8, CountrySide_1 to CountrySide_13 at 9
		// to 21 and UrbanArea_1 to UrbanArea_13 at 22 to 34, so LoadScene(0) starts at MainMenu.
		Engine.Scenes = new[] { "MainMenu", "ModeSelect", "Difficult", "LevelManager", "LanguageMenu", "Options", "Shop", "Garage", "Loading" }
			.Concat(Enumerable.Range(1, 13).Select(i => "CountrySide_" + i))
			.Concat(Enumerable.Range(1, 13).Select(i => "UrbanArea_" + i)).ToList();
		// Set before the first scene loads, so any script reading the system language sees German
		// from the start.
		Application.systemLanguage = SystemLanguage.German;
		// Every load, by index or by name, runs Scenes.Create with the new scene's name.
		SceneManager.sceneLoaded += (scene, mode) => Scenes.Create(scene.name);

		Console.WriteLine("First start on a device set to " + Application.systemLanguage);
		SceneManager.LoadScene(0);
		RunUntil("LanguageMenu");
		Show();
		Press<LanguageRoundSwitch>(l => l.NextLanguage());
		Show("after Next");
		Press<LanguageRoundSwitch>(l => l.PrevLanguage());
		Show("after Prev");
		Press<LevelManager_LoadLevelFromFunction>(b => b._1_LoadMainMenu());
		RunUntil("MainMenu");
		Show();

		Press<LevelManager_LoadLevelFromFunction>(b => b._8_LoadGarage());
		RunUntil("Garage");
		Show();
		Press<CarSwitchGarage>(g => g.NextCar());
		Show("after Next truck");
		Press<LevelManager_LoadLevelFromFunction>(b => b._1_LoadMainMenu());
		RunUntil("MainMenu");

		Press<LevelManager_LoadLevelFromFunction>(b => b._3_LoadDifficult());
		RunUntil("Difficult");
		Show();
		Press<SetDifficult>(d => d.SetEasy());
		Press<LevelManager_LoadLevelFromFunction>(b => b._4_LoadLevelManager());
		RunUntil("LevelManager");
		Show("level groups");
		PressGroup(1);
		ShowLevelPage();
		Object.FindObjectOfType<LevelManager_LevelsGroupsButtons>().LoadLevel();
		Engine.Frame(0.02f);
		// One frame after LoadLevel the Loading scene's texts are printed with the count of GUI
		// boxes drawn, which stands for the progress bar.
		Console.WriteLine("== Loading: " + string.Join(" | ", Texts()) + " (progress bar: " + GUI.Drawn.Count + " boxes)");
		RunUntil("CountrySide_1");
		Level.Play();
		// The name Menu picks the finish screen's button; without it the first
		// LevelManager_LoadLevelFromFunction found could be the scene's Navigation object.
		Press<LevelManager_LoadLevelFromFunction>(b => b._4_LoadLevelManager(), "Menu");
		RunUntil("LevelManager");
		PressGroup(1);
		ShowLevelPage();
		Console.WriteLine("Saved: stars earned " + PlayerPrefs.GetInt("StarsEarned") + ", Unlocked_0_1=" + PlayerPrefs.GetInt("Unlocked_0_1") + ", Unlocked_0_2 saved=" + PlayerPrefs.HasKey("Unlocked_0_2"));
		// Any exception the engine caught during the run ends the process with exit code 1.
		if (Engine.Exceptions.Count > 0) { Console.WriteLine("Exceptions:\n" + string.Join("\n", Engine.Exceptions)); Environment.Exit(1); }
	}

	static void RunUntil(string scene)
	{
		// Up to 50 frames of 0.02 s, one second of game time, to reach the scene, then two more
		// frames once there; not arriving throws.
		for (int i = 0; i < 50 && SceneManager.GetActiveScene().name != scene; i++) Engine.Frame(0.02f);
		if (SceneManager.GetActiveScene().name != scene) throw new Exception("Did not reach " + scene);
		Engine.Frames(2, 0.02f);
	}

	/// <summary>A button press as the UI calls it, then a frame for the screen to follow.</summary>
	internal static void Press<T>(Action<T> click, string name = null) where T : Component
	{
		// Takes the first match in FindObjectsOfType order whose name equals name, or the first at
		// all when name is null; First throws when nothing matches.
		T target = Object.FindObjectsOfType(typeof(T)).Cast<T>().First(c => name == null || c.name == name);
		click(target);
		Engine.Frames(2, 0.02f);
	}

	static void PressGroup(int number)
	{
		// Four frames in all: two from Press and two more here.
		Press<LevelManager_ModeLevelGroupsButtons>(b => b.ModeSelectedGroups(), "Group " + number);
		Engine.Frames(2, 0.02f);
	}

	/// <summary>
	/// Newlines show as " / " and blank texts are left out.
	/// </summary>
	internal static string[] Texts() { return Object.FindObjectsOfType(typeof(Text)).Cast<Text>().Select(t => t.text.Replace("\n", " / ")).Where(t => t.Trim() != "").ToArray(); }

	internal static void Show(string note = null)
	{
		Console.WriteLine("== " + SceneManager.GetActiveScene().name + (note == null ? "" : " (" + note + ")") + ": " + string.Join(" | ", Texts()));
	}

	static void ShowLevelPage()
	{
		var buttons = Object.FindObjectsOfType(typeof(LevelManager_LevelsGroupsButtons)).Cast<LevelManager_LevelsGroupsButtons>();
		// Prints the last page index, MaxPages - 1; each button shows its number with "locked"
		// when its Lock is active, otherwise one asterisk per star, so level 3 with two stars
		// prints "3 **".
		Console.WriteLine("== Level page " + LevelManager_Data.LevelManager_Page + " of " + (LevelManager_Data.LevelManager_MaxPages - 1) + ": " + string.Join("  ", buttons.Select(b =>
			b.LevelNum + (b.Lock.gameObject.activeSelf ? " locked" : " " + new string('*', b.LevelStars)))));
	}
}
