/*
 * Button handlers that store Difficult as 1 for easy or 2 for hard.
 */
using UnityEngine;

public class SetDifficult : MonoBehaviour {


	public void SetEasy ()
	{
		PlayerPrefs.SetInt("Difficult",1);
	}

	public void SetHard ()
	{
		PlayerPrefs.SetInt("Difficult",2);
	}
}
