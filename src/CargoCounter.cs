using UnityEngine;

/// <summary>
/// A cargo zone: counts the colliders tagged "Cargo" now inside this trigger, up on enter, down on
/// exit. CargoBoxCounter reads Cargo from four of these.
/// </summary>
public class CargoCounter : MonoBehaviour {

	public int Cargo;

	void OnTriggerEnter(Collider other) {
	    if (other.tag == "Cargo") {
	    Cargo=Cargo+1;
	    }
	}

	void OnTriggerExit(Collider other) {
	    if (other.tag == "Cargo") {
	    Cargo=Cargo-1;
	    }
	}
}
