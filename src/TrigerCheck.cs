/*
 * Records in TrigerActivate whether an object on layer 0 overlaps this trigger. The spawners read
 * this flag to skip occupied points.
 */
using UnityEngine;


	public class TrigerCheck : MonoBehaviour {
		
	
		
	
	
		public bool TrigerActivate;

	LayerMask Layermask ; 
	void Awake () {
		
		Layermask = LayerMask.GetMask("Default");
		Layermask = 0;

      
    }
	

	
		void OnTriggerEnter(Collider col) {
			if (col.gameObject.layer == Layermask) {
				// Objects tagged NoTriggerCheck or NoCheckForStars clear the flag instead. Any one
				// leaving clears it until the next stay event.
				if (col.gameObject.tag == "NoTriggerCheck" || col.gameObject.tag == "NoCheckForStars") {
					TrigerActivate = false;
				} else {
					TrigerActivate = true;
				}
			}
		}

		void OnTriggerStay(Collider col){
			if (col.gameObject.layer == Layermask) {
				if (col.gameObject.tag == "NoTriggerCheck" || col.gameObject.tag == "NoCheckForStars") {
					TrigerActivate = false;
				} else {
					TrigerActivate = true;
				}
			}
		}
		
		void OnTriggerExit (Collider col) {
			if (col.gameObject.layer == Layermask) {
				TrigerActivate = false;
			}
		}
		
	
	

	
	}
