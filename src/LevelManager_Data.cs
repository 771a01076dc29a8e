/*
 * Static fields shared by the level-menu scripts: the current page, the selected button, and the
 * level name and scene string that loading writes and the lookups later read.
 */
using UnityEngine;

public class LevelManager_Data : MonoBehaviour
{
	//Page
	public static int LevelManager_Page;
	public static int LevelManager_MaxPages;
	public static int LevelManager_SpeedPageSpeed;
	public static bool LevelManager_OverMoveBool;

	//Arrows
	public static int LevelManager_SelectedButton;
	public static int LevelManager_SelectedLevelManager;
	public static string LevelManager_SceneNameToLoad;
	public static string LevelManager_LevelNameToLoad;
	
	//GetLevelArgument
	public static string Argument;
	public static string GroupArgument;
	//GroupSelectLevel
	public static string SelectedGroups;
}
