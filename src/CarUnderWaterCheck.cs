/*
 * Sets GameSystem.CarUnderWater when a Water-tagged collider enters this trigger; nothing here
 * clears it again.
 */
using UnityEngine;

public class CarUnderWaterCheck : MonoBehaviour {

	void OnTriggerEnter(Collider collider){
         if (collider.tag == "Water"){
        GameSystem.CarUnderWater=true;
	    }
	}
}
