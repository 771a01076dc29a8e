/*
 * Chooses the next route for a car at this waypoint, depending on whether the point leads to
 * parking. TrigerActivate tracks whether a layer-0 collider overlaps the point. randomWay reads
 * that same flag on the parking-place points to avoid occupied ones.
 */
using UnityEngine;


	public class RandomFinishWaypoint : MonoBehaviour {
		
	
		public Transform thisTransform;
		public Transform wayParking;
		public Transform NoParking;
		
		public Transform[] ParkingPlace;
		public Transform[] ParkingWay;

		public Transform  randomWayTransform;
	
	
		public bool parkingPlace = false ;
		public bool parkingWay = false ;
	
	
		public bool TrigerActivate;

		private int randomeRange;
	
		void Start () {
		

		}
	

		public void randomWay(){

			randomeRange = UnityEngine.Random.Range(0,ParkingPlace.Length);


			if(!parkingPlace && !parkingWay ){

				// With neither flag set, a free random parking place leads to wayParking one time
				// in four, since Random.Range(0, 4) returns 0 to 3. Otherwise the route is
				// NoParking. ParkingPlace must not be empty.
				if(!ParkingPlace[randomeRange].GetComponent<RandomFinishWaypoint>().TrigerActivate &&UnityEngine.Random.Range(0, 4) == 0)
				{randomWayTransform = wayParking;}
				else
				{randomWayTransform = NoParking;}

			}
			else if(!parkingPlace && parkingWay){
				// The last free place wins, and ParkingWay needs an entry for every index of
				// ParkingPlace. If every place is occupied, the previous choice stays.
				for (int i = 0; i < ParkingPlace.Length; i++)
				{
					if(!ParkingPlace[i].GetComponent<RandomFinishWaypoint>().TrigerActivate )
					{randomWayTransform = ParkingWay[i];}
				}

			}
			 
			else{ randomWayTransform = thisTransform; }
		}


		void OnTriggerEnter(Collider col) {
			if (col.gameObject.layer == 0) {
				TrigerActivate = true;
			}
		}

		void OnTriggerStay(Collider col){
			if (col.gameObject.layer == 0) {
				TrigerActivate = true;
			}
		}

		void OnTriggerExit (Collider col) {
			if (col.gameObject.layer == 0) {
				// Any layer-0 object leaving clears the flag, even if another one still overlaps,
				// until its next stay event.
				TrigerActivate = false;
			}
		}

	


		void OnDrawGizmos () {

		if(parkingPlace){
			for (int i = 0; i < ParkingPlace.Length; i++)
			{
				Gizmos.color =  Color.yellow;
			  Gizmos.DrawLine(thisTransform.position,ParkingPlace[i].position);

			}
		}

else if(parkingWay){
for (int i = 0; i < ParkingWay.Length; i++)
{
Gizmos.color =  Color.red;
Gizmos.DrawLine(thisTransform.position,ParkingWay[i].position);

}
}
else{
Gizmos.color =  Color.green;
Gizmos.DrawLine(thisTransform.position,NoParking.position);
Gizmos.color =  Color.yellow;
Gizmos.DrawLine(thisTransform.position,wayParking.position);

}



	
			
	
		}
	
	}
