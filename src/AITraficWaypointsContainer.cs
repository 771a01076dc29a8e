/*
 * Holds an ordered list of waypoint transforms. Awake publishes its count in the static
 * waypointcount, so with several containers the last one to run Awake sets it. Start gathers the
 * enabled TrigerCheck components on those waypoints, and OnDrawGizmos draws the route in the
 * editor.
 */
using System.Collections.Generic;
using UnityEngine;

public class AITraficWaypointsContainer : MonoBehaviour
{
	private void Awake()
	{
		AITraficWaypointsContainer.waypointcount = this.waypoints.Count;
	}

	private void Start()
	{
		for (int i = 0; i < this.waypoints.Count; i++)
		{
			if (this.waypoints[i].GetComponent<TrigerCheck>() != null && this.waypoints[i].GetComponent<TrigerCheck>().enabled)
			{
				this.waypoin1.Add(this.waypoints[i].GetComponent<TrigerCheck>());
			}
		}
	}

	private void OnDrawGizmos()
	{
		for (int i = 0; i < this.waypoints.Count; i++)
		{
			Gizmos.color = new Color(0f, 1f, 1f, 0.3f);
			if (this.waypoints[i])
			{
				Gizmos.DrawSphere(this.waypoints[i].transform.position, 0.5f);
			}
			// Each segment joins neighbouring waypoints. The closing line from last to first is
			// drawn only while i < Count - 2, so it needs at least three waypoints.
			if (i < this.waypoints.Count - 1 && this.waypoints[i] && this.waypoints[i + 1] && this.waypoints.Count > 0)
			{
				Gizmos.color = Color.green;
				if (i < this.waypoints.Count - 1)
				{
					Gizmos.DrawLine(this.waypoints[i].position, this.waypoints[i + 1].position);
				}
				if (i < this.waypoints.Count - 2)
				{
					Gizmos.DrawLine(this.waypoints[this.waypoints.Count - 1].position, this.waypoints[0].position);
				}
			}
		}
	}

	public List<Transform> waypoints = new List<Transform>();

	public List<TrigerCheck> waypoin1 = new List<TrigerCheck>();

	public static int waypointcount;
}
