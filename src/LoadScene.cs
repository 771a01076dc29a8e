using UnityEngine;
using System.Collections;

/// <summary>
/// Loads the scene named in LevelManager_Data asynchronously, storing progress as a whole percent
/// that OnGUI draws as a bar filling a track.
/// </summary>
public class LoadScene : MonoBehaviour
{
	public GUIStyle Main;
	public GUIStyle BackGround;
	public GUIStyle BackGroundLine;

	private int Loadingbar = 0;
	private float p;

	public float ypos;
	public float yheight;

	// Use this for initialization
	void Start () 
	{
		StartCoroutine ("launchLevel");
	}
	
	IEnumerator launchLevel()
	{
		AsyncOperation async = Application.LoadLevelAsync (LevelManager_Data.LevelManager_SceneNameToLoad.ToString());

		while (!async.isDone)
		{
			p = async.progress * 100.0f;
			// Progress 0.456 becomes 45.6 and rounds to 46.
			Loadingbar = Mathf.RoundToInt (p);

			yield return true;
		}
	}


	void OnGUI()
	{
		GUI.Box (new Rect (0, 0, Screen.width, Screen.height), "", Main);
		GUI.Box (new Rect (Screen.width/Screen.width,Screen.height*ypos/100, Screen.width, Screen.height*yheight/100), "", BackGroundLine);
		// ypos and yheight are percentages of screen height; the fill width uses integer division,
		// so on 1920 pixels at 46 it is 883.
		GUI.Box (new Rect (Screen.width/Screen.width,Screen.height*ypos/100, Screen.width*Loadingbar/100, Screen.height*yheight/100), "", BackGround);
	}
}
