/*
 * Static helpers over one LevelManager_LevelsContainer, whose groups each hold scene entries. They
 * resolve level names to group and entry indices, load levels through a loading scene, and keep
 * unlock and star state in PlayerPrefs. The current level is tracked by name in
 * LevelManager_Data.LevelManager_LevelNameToLoad: SceneNameFind sets it on load, and the
 * next-level, unlock and star methods derive the current group and index from it. Saved keys are
 * "Unlocked_<group>" and "Unlocked_<group>_<level>", where the level part is the entry index plus
 * one. The _NonStatic methods expose the statics as instance methods.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System.Linq;


public class LevelManager_Functions : MonoBehaviour
{
	//~~~~~~~~~~~~~~~~~~~~~~~~~`Check if all is exist

	public static LevelManager_LevelsContainer _LevelManager_LevelsContainer { get; private set; }
	/// <summary>
	/// The parameter is never read. Assignments inside go to it, because it shadows the static
	/// property. The method searches the scene for a container, falls back to instantiating the
	/// Resources prefab, and returns the result, which callers store back into the property.
	/// </summary>
	public static LevelManager_LevelsContainer LevelManager_LevelsContainerFind (LevelManager_LevelsContainer _LevelManager_LevelsContainer)
	{ 
		_LevelManager_LevelsContainer = (LevelManager_LevelsContainer) FindObjectOfType(typeof(LevelManager_LevelsContainer));
			
		if (_LevelManager_LevelsContainer == null)	
		{
			// The copy is created in the scene, so later calls find it with FindObjectOfType
			// instead of instantiating again.
			_LevelManager_LevelsContainer = Instantiate(Resources.Load("LevelManager_LevelsContainer", typeof(LevelManager_LevelsContainer))) as LevelManager_LevelsContainer;
		}

		return _LevelManager_LevelsContainer;
	}
	
	//~~~~~~~~~~~~~~~~~~~~~~~~~SceneName

	public static string SceneNameFind (string LevelToLoad)
	{
		// Maps a level name to its scene load string by scanning every group, and on a match also
		// records the name as the current level. With no match, the name comes back unchanged and
		// the current level keeps its old value. After a match, later entries are compared against
		// the load string rather than the name.
		_LevelManager_LevelsContainer = LevelManager_LevelsContainerFind(_LevelManager_LevelsContainer);

		for (int n = 0; n < _LevelManager_LevelsContainer.Groups.Count; n++)
		{
			for (int n1 = 0; n1 < _LevelManager_LevelsContainer.Groups[n].SceneObject_.Count; n1++)
			{
				if (_LevelManager_LevelsContainer.Groups[n].SceneObject_[n1].NameScene == LevelToLoad)
				{
					LevelToLoad = _LevelManager_LevelsContainer.Groups[n].SceneObject_[n1].SceneLoadString;
					LevelManager_Data.LevelManager_LevelNameToLoad = _LevelManager_LevelsContainer.Groups[n].SceneObject_[n1].NameScene;
				}
			}
		}
		return LevelToLoad;
	}
	

	//~~~~~~~~~~~~~~~~~~~~~~~~~Find group num

	public static int FindGroupNum (int GroupNum)
	{ 
		// Returns the index of the last group holding an entry named like the current level. If
		// nothing matches, the GroupNum passed in comes back, so the argument acts as the default.
		_LevelManager_LevelsContainer = LevelManager_LevelsContainerFind(_LevelManager_LevelsContainer);
		
		string LevelToLoad = LevelManager_Data.LevelManager_LevelNameToLoad;
		for (int n = 0; n < _LevelManager_LevelsContainer.Groups.Count; n++)
		{
			for (int n1 = 0; n1 < _LevelManager_LevelsContainer.Groups[n].SceneObject_.Count; n1++)
			{
				if (_LevelManager_LevelsContainer.Groups[n].SceneObject_[n1].NameScene == LevelToLoad)
				{
					GroupNum = n;
				}
			}
		}
		return GroupNum;
	}
	
	public static int FindGroupNumByLevelName (string LevelName)
	{
		int GroupNum = 0;
		// Same scan as FindGroupNum, but for a given name. It defaults to group 0, and with
		// duplicate names the last group wins.
		_LevelManager_LevelsContainer = LevelManager_LevelsContainerFind(_LevelManager_LevelsContainer);
		
		for (int n = 0; n < _LevelManager_LevelsContainer.Groups.Count; n++)
		{
			for (int n1 = 0; n1 < _LevelManager_LevelsContainer.Groups[n].SceneObject_.Count; n1++)
			{
				if (_LevelManager_LevelsContainer.Groups[n].SceneObject_[n1].NameScene == LevelName)
				{
					GroupNum = n;
				}
			}
		}
		return GroupNum;
	}
	
	
	public static int FindGroupNumForMode (int GroupNum, string GroupName)
	{
		// Finds a group by GroupName, with the last match winning, and otherwise returns the
		// GroupNum given.
		_LevelManager_LevelsContainer = LevelManager_LevelsContainerFind(_LevelManager_LevelsContainer);
		
		for (int n = 0; n < _LevelManager_LevelsContainer.Groups.Count; n++)
		{
			if (_LevelManager_LevelsContainer.Groups[n].GroupName == GroupName)
			{
				GroupNum = n;
			}
		}
		
		return GroupNum;
	}
	
	//~~~~~~~~~~~~~~~~~~~~~~~~~Find Level num
	public static int FindLevelNum (int LevelNum)
	{
		// The incoming LevelNum is also FindGroupNum's fallback group. When no current level is
		// found, 0 in gives group 0 and level 0 out.
		int GroupNumFindLevelNum = FindGroupNum(LevelNum);
		
		string LevelToLoad = LevelManager_Data.LevelManager_LevelNameToLoad;
		
		_LevelManager_LevelsContainer = LevelManager_LevelsContainerFind(_LevelManager_LevelsContainer);
		
		// Only the group found above is searched. The result is the zero-based position within
		// that group.
		for (int n = 0; n < _LevelManager_LevelsContainer.Groups[GroupNumFindLevelNum].SceneObject_.Count; n++)
		{
			if (_LevelManager_LevelsContainer.Groups[GroupNumFindLevelNum].SceneObject_[n].NameScene == LevelToLoad)
			{
				LevelNum = n;
			}
		}
		return LevelNum;
	}

	
	public static int FindLevelNumByLevelName (string LevelName)
	{
		int LevelNum = 0;
		// Returns 0 when the name is not found, and the group lookup also falls back to 0.
		int GroupNumFindLevelNum = FindGroupNumByLevelName(LevelName);
		_LevelManager_LevelsContainer = LevelManager_LevelsContainerFind(_LevelManager_LevelsContainer);
		
		for (int n = 0; n < _LevelManager_LevelsContainer.Groups[GroupNumFindLevelNum].SceneObject_.Count; n++)
		{
			if (_LevelManager_LevelsContainer.Groups[GroupNumFindLevelNum].SceneObject_[n].NameScene == LevelName)
			{
				LevelNum = n;
			}
		}
		return LevelNum;
	}
	
	
	
	//~~~~~~~~~~~~~~~~~~~~~~~~~Load!
	
	public static void LoadLevelByLevelName (string LevelToLoad)
	{
		// SceneNameFind refreshes the static container used on the next line and makes the target
		// the current level. An unknown name leaves the name itself in
		// LevelManager_SceneNameToLoad.
		LevelManager_Data.LevelManager_SceneNameToLoad = SceneNameFind(LevelToLoad);
		// The loading scene is what gets opened; the target's load string is only left in
		// LevelManager_Data.
		Application.LoadLevel(_LevelManager_LevelsContainer.LoadingScenestring);
	}
	
	
	public  void LoadLevel_NonStatic (string LevelToLoad)
	{
		LoadLevelByLevelName(LevelToLoad);

	}
	

	public static void LoadLevelBySceneNumInGroup (string LevelToLoad, string GroupName)
	{
		// LevelToLoad is a zero-based entry index within the group, so "2" picks the third entry.
		// int.Parse throws FormatException on non-numeric text.
		var SceneNum = int.Parse(LevelToLoad);
		_LevelManager_LevelsContainer = LevelManager_LevelsContainerFind(_LevelManager_LevelsContainer);
		for (int n = 0; n < _LevelManager_LevelsContainer.Groups.Count; n++)
		{
			if (_LevelManager_LevelsContainer.Groups[n].GroupName == GroupName)
			{
				// If no group has GroupName, LevelToLoad stays the numeric string and is passed on
				// as a level name.
				LevelToLoad = _LevelManager_LevelsContainer.Groups[n].SceneObject_[SceneNum].NameScene;
			}
		}
		
		// The level's name is then looked up, which gives its scene string and makes it the
		// current level.
		LevelManager_Data.LevelManager_SceneNameToLoad = SceneNameFind(LevelToLoad);
		Application.LoadLevel(_LevelManager_LevelsContainer.LoadingScenestring);
	}

	public void LoadLevelBySceneNumInGroup_NonStatic (string LevelToLoad, string GroupName)
	{
		LoadLevelBySceneNumInGroup(LevelToLoad, GroupName);
	}


	
	
	
	//~~~~~~~~~~~~~~~~~~~~~~~~~Load next level
	
	public void LoadNextLevel_NonStatic ()
	{
		LoadNextLevel();
	}
	public static void LoadNextLevel ()
	{
		int LevelToLoad = 0;
		// FindGroupNum below gets this index only as its fallback group.
		LevelToLoad = FindLevelNum(LevelToLoad);
		int GroupNumLoadNextLevel = FindGroupNum(LevelToLoad);
		
		_LevelManager_LevelsContainer = LevelManager_LevelsContainerFind(_LevelManager_LevelsContainer);
		// IsNextLevel repeats these lookups and keeps the +1 index within the group. For example,
		// index 4 in a 5-entry group loads nothing.
		if (IsNextLevel() == true)
		{
			// Loading by name makes this next entry the current level for later calls.
			LoadLevelByLevelName(_LevelManager_LevelsContainer.Groups[GroupNumLoadNextLevel].SceneObject_[LevelToLoad + 1].NameScene); 
		}
	}
	public static bool IsNextLevel ()
	{
		bool IsNextLevel = false;
		int LevelToLoad = 0;
		LevelToLoad = FindLevelNum(LevelToLoad);
		int GroupNumIsNextLevel = FindGroupNum(LevelToLoad);
		_LevelManager_LevelsContainer = LevelManager_LevelsContainerFind(_LevelManager_LevelsContainer);
		// Only the same group is checked; a following group never counts as a next level.
		if (LevelToLoad + 1 < _LevelManager_LevelsContainer.Groups[GroupNumIsNextLevel].SceneObject_.Count)
		{
			IsNextLevel = true;
		}
		return IsNextLevel;
	}
	
	//~~~~~~~~~~~~~~~~~~~~~~~~~Unlock group
	public static void UnlockGroup(string GroupName)
	{
		_LevelManager_LevelsContainer = LevelManager_LevelsContainerFind(_LevelManager_LevelsContainer);
		for (int n = 0; n < _LevelManager_LevelsContainer.Groups.Count; n++)
		{
			// Every group with that name gets its key set to 0, overwriting any existing value.
			if (GroupName == _LevelManager_LevelsContainer.Groups[n].GroupName.ToString())
			{
				PlayerPrefs.SetInt(GetGroupNameForSave(n, ""), 0);
			}        
		}
	}
	public void UnlockGroup_NonStatic(string GroupName)
	{
		UnlockGroup(GroupName);
	}
	
	//~~~~~~~~~~~~~~~~~~~~~~~~~SaveLoadNames

	public static string GetLevelNameForSave (int GroupNum, int LevelNum, string LevelNameForSave = "")
	{
		// Callers pass the one-based level number, so group 1, index 2 is saved as "Unlocked_1_3".
		// The incoming string is never read.
		LevelNameForSave = "Unlocked_" + GroupNum + "_" + LevelNum;
		return LevelNameForSave;
	}
	
	public static string GetGroupNameForSave (int GroupNum, string GroupNameForSave = "")
	{
		// For example, group 2 gives "Unlocked_2".
		GroupNameForSave = "Unlocked_" + GroupNum;
		return GroupNameForSave;
	}
	
	//~~~~~~~~~~~~~~~~~~~~~~~~~Unlock all
	public static void UnlockAllLevels()
	{
		_LevelManager_LevelsContainer = LevelManager_LevelsContainerFind(_LevelManager_LevelsContainer);
		for (int n = 0; n < _LevelManager_LevelsContainer.Groups.Count; n++)
		{
			// Group keys are overwritten with 0 unconditionally. Level keys are written only when
			// absent, so any stars already stored survive.
			PlayerPrefs.SetInt(GetGroupNameForSave( n, ""), 0);
			for (int n1 = 0; n1 < _LevelManager_LevelsContainer.Groups[n].SceneObject_.Count; n1++)
			{
				if (PlayerPrefs.HasKey (GetLevelNameForSave( n, n1 + 1, "")) == false)
				{
					PlayerPrefs.SetInt(GetLevelNameForSave( n, n1 + 1, ""), 0);
				};
			}
		}
	} 

	public void UnlockAllLevels_NonStatic()
	{
		UnlockAllLevels();
	}
	
	//~~~~~~~~~~~~~~~~~~~~~~~~~Unlock only group levels
	public static void UnlockGroupLevels(string GroupName)
	{
		_LevelManager_LevelsContainer = LevelManager_LevelsContainerFind(_LevelManager_LevelsContainer);
		for (int n = 0; n < _LevelManager_LevelsContainer.Groups.Count; n++)
		{
			// With the +1 below this unlocks keys 1..Count, the group's last level included.
			for (int n1 = 0; n1 < _LevelManager_LevelsContainer.Groups[n].SceneObject_.Count; n1++)
			{
				// The name test sits inside the inner loop, so every group is walked, but only
				// matching groups get keys, and only missing ones.
				if (GroupName == _LevelManager_LevelsContainer.Groups[n].GroupName.ToString() && PlayerPrefs.HasKey (GetLevelNameForSave(n, n1 + 1, "")) == false)
				{
					PlayerPrefs.SetInt(GetLevelNameForSave(n, n1 + 1, ""), 0);
				}    
			}
		}
	}
	
	
	public void UnlockGroupLevels_NonStatic(string GroupName)
	{
		UnlockGroupLevels(GroupName);
	}
	
	//~~~~~~~~~~~~~~~~~~~~~~~~~Unlock next level
	public static void UnlockNextLevel()
	{  
		int LevelToLoad = 0;
		LevelToLoad = LevelManager_Functions.FindLevelNum(LevelToLoad);
		int GroupNumUnlockNextLevel = FindGroupNum(LevelToLoad);
		_LevelManager_LevelsContainer = LevelManager_LevelsContainerFind(_LevelManager_LevelsContainer);
		
		// The current index i is saved as level number i+1, so the next level's key uses i+2. For
		// example, index 0 unlocks "Unlocked_<g>_2". Nothing is written at the group's last entry
		// or when the key already exists.
		if (IsNextLevel() == true && PlayerPrefs.HasKey (GetLevelNameForSave(GroupNumUnlockNextLevel, LevelToLoad + 2, "")) == false)
		{
			PlayerPrefs.SetInt(GetLevelNameForSave(GroupNumUnlockNextLevel, LevelToLoad + 2, ""), 0); 
		}
		
	}
	
	public void UnlockNextLevel_NonStatic()
	{
		UnlockNextLevel();
	}
	
	//~~~~~~~~~~~~~~~~~~~~~~~~~CheckAllLevelsStatus
	public static bool CheckIfAllLevelsInGroupsIsFinished (int GroupNum, bool IsFinished)
	{
		// The IsFinished argument is overwritten. PlayerPrefs.GetInt returns 0 for missing keys
		// and unlocking writes 0, so only levels with a positive stored value count. Values 2, 0,
		// 1 in a 3-level group give false, and an empty group gives 0 == 0, which is true.
		_LevelManager_LevelsContainer = LevelManager_LevelsContainerFind(_LevelManager_LevelsContainer);
		
		int GroupCount = _LevelManager_LevelsContainer.Groups[GroupNum].SceneObject_.Count;
		int LevelCountForGroup = 0;
		for (int n1 = 0; n1 < _LevelManager_LevelsContainer.Groups[GroupNum].SceneObject_.Count; n1++)
		{
			if(PlayerPrefs.GetInt(LevelManager_Functions.GetLevelNameForSave(GroupNum, n1 + 1, "")) > 0)
			{
				LevelCountForGroup++;
			}	
		}
		
		
		if (GroupCount == LevelCountForGroup)
		{ 
			IsFinished = true;
		}
		else 
		{ 
			IsFinished = false;
		}
		return IsFinished;
	}
	
	public static bool IsNextGroup (int GroupNum, bool IsNextGroupBool)
	{
		// The incoming bool is never read.
		_LevelManager_LevelsContainer = LevelManager_LevelsContainerFind(_LevelManager_LevelsContainer);
		// True only when a group follows this one.
		if (GroupNum + 1 < _LevelManager_LevelsContainer.Groups.Count)
		{
			IsNextGroupBool = true;
		} 
		else
		{
			IsNextGroupBool = false;
		}
		return IsNextGroupBool;
	}
	
	public static void UnlockNextGroup (int GroupNum)
	{
		// On the last group nothing is written; otherwise the following group's key is overwritten
		// with 0.
		if (IsNextGroup(GroupNum, false) == true)
		{
			PlayerPrefs.SetInt(GetGroupNameForSave(GroupNum + 1, ""), 0);
		}
	}
	
	public static void CheckIfGroupIsFinishedAndUlockNext()
	{
		_LevelManager_LevelsContainer = LevelManager_LevelsContainerFind(_LevelManager_LevelsContainer);
		// This is one forward pass over every group but the last. A finished group n unlocks group
		// n+1 whether or not n itself has a group key.
		for (int n = 0; n < _LevelManager_LevelsContainer.Groups.Count; n++)
		{
			if (IsNextGroup(n, false) == true)
			{
				if (CheckIfAllLevelsInGroupsIsFinished(n, false) == true)
				{
					UnlockNextGroup(n);
				}
			}
		}
	}
	
	//~~~~~~~~~~~~~~~~~~~~~~~~~Stars
	public static void SetStars(int Stars)
	{  
		// The current level's index and group are derived from the current level name, with 0 as
		// the fallback for both.
		int LevelToLoad = 0;
		LevelToLoad = LevelManager_Functions.FindLevelNum(LevelToLoad);
		int GroupNumSetStars = FindGroupNum(LevelToLoad);
		// The count replaces whatever the key held, even a higher earlier count, and creates the
		// key if it was missing.
		PlayerPrefs.SetInt(GetLevelNameForSave(GroupNumSetStars, LevelToLoad + 1, ""), Stars);
	}
	
	public void SetStars_nonStatic(int Stars)
	{
		SetStars(Stars);
	}

	
	/// <summary>
	/// Sums stars over keys 1..Count per group; the total is also cached under "StarsEarned".
	/// </summary>
	public static int GetEarnedStars()
	{
		int StarsEarned = 0;
		_LevelManager_LevelsContainer = LevelManager_LevelsContainerFind(_LevelManager_LevelsContainer);
		for (int n = 0; n < _LevelManager_LevelsContainer.Groups.Count; n++)
		{
			for (int n1 = 0; n1 < _LevelManager_LevelsContainer.Groups[n].SceneObject_.Count; n1++)
			{
				// Missing keys and unlocked but unplayed levels both add 0.
				StarsEarned = StarsEarned + PlayerPrefs.GetInt(GetLevelNameForSave(n, n1 + 1, ""));
			}
		}
		PlayerPrefs.SetInt("StarsEarned", StarsEarned); 
		return StarsEarned;
	}
	//~~~~~~~~~~~~~~~~~~~~~~~~~GetArgument
	public static string GetLevelArgument (string LevelName, string LevelArgument)
	{
		// An unknown name falls back to group 0, index 0, so the first entry's Argument is
		// returned. These lookups also refresh the static container read below.
		var n = FindGroupNumByLevelName(LevelName);
		var n1 = FindLevelNumByLevelName(LevelName);
		LevelManager_Data.Argument = _LevelManager_LevelsContainer.Groups[n].SceneObject_[n1].Argument; 
		return LevelManager_Data.Argument;
	}
	//~~~~~~~~~~~~~~~~~~~~~~~~~Pages
	public static void OpenGroupsMenu()
	{
		// Only one of the two static menu objects is left active, and paging restarts at 1.
		LevelManager_MenuController.LevelMenuStatic.SetActive(false);
		LevelManager_MenuController.GroupMenuStatic.SetActive(true);
		LevelManager_Data.LevelManager_Page = 1;
	}
	
	public static void OpenLevelMenu()
	{
		LevelManager_MenuController.LevelMenuStatic.SetActive(true);
		LevelManager_MenuController.GroupMenuStatic.SetActive(false);
		LevelManager_Data.LevelManager_Page = 1;
	}
}    
