using UnityEngine;
using System.Collections;

/// <summary>
/// Loads the scene at fixed build index 7 asynchronously, drawing a full-screen background and a
/// progress bar over it.
/// </summary>
public class LoadSceneGarage : MonoBehaviour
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
		AsyncOperation async = Application.LoadLevelAsync (7);

		while (!async.isDone)
		{
			p = async.progress * 100.0f;
			// Loadingbar is only updated here; OnGUI reads it on each GUI pass.
			Loadingbar = Mathf.RoundToInt (p);

			yield return true;
		}
	}


	void OnGUI()
	{
		GUI.Box (new Rect (0, 0, Screen.width, Screen.height), "", Main);
		GUI.Box (new Rect (Screen.width/Screen.width,Screen.height*ypos/100, Screen.width, Screen.height*yheight/100), "", BackGroundLine);
		// Fill width is Screen.width times Loadingbar over 100, so half progress on 800 pixels
		// draws 400.
		GUI.Box (new Rect (Screen.width/Screen.width,Screen.height*ypos/100, Screen.width*Loadingbar/100, Screen.height*yheight/100), "", BackGround);
	}
}
