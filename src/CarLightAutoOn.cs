/*
 * Mirrors the shared lighting flag onto the Lights object: switched on once when the flag turns
 * true, and off every frame while it is false.
 */
using UnityEngine;

public class CarLightAutoOn : MonoBehaviour {

	public GameObject Lights;
	private bool LightsOn;

	void Awake () {
	LightsOn=false;
	}

	void Update () {

	
	   	if(GameSystem.LigtingOn && LightsOn==false){
		LightsOn=true;
		Lights.SetActive(true);
		}


		if(GameSystem.LigtingOn==false){
		LightsOn=false;
		Lights.SetActive(false);
		}


	}
}
