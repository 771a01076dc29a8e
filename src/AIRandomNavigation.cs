using UnityEngine;

/// <summary>
/// Steers a traffic car toward one waypoint at a time, picking the next at random when the car gets
/// close. Initialization must run before AIrandomeNavigation, since it fetches the
/// AITraficCarController that every step writes its steering values into.
/// </summary>
public class AIRandomNavigation : MonoBehaviour {

	public Transform waypointsCont;
	private AITraficCarController AICarController;   

	public void Initialization()
	{
		AICarController = GetComponent<AITraficCarController>();
	}

	public void AIrandomeNavigation()
	{
		if (waypointsCont != null) {
			AICarController.nextWaypointPosition = AICarController.rigidTransform.InverseTransformPoint (waypointsCont.position.x, AICarController.rigidTransform.position.y, waypointsCont.position.z);
			AICarController.navigatorInput = Mathf.Clamp (AICarController.nextWaypointPosition.x * 0.16f, -1, 1);
		}
		if (AICarController.nextWaypointPosition.magnitude < AICarController.nextWaypointPassRadius && waypointsCont!=null) {
			// A RandomWaypoints component takes precedence; any other waypoint is read as a
			// RandomFinishWaypoint, which may also start parking.
			if (waypointsCont.GetComponent<RandomWaypoints>() != null) {
				waypointsCont.GetComponent<RandomWaypoints>().randomWay ();
				waypointsCont = waypointsCont.GetComponent<RandomWaypoints>().randomWayTransform;
			} else {
				if (waypointsCont.GetComponent<RandomFinishWaypoint>().parkingPlace)	// ЕСЛИ ВЫЗЫВАЕТЦЯ ТРИГЕР ХОМОТА С УСТАНОВЛЕННОЙ ГАДАЛКОЙ "ParkingPlace == TRUE" ТО АКТИВИРУЙ ФУНКЦИЮ "AICarController.ParkingAI()" В КОТОРОЙ БУДЕТ ПРОИСХОДИТЬ ЛОГИКА ПАРКОВКИ
					AICarController.ParkingAI();
				waypointsCont.GetComponent<RandomFinishWaypoint>().randomWay ();
				waypointsCont = waypointsCont.GetComponent<RandomFinishWaypoint>().randomWayTransform;
			}
		}
		// The target may have just been replaced, so the turn value aims at the new waypoint; a
		// null target leaves both values unchanged.
		if (waypointsCont != null) {
			AICarController.nextWaypointPositionTurn = AICarController.rigidTransform.InverseTransformPoint (waypointsCont.position.x, AICarController.rigidTransform.position.y, waypointsCont.position.z);
			AICarController.navigatorTurn = Mathf.Clamp (AICarController.nextWaypointPositionTurn.x, -1, 1);
		}
	}
}
