/*
 * Prepares the level manager scene: it clears the shared selection, maps each mode entry to the
 * level page with the same GroupName, publishes both menus through static fields and opens the
 * groups menu.
 */
using UnityEngine;

public class LevelManager_MenuController : MonoBehaviour 
{
    public GameObject GroupMenu;
    public static GameObject GroupMenuStatic;
    public GameObject LevelMenu;
    public static GameObject LevelMenuStatic;

    private LevelManager_LevelPage[] GroupsRaw;
    private LevelManager_ModeLevelGroupsButtons Buttons;

    public GameObject[] Groups;

    void Awake()
    {
        LevelManager_Data.LevelManager_SelectedButton = 0;
        // Only active objects are found. An entry with no matching page stays null in Groups, and
        // if several pages match, the last one found wins.
        GroupsRaw = FindObjectsOfType(typeof(LevelManager_LevelPage)) as LevelManager_LevelPage[];
        Buttons = FindObjectOfType(typeof(LevelManager_ModeLevelGroupsButtons)) as LevelManager_ModeLevelGroupsButtons;

        Groups = new GameObject[Buttons.ModeObject_.Count];


        for (int i = 0; i < Buttons.ModeObject_.Count; i++)
        {
            for (int j = 0; j < GroupsRaw.Length; j++)
            {
                if (Buttons.ModeObject_[i].GroupName == GroupsRaw[j].GroupName)
                {
                    Groups[i] = GroupsRaw[j].gameObject;
                }
            }
        }

        // The static copies let BackButtonInLevelManager check which menu is open without holding
        // a reference.
        GroupMenuStatic = GroupMenu;
        LevelMenuStatic = LevelMenu;

        LevelManager_Functions.OpenGroupsMenu();
    }
}
