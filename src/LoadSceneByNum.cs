using UnityEngine;
using System.Collections;

/// <summary>
/// Loads the scene at build index LevelNum asynchronously and draws its progress as a filling bar.
/// </summary>
public class LoadSceneByNum : MonoBehaviour
{
	public int LevelNum;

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
		AsyncOperation async = Application.LoadLevelAsync (LevelNum);

		while (!async.isDone)
		{
			p = async.progress * 100.0f;
			// Progress runs from 0 to 1, so 0.3 becomes 30.
			Loadingbar = Mathf.RoundToInt (p);

			yield return true;
		}
	}


	void OnGUI()
	{
		GUI.Box (new Rect (0, 0, Screen.width, Screen.height), "", Main);
		// Screen.width/Screen.width is integer 1, so the track and fill start one pixel from the
		// left edge.
		GUI.Box (new Rect (Screen.width/Screen.width,Screen.height*ypos/100, Screen.width, Screen.height*yheight/100), "", BackGroundLine);
		GUI.Box (new Rect (Screen.width/Screen.width,Screen.height*ypos/100, Screen.width*Loadingbar/100, Screen.height*yheight/100), "", BackGround);
	}
}
