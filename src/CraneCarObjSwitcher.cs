/*
 * Swaps the car object for the crane object when crane mode turns on, and swaps back when it turns
 * off. The Change flag limits each swap to once per transition, not once per frame.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class CraneCarObjSwitcher : MonoBehaviour
{
	public GameObject CarObj;
	public GameObject CraneObj;
	
	private bool Change;
	
	void Update () 
	{
		if(GameSystem.CraneEnable && !Change)
		{
			Change = true;
			if(CarObj != null)
			{
				CarObj.SetActive (false);
			}
			if(CraneObj != null)
			{
				CraneObj.SetActive (true);
			}
		}
		
		if(!GameSystem.CraneEnable && Change)
		{		
			Change = false;
			if(CarObj != null)
			{
				CarObj.SetActive (true);
			}
			if(CraneObj != null)
			{
				CraneObj.SetActive (false);
			}
		}
	}
}
