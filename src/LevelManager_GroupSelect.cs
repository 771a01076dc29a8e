/*
 * During Awake, fills both GroupsRaw and Buttons with every active LevelManager_LevelPage found in
 * the scene, replacing any arrays assigned in the inspector.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelManager_GroupSelect : MonoBehaviour
{
	public LevelManager_LevelPage[] GroupsRaw;
	public LevelManager_LevelPage[] Buttons;
	public GameObject[] Groups;
	
	void Awake ()
	{ 
		GroupsRaw = FindObjectsOfType(typeof(LevelManager_LevelPage)) as LevelManager_LevelPage[];
		Buttons = FindObjectsOfType(typeof(LevelManager_LevelPage)) as LevelManager_LevelPage[];
		for (int n = 0; n < GroupsRaw.Length; n++)
		{
			
		}
    }
	
	void Update ()
	{

	}
}
