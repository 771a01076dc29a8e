/*
 * Next and previous buttons that change the shared page with wrap-around and start the animated
 * scroll. With 3 pages, MaxPages is 4, so Next from page 3 goes to 1 and Prev from page 1 goes to
 * 3.
 */
using UnityEngine;

public class LevelManager_LevelsPageSwithButtons : MonoBehaviour 
{
    public void NextPage()
    {
        LevelManager_Data.LevelManager_Page++;
        LevelManager_Data.LevelManager_SpeedPageSpeed = -10;
        LevelManager_Data.LevelManager_OverMoveBool = true;
        // Clearing the selection stops the level page from pulling back to the selected button's
        // page.
        LevelManager_Data.LevelManager_SelectedButton = 0;
        if (LevelManager_Data.LevelManager_Page > LevelManager_Data.LevelManager_MaxPages - 1)
        {
            LevelManager_Data.LevelManager_Page = 1;
        }
    }

    public void PrevPage()
    {
        LevelManager_Data.LevelManager_Page--;
        LevelManager_Data.LevelManager_SpeedPageSpeed = -10;
        LevelManager_Data.LevelManager_OverMoveBool = true;
        LevelManager_Data.LevelManager_SelectedButton = 0;

        if (LevelManager_Data.LevelManager_Page < 1)
        {
            LevelManager_Data.LevelManager_Page = LevelManager_Data.LevelManager_MaxPages - 1;
        }
    }
}
