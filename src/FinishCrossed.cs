using UnityEngine;

public class FinishCrossed : MonoBehaviour {

	// Use this for initialization
	void Start () {
	    // Marks the finish as crossed as soon as this object starts, so enabling it is what
	    // signals the finish.
	    GameSystem.FinishCrossedGS=1;
	}
}
