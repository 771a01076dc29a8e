using UnityEngine;

public class CameraChanger : MonoBehaviour {
public int CamNum; 	

	// Update is called once per frame
	void Update () {
	    // Writes every frame, so when several of these are active the last one updated wins.
	    GameSystem.CamNumGS=CamNum;
	}
}
