/*
 * Button handlers that write the AutoRevers flag, 1 or 0, to both PlayerPrefs and
 * GameSystem.AutoRevers.
 */
using UnityEngine;

public class ChangeAutoRevers : MonoBehaviour {


	public void AutoReversEnable()
	{
		PlayerPrefs.SetInt("AutoRevers",1);
		GameSystem.AutoRevers = 1;
	}

	public void AutoReversDisable()
	{
		PlayerPrefs.SetInt("AutoRevers",0);
		GameSystem.AutoRevers = 0;
	}
}
