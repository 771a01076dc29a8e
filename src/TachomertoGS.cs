/*
 * Publishes this object's Drivetrain rpm as a fraction of maxRPM in GameSystem.rpmrate each frame.
 */
using UnityEngine;

public class TachomertoGS : MonoBehaviour {

public GameObject Car;

	void Start () {
	}
	
	void Update () {
    GameSystem.rpmrate=GetComponent<Drivetrain>().rpm/GetComponent<Drivetrain>().maxRPM;	}
}
