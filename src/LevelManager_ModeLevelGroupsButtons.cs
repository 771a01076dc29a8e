using System.Collections.Generic;

using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine;

/// <summary>
/// Sets up one level-group button from the entry at ButtonNum-1, shows how many of its levels are
/// unlocked, and locks or unlocks it from saved progress.
/// </summary>
public class LevelManager_ModeLevelGroupsButtons : MonoBehaviour
{
	//Find the Button
	private Button ThisButton;

	//This button num
	public int ButtonNum = 0;
	//This groups num
	public int GroupNum = 0;

	//ImageInThisButton
	public Image ButtonImage;
	//Button Description
	public Text ButtonText;

	//PercentsText
	public Text ButtonLevelsText;
	public Image UnUnLockedImage;

	[System.Serializable]
	public class GroupsClass
	{
		public string GroupName="NewName";
		public string  ButtonDescription;
		public string Argument;
		public Sprite _Image;
		public bool UnUnLocked;
	}

	//This button linked groups
	public List<GroupsClass> ModeObject_ = new List<GroupsClass>(1);

	//How much levels is unlocked 0
	private int LevelsUnlocked = 0;
	//How much all levels 0
	private int LevelsCount = 0;
	//Group Name
	public string _GroupName;
	//Bool for description
	public bool _UnUnLocked;
	// Use this for initialization
	public void Start () 
	{
		// Runs before the counts below so a group just finished has already unlocked the next one
		// when this button reads the saves.
		LevelManager_Functions.CheckIfGroupIsFinishedAndUlockNext();
		//Find this button
		ThisButton = GetComponent<Button>();

		// Reset because Start is public and can be called again; without it the count would add
		// onto the previous run.
		LevelsUnlocked = 0;

		//Find Data
		_LevelManager_LevelsContainer = LevelManager_Functions.LevelManager_LevelsContainerFind(_LevelManager_LevelsContainer);
		//Groups Name for description
		_GroupName = ModeObject_[ButtonNum-1].GroupName;
		// ButtonNum is 1-based, so ButtonNum must be at least 1 and at most ModeObject_.Count, or
		// these lookups go out of range.
		_UnUnLocked = ModeObject_[ButtonNum-1].UnUnLocked;
		//Groups Nums for lvl algoritm
		GroupNum = LevelManager_Functions.FindGroupNumForMode(0,_GroupName);

		//Changed Texts
		ButtonImage.sprite = ModeObject_[ButtonNum-1]._Image;
		ButtonText.text = ModeObject_[ButtonNum-1].ButtonDescription;
		LevelsCount = _LevelManager_LevelsContainer.Groups[GroupNum].SceneObject_.Count;
		for (int i = 0; i < LevelsCount; i++) 
		{
			// Level keys are 1-based, so i+1 is used; a level counts as unlocked only when its
			// saved value is above zero, and a missing key counts as locked.
			if(PlayerPrefs.GetInt(LevelManager_Functions.GetLevelNameForSave(GroupNum,i+1))>0)
			{
				LevelsUnlocked++;
			}
		}
		// Shown as unlocked over total, for example 3 unlocked of 10 levels gives "3/10".
		ButtonLevelsText.text = LevelsUnlocked.ToString()+"/"+LevelsCount.ToString();



		// The group counts as open once this key exists at all; its stored value is not read.
		string Save = LevelManager_Functions.GetGroupNameForSave(GroupNum);
		//If this group not unluocked first
		if(_UnUnLocked==true)
		{
			ThisButton.interactable = true;
			//EventTrigger Click
			GetComponent<EventTrigger>().enabled = true;
			//Locked Image Active Of(this is not locked)
			UnUnLockedImage.gameObject.SetActive(false);
		}
		else
		{
			//Is this group finished
			if(!PlayerPrefs.HasKey(Save))
			{
				ThisButton.interactable = false;
				//EventTrigger NoClick
				GetComponent<EventTrigger>().enabled = false;
				//Locked Image Active On(this is locked)
				UnUnLockedImage.gameObject.SetActive(true);
				// A locked group hides the count instead of showing it.
				ButtonLevelsText.text = " ";

			}
			else
			{
				ThisButton.interactable = true;
				//EventTrigger Click
				GetComponent<EventTrigger>().enabled = true;
				//Locked Image Active Of(this is not locked)
				UnUnLockedImage.gameObject.SetActive(false);
			}
		}

	}
	//Functions
	public void ModeSelectedGroups()
	{
		//Data
		LevelManager_Data.SelectedGroups = _GroupName;
		LevelManager_Data.GroupArgument = ModeObject_[ButtonNum-1].Argument;

		//Function Open menu and sets
		LevelManager_Functions.OpenLevelMenu();
		LevelManager_MenuController MenuController = (LevelManager_MenuController)FindObjectOfType(typeof(LevelManager_MenuController));
		// Hides every group panel, then shows only the chosen one; MenuController.Groups must hold
		// at least as many entries as ModeObject_.
		for(int i =0;i<ModeObject_.Count;i++)
		{
			MenuController.Groups[i].SetActive(false);
		}
		MenuController.Groups[ButtonNum-1].SetActive(true);
		// Each newly opened group starts on page 1.
		LevelManager_Data.LevelManager_Page = 1;
	}

	public static LevelManager_LevelsContainer _LevelManager_LevelsContainer {get; private set;}



}
