/*
 * Navigation handlers that each load a scene by name through LevelManager_Functions.
 */
using UnityEngine;


public class LevelManager_LoadLevelFromFunction : MonoBehaviour
{

    public void _1_LoadMainMenu()
    {
        LevelManager_Functions.LoadLevelByLevelName("MainMenu");
    }

    public void _2_ModeSelect()
    {
        LevelManager_Functions.LoadLevelByLevelName("ModeSelect");
    }

    public void _3_LoadDifficult()
    {
        // The Difficult scene is shown only while no difficulty is saved; once one is saved, this
        // goes straight to the level manager.
        if (PlayerPrefs.HasKey("Difficult"))
        {
            _4_LoadLevelManager();
        }
        else
            LevelManager_Functions.LoadLevelByLevelName("Difficult");
    }

    public void _4_LoadLevelManager()
    {
        LevelManager_Functions.LoadLevelByLevelName("LevelManager");
    }

    public static void _5_LoadLanguageMenu()
    {
        LevelManager_Functions.LoadLevelByLevelName("LanguageMenu");
    }

    public void _6_LoadOption()
    {
        LevelManager_Functions.LoadLevelByLevelName("Options");
    }

    public void _7_LoadShop()
    {
        LevelManager_Functions.LoadLevelByLevelName("Shop");
    }

    public void _8_LoadGarage()
    {
        LevelManager_Functions.LoadLevelByLevelName("Garage");
    }

    public void _Restart()
    {
        LevelManager_Functions.LoadLevelByLevelName(Application.loadedLevelName);
    }

    /// <summary>
    /// Back from the groups menu leaves for the named scene; back from a group's level pages
    /// returns to the groups menu.
    /// </summary>
    public void BackButtonInLevelManager(string LevelName)
    {
        if (LevelManager_MenuController.GroupMenuStatic.active)
        {
             LevelManager_Functions.LoadLevelByLevelName(LevelName);
        }
        else
        {
            LevelManager_Functions.OpenGroupsMenu();
        }
    }

    public void _LoadNextLevel()
    {

        // After the last level, it returns to the level manager scene.
        if (LevelManager_Functions.IsNextLevel())
        {
            LevelManager_Functions.LoadNextLevel();
        }
        else
        {
            _4_LoadLevelManager();
        }
    }
}
