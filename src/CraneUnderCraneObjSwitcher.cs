/*
 * Swaps two objects whenever GameSystem.UnderCrane changes: entering hides UnderCraneObj and shows
 * NonUnderCraneObj, and leaving reverses that. Change limits each swap to one frame per
 * transition.
 */
using UnityEngine;

public class CraneUnderCraneObjSwitcher : MonoBehaviour
{	
	public GameObject NonUnderCraneObj;
	public GameObject UnderCraneObj;
	
	private bool Change;
	
	void Update () 
	{
		if(GameSystem.UnderCrane && !Change)
		{
			Change = true;
			if(UnderCraneObj != null)
			{
				UnderCraneObj.SetActive (false);
			}
			if(NonUnderCraneObj != null)
			{
				NonUnderCraneObj.SetActive (true);
			}
		}
		
		if(!GameSystem.UnderCrane && Change)
		{		
			Change = false;
			if(UnderCraneObj != null)
			{
				UnderCraneObj.SetActive (true);
			}
			if(NonUnderCraneObj != null)
			{
				NonUnderCraneObj.SetActive (false);
			}
		}
	}
}
