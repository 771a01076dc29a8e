/*
 * Each frame shows the crane camera while crane mode is on and the parking check reports the
 * vehicle under the crane, and hides it when either condition ends.
 */
using UnityEngine;

public class CraneCameraEnable : MonoBehaviour
{
	public GameObject Camera;
    public bool Change;
    public bool UnderCrane;
	public CraneParkingCheck _CraneParkingCheck;
	
	void Update () 
	{ 
        // Mirrored here so the hook and trolley controls can read the parking state through this
        // component.
        UnderCrane = _CraneParkingCheck.UnderCrane;

        if (GameSystem.CraneEnable && _CraneParkingCheck.UnderCrane)
		{ 
            Change = true;
			if (Camera != null)
			{
				Camera.SetActive(true);
			}
        } 
		
		if ((Change && !GameSystem.CraneEnable) || (!_CraneParkingCheck.UnderCrane))
		{ 
			 Change = false;
			if (Camera != null)
			{
				Camera.SetActive(false);
			}
        } 
	} 
}
