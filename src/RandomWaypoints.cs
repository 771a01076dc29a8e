/*
 * Holds the possible next routes from a waypoint and picks one at random. It picks first in Start
 * and again whenever randomWay is called, which RandomSpawn does before placing a car.
 */
using UnityEngine;


	/// <summary>
	/// Random waypoints.
	/// </summary>
	public class RandomWaypoints : MonoBehaviour {
		
	
		public Transform thisTransform;
		public Transform[] way;
	
		public Transform  randomWayTransform;
	
	
		void Start () {
		

		randomWayTransform = way[UnityEngine.Random.Range(0,way.Length)];
	}

	

	public void randomWay(){

			int RandomWay = UnityEngine.Random.Range (0, way.Length);

			
			// Integer Random.Range excludes the upper bound, so any index drawn is valid. At least
			// one entry is needed, and a null pick falls back to way[0].
			if (way.Length == 1) {
				
				randomWayTransform = way [0];
				
			} else if (RandomWay < way.Length) {
				
				
				randomWayTransform = way [RandomWay];
				
				
			} else {
				
				randomWayTransform = way [0];
			}
			
			if(randomWayTransform == null) {randomWayTransform = way [0];}
		}
	
		void OnDrawGizmos () {

		for (int i = 0; i < way.Length; i++)
		{
			if(way[i] == null) {return;}
		}

			
			if (way.Length == 1) {
				
				Gizmos.color = Color.green;
				Gizmos.DrawLine (thisTransform.position, way [0].position);
				
			} else {
				for (int i = 0; i < way.Length; i++) {
					Gizmos.color = Color.yellow;
					Gizmos.DrawLine (thisTransform.position, way [i].position);
				}
			}
		}
	
	}
