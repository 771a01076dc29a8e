/*
 * On Awake, it always shows the Android menu and hides the iOS menu, whatever the platform.
 */
using UnityEngine;

public class IOSAndroidMainMenuChange : MonoBehaviour 
{
	[Header("Android Must Be Enabled in Editor")]
	public GameObject AndriodMenu;
	public GameObject IOSMenu;
	
	void Awake () 
	{
		AndriodMenu.SetActive (true);
		IOSMenu.SetActive (false);
	}
}
