/*
 * On Start, looks up LevelName in a container, stores the matching entry's scene load string and
 * name in LevelManager_Data, and loads the container's loading scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class LevelManager_LoadLevelOnStart : MonoBehaviour
{
	public string LevelName;
	
	void Start ()
	{
		// A new copy is always instantiated from Resources here; the scene is not searched first.
		LevelManager_LevelsContainer m_LevelManager_LevelsContainer = Instantiate(Resources.Load("LevelManager_LevelsContainer", typeof(LevelManager_LevelsContainer))) as LevelManager_LevelsContainer;
		for (int n = 0; n < m_LevelManager_LevelsContainer.Groups.Count; n++)
		{
			for (int n1 = 0; n1 < m_LevelManager_LevelsContainer.Groups[n].SceneObject_.Count; n1++)
			{
				if (m_LevelManager_LevelsContainer.Groups[n].SceneObject_[n1].NameScene == LevelName)
				{	
					LevelManager_Data.LevelManager_SceneNameToLoad = m_LevelManager_LevelsContainer.Groups[n].SceneObject_[n1].SceneLoadString;
					LevelManager_Data.LevelManager_LevelNameToLoad = m_LevelManager_LevelsContainer.Groups[n].SceneObject_[n1].NameScene;
					// The load is requested once per matching entry inside the loop; with no match
					// nothing loads.
					Application.LoadLevel(m_LevelManager_LevelsContainer.LoadingScenestring);
				}
			}
		}
	}
}
