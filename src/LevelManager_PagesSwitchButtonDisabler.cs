using UnityEngine;

/// <summary>
/// Each frame shows or hides four navigation objects from the page state in LevelManager_Data.
/// While the selected button is above 1, Up and Down replace Next and Prev; over-move hides Up and
/// Down, and runs last so it wins.
/// </summary>
public class LevelManager_PagesSwitchButtonDisabler : MonoBehaviour
{

	public GameObject ButtonNext;
	public GameObject ButtonPrev;
	public GameObject Up;
	public GameObject Down;
	public float Page = 0;

	// Use this for initialization
	void Start ()
	{
		ButtonNext.SetActive(true);
		ButtonPrev.SetActive(true);
	}

	// Update is called once per frame
	void Update ()
	{
		// Page mirrors the shared value; nothing in this class reads it back.
		Page = LevelManager_Data.LevelManager_Page;
		if(LevelManager_Data.LevelManager_Page==1)
		{
			ButtonPrev.SetActive(false);
		}
		else
		{
			ButtonPrev.SetActive(true);
		}
		// The last page is MaxPages - 1, so with MaxPages 5, Next hides on page 4.
		if(LevelManager_Data.LevelManager_MaxPages-1 == LevelManager_Data.LevelManager_Page)
		{
			ButtonNext.SetActive(false);
		}
		else
		{
			ButtonNext.SetActive(true);
		}

		if(LevelManager_Data.LevelManager_SelectedButton>1)
		{
			ButtonNext.SetActive(false);
			ButtonPrev.SetActive(false);

			if(LevelManager_Data.LevelManager_Page==1)
			{
				Up.SetActive(false);
			}
			else
			{
				Up.SetActive(true);
			}
			if(LevelManager_Data.LevelManager_MaxPages-1 == LevelManager_Data.LevelManager_Page)
			{
				Down.SetActive(false);
			}
			else
			{
				Down.SetActive(true);
			}
		}
		else
		{
			Down.SetActive(false);
			Up.SetActive(false);
		}
		if(LevelManager_Data.LevelManager_OverMoveBool==true)
		{
			Up.SetActive(false);
			Down.SetActive(false);
		}
	}
}
