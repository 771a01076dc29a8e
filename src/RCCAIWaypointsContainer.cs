/*
 * Keeps an ordered list of waypoint transforms and copies its count into a static field on Awake.
 * On Start it gathers into waypoin1 the TrigerCheck of each waypoint that has one, and
 * RandomCircleSpawn scans that list for spawn points.
 */
using System.Collections.Generic;
using UnityEngine;
                                            


    public class RCCAIWaypointsContainer : MonoBehaviour
    {
        // All waypoints will be stored in this list.
		public List<Transform> waypoints = new List<Transform>();


		public  List<TrigerCheck> waypoin1 = new List<TrigerCheck>();


		/// <summary>
		/// This field is static, so every instance writes it in Awake and the last one to run sets
		/// the value.
		/// </summary>
		public static int waypointcount;

		void Awake () {
			waypointcount = waypoints.Count;
		}
		
	void Start()
	{
		for(int i = 0; i < waypoints.Count; i++)
		{
 			if(waypoints[i].GetComponent<TrigerCheck>() != null )
			{
				// List order is kept, and waypoints without a TrigerCheck are skipped.
				waypoin1.Add (waypoints[i].GetComponent<TrigerCheck>());
	 		}
		}
		}


        // Gizmos debugger.
        void OnDrawGizmos()
        {

            for (int i = 0; i < waypoints.Count; i++)
            {

                Gizmos.color = new Color(0f, 1f, 1f, 0.3f);
                if (waypoints[i])
                    Gizmos.DrawSphere(waypoints[i].transform.position, 0.5f);

                if (i < waypoints.Count - 1 && waypoints[i] && waypoints[i + 1] && waypoints.Count > 0)
                {

                    Gizmos.color = Color.green;

                    if (i < waypoints.Count - 1)
                        Gizmos.DrawLine(waypoints[i].position, waypoints[i + 1].position);

                    // This draws the closing line from last to first. With two waypoints, i < 0
                    // never holds, so no closing line appears.
                    if (i < waypoints.Count - 2)
                        Gizmos.DrawLine(waypoints[waypoints.Count - 1].position, waypoints[0].position);
                }
            }
        }
    }
