using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Holds the scene's traffic waypoints and publishes their count statically in Awake. In Start it
/// gathers those tagged "SpawnWaypoint" with a TrigerCheck component into waypoin1, and the editor
/// shows each waypoint as a translucent cyan sphere.
/// </summary>
public class AIRandomTraficWaypointsContainer : MonoBehaviour
{
	public static int waypointcount; 
	public List<Transform> waypoints = new List<Transform>();
	public List<Transform> waypoin1 = new List<Transform>();       

	void Awake ()
	{
		waypointcount = waypoints.Count;
	}
	
	void Start () 
	{
		for (int i=0; i<waypoints.Count; i++) 
		{
			if (waypoints [i].GetComponent<TrigerCheck>() != null && waypoints[i].tag == "SpawnWaypoint")
				waypoin1.Add (waypoints [i]);
		}
	}

	void OnDrawGizmos()
	{
		for(int i=0; i<waypoints.Count;i++)
		{
			Gizmos.color = new Color (0f, 1f, 1f, 0.3f);
			Gizmos.DrawSphere( waypoints[i].transform.position , 0.5f);
		}
	}
}
