/*
 * Sets SecToWait to 2×60 = 120 at start and lowers it by one on every FixedUpdate step.
 */
using UnityEngine;

public class FinishEnable : MonoBehaviour {
	int SecToWait=2;

	void Start () {
		SecToWait= SecToWait*60;
	}
	
	void FixedUpdate () {
		SecToWait=SecToWait-1;
	}
}
