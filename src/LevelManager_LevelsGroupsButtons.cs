/*
 * Level button that shows its lock state and earned stars and reports selection to the level page.
 * LevelManager_LevelPage fills its fields and calls AwakeInit right after creating it; OnSelect
 * writes the level number to LevelManager_Data so the page scrolls there.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;


public class LevelManager_LevelsGroupsButtons : MonoBehaviour, ISelectHandler, IDeselectHandler
{
    public bool Selected;

    public Text LevelNumTex;

    [Header("Name of level group")]
    public string GroupName;
    [Header("Name of level")]
    public string LevelName;
    [Header("Argument")]
    public string Argument;

    [Header("Images")]
    public Image Star1;
    public Image Star2;
    public Image Star3;
    public Image Lock;

    [Header("Test Public Data")]
    public string LevelNumString;
    public int LevelNum;
    public int GroupNum;
    public int LevelStars;

    string LevelToLoad;

    Button ThisButton;

    public bool UnLocked;

    /// <summary>
    /// Must run after GroupNum, LevelNum, LevelName and UnLocked are set. A level is playable when
    /// flagged UnLocked or when a saved record exists under its key; otherwise it shows the lock,
    /// hides the number and skips the stars.
    /// </summary>
    public void AwakeInit()
    {
        ThisButton = GetComponent<Button>();
        string save = LevelManager_Functions.GetLevelNameForSave(GroupNum, LevelNum, string.Empty);
        LevelToLoad = LevelName;

        if (UnLocked)
        {
            ThisButton.interactable = true;
            Lock.gameObject.SetActive(false);
        }

        else if (!PlayerPrefs.HasKey(save))
        {
            ThisButton.interactable = false;
            Lock.gameObject.SetActive(true);
            LevelNumTex.text = " ";
            LevelNumTex.gameObject.SetActive(false);
            return;
        }
        else
        {
            ThisButton.interactable = true;
            Lock.gameObject.SetActive(false);
        }

        // The saved value is the star count. A value of 0, which is also what GetInt returns for
        // an unlocked level with no record, leaves all stars uncoloured; values above 3 colour all
        // three.
        LevelStars = PlayerPrefs.GetInt(save);

        if (LevelStars >= 1)
            Star1.color = Color.yellow;
        if (LevelStars >= 2)
            Star2.color = Color.yellow;
        if (LevelStars >= 3)
            Star3.color = Color.yellow;

    }

    public void LoadLevel()
    {
        LevelManager_Functions.LoadLevelByLevelName(LevelToLoad);
    }

    public void OnSelect(BaseEventData eventData)
    {
        Selected = true;
        LevelManager_Data.LevelManager_SelectedButton = LevelNum;
    }
    public void OnDeselect(BaseEventData eventData)
    {
        Selected = false;
    }
}
