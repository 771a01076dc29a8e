using UnityEngine;

/// <summary>
/// Steers a traffic car around a closed waypoint loop. Start copies the scene's waypoints into
/// waypointsContainerNew, rotated to begin after the one the car starts beside. AIcircleNavigation
/// then writes steering values into the car's AITraficCarController, with currentWaypoint as the
/// target and currentWaypointNew one ahead. A lap is counted each time the target wraps to zero.
/// </summary>
public class AICircleNavigation : MonoBehaviour {

	private AITraficCarController AICarController;  
	private RCCAIWaypointsContainer waypointsContainer;   
	
	public int WayPoinCount;
	public int currentWaypoint;
	public int currentWaypointNew;
	public int nextWaypoint;
	public string nextWaypointName;
	public int intWay;
	public int intWaypub;
	public int intWayCorent;
	public Transform[] waypointsContainerNew;
	// Laps
	public int lap;
	public int totalWaypointPassed;

	void Start () 
	{
		AICarController = GetComponent<AITraficCarController>();
		WayPoinCount = RCCAIWaypointsContainer.waypointcount;
		waypointsContainerNew = new Transform[WayPoinCount];
		waypointsContainer = FindObjectOfType (typeof(RCCAIWaypointsContainer)) as RCCAIWaypointsContainer;
		// With four waypoints and the car within 5 units of index 2, the copy becomes 3, 0, 1, 2;
		// if no waypoint is that close, every entry stays null.
		for (int i = 0; i < WayPoinCount; i++) 
		{
			float distanceToWayPoint = Vector3.Distance(waypointsContainer.waypoints[currentWaypoint].position, transform.position);
			currentWaypoint++;
			if(currentWaypoint == WayPoinCount){currentWaypoint = 0;}
			
			
			if (distanceToWayPoint<5.0f)
			{
				waypointsContainerNew[0] = waypointsContainer.waypoints[currentWaypoint];
				for (int j = 1;j<WayPoinCount; j++)
				{
					currentWaypoint++;
					if(currentWaypoint<WayPoinCount)
					{
						waypointsContainerNew[j] = waypointsContainer.waypoints[currentWaypoint];
					}
					else
					{
						currentWaypoint = 0;
						waypointsContainerNew[j] = waypointsContainer.waypoints[currentWaypoint];
					}
				}
			}
		}
		currentWaypoint = 0;
		currentWaypointNew = currentWaypoint + 1;
	}

	
	void Update () 
	{

	}

	public void AIcircleNavigation()
	{
		// The target is taken at the car's height in its local space, so x is the sideways offset;
		// scaled by 0.16, an offset of 5 gives input 0.8.
		AICarController.nextWaypointPosition = AICarController.rigidTransform.InverseTransformPoint (waypointsContainerNew [currentWaypoint].position.x, AICarController.rigidTransform.position.y, waypointsContainerNew[currentWaypoint].position.z);
		AICarController.navigatorInput = Mathf.Clamp (AICarController.nextWaypointPosition.x*0.16f, -1, 1);
		if (AICarController.nextWaypointPosition.magnitude < AICarController.nextWaypointPassRadius) 
		{
			currentWaypoint++;
			totalWaypointPassed++;
			currentWaypointNew = currentWaypoint + 1;
			// The look-ahead index wraps round past the last waypoint.
			if(currentWaypointNew>=WayPoinCount)
			{
				currentWaypointNew -= WayPoinCount;
			}
			
			if (currentWaypoint >= WayPoinCount) 
			{
				currentWaypoint = 0;
				lap++;
			}
		}
		AICarController. nextWaypointPositionTurn = AICarController.rigidTransform.InverseTransformPoint (waypointsContainerNew [currentWaypointNew].position.x, AICarController.rigidTransform.position.y, waypointsContainerNew[currentWaypointNew].position.z);
		// The look-ahead offset is clamped without scaling, so any point a unit or more to the
		// side gives full turn.
		AICarController.navigatorTurn =  Mathf.Clamp(AICarController. nextWaypointPositionTurn.x, -1, 1);	
	}
}
