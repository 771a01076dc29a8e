/*
 * Button handlers step the stored ControlType forward or back and play a click, then wrap it
 * within 1 to MaxControlType and copy the result into GameSystem.ControlType.
 */
using UnityEngine;

public class ControlRoundSwitcher : MonoBehaviour {

	int MaxControlType=3;

	public void NextControl()
	{
		PlayerPrefs.SetInt("ControlType",PlayerPrefs.GetInt("ControlType")+1);
		GetComponent<AudioSource>().Play ();
		CheckValues ();

	}

	public void PrevControl()
	{
		PlayerPrefs.SetInt("ControlType",PlayerPrefs.GetInt("ControlType")-1);
		GetComponent<AudioSource>().Play ();
		CheckValues ();
	}

	/// <summary>
	/// Wraps right after each write, so NextControl from 3 gives 4, which becomes 1, and
	/// PrevControl from 1 gives 0, which becomes 3.
	/// </summary>
	void CheckValues()
	{
		if (PlayerPrefs.GetInt ("ControlType") > MaxControlType) {
			PlayerPrefs.SetInt ("ControlType", 1);

		}
		if (PlayerPrefs.GetInt ("ControlType") < 1) {
			PlayerPrefs.SetInt ("ControlType", MaxControlType);
			
		}
		GameSystem.ControlType = PlayerPrefs.GetInt ("ControlType");
	}


}
