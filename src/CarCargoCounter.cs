/*
 * Keeps GameSystem.CargoInCar equal to the number of Cargo-tagged colliders inside this trigger,
 * adding one on enter and subtracting one on exit.
 */
using UnityEngine;

public class CarCargoCounter : MonoBehaviour {

	// Use this for initialization
	void Awake () {
	 GameSystem.CargoInCar=0;
	}
	
	void OnTriggerEnter(Collider other) {
	    if (other.tag == "Cargo") {
	    GameSystem.CargoInCar=GameSystem.CargoInCar+1;
	    }
	}
	
	void OnTriggerExit(Collider other) {
	    if (other.tag == "Cargo") {
	    GameSystem.CargoInCar=GameSystem.CargoInCar-1;
	    }
	}		
}
