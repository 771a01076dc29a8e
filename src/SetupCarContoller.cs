/*
 * Applies a fixed driving and AI-sensing tuning to the car's CarControllerPretty and
 * AITraficCarController according to the chosen Setup. Start fetches both components and passes
 * the enum's name to LoadSetUp, which compares it with the Setup member names. Only UteEmpty and
 * AirportBus have tunings. Any other name leaves the car and the setup field unchanged.
 */
using UnityEngine;

public class SetupCarContoller : MonoBehaviour {

	AITraficCarController AICarController;
	CarControllerPretty carController;
	public Setup setup;



	public enum Setup{

		none = 0,
		UteEmpty = 1,
		AirportBus,
		CopCar,
		VanSeperate,
		CarBags_Station,
		Taxi,
		TruckSeperate,
		small4x4,
		mail_milk_icecream_truck ,
		LargeTruck ,
		OldCar ,
		Limo ,
	}
	// Use this for initialization
	void Start () {
		carController = GetComponent<CarControllerPretty>();
		AICarController = GetComponent<AITraficCarController>();
	
		LoadSetUp (setup.ToString ());


		
	}
	

	
	/// <summary>
	/// Other code can call this with a member name, but only after Start has fetched the
	/// components. On a match, the setup field is set to that member.
	/// </summary>
	public void LoadSetUp (string setupToString) {


		if (setupToString == Setup.UteEmpty.ToString())
		{

			
			carController.m_MaximumSteerAngle = 35;
			carController.m_SteerHelper = 0.6f;
			carController.m_TractionControl = 1;
			carController.m_FullTorqueOverAllWheels = 1380;
			carController.m_MaxHandbrakeTorque = 1e+21f;
			carController.m_Downforce = 80;
			carController.m_Topspeed = 100;
			
			carController.NoOfGears = 6;
			// There are five gear speeds for six gears, since the array is one shorter than
			// NoOfGears.
			carController.gearSpeed = new float[carController.NoOfGears - 1];
			carController.gearSpeed[0] = 8;
			carController.gearSpeed[1] = 17;
			carController.gearSpeed[2] = 24;
			carController.gearSpeed[3] = 33;
			carController.gearSpeed[4] = 50;
			
			carController.m_RevRangeBoundary = 0.5f;
			carController.m_SlipLimit = 0.05f;
			carController.m_BrakeTorque = 20000;
			AICarController.wideRayLength = 8;
			AICarController.tightRayLength = 8;
			AICarController.sideRayLength = 3;
			AICarController.raycastLength = 6;
			AICarController.withray = 1.1f;
			AICarController.StopColDistMilt = 5f;
			AICarController.StopDistMilt = 6.5f;
			AICarController.AIreversDist = 5f;
			AICarController.nextWaypointPassRadius= 4;
			AICarController.limitSpeed =true ;
			AICarController.maximumSpeed =22 ;
			setup = Setup.UteEmpty;
			
			
		}
		else if (setupToString == Setup.AirportBus.ToString())
		{

			// Compared with the ute, the bus steers wider (49 against 35), gets about twice the
			// torque, and has longer sensor rays and larger stop distances. Its maximumSpeed is
			// lower, at 15.
			carController.m_MaximumSteerAngle = 49;
			carController.m_SteerHelper = 0.6f;
			carController.m_TractionControl = 1;
			carController.m_FullTorqueOverAllWheels = 2800;
			carController.m_MaxHandbrakeTorque = 1e+21f;
			carController.m_Downforce = 100;
			carController.m_Topspeed = 80;
			
			carController.NoOfGears = 6;
			carController.gearSpeed = new float[carController.NoOfGears - 1];
			carController.gearSpeed[0] = 8;
			carController.gearSpeed[1] = 17;
			carController.gearSpeed[2] = 24;
			carController.gearSpeed[3] = 33;
			carController.gearSpeed[4] = 50;
			
			carController.m_RevRangeBoundary = 1f;
			carController.m_SlipLimit = 0.3f;
			carController.m_BrakeTorque = 20000;
			AICarController.wideRayLength = 12;
			AICarController.tightRayLength = 12;
			AICarController.sideRayLength = 4;
			AICarController.raycastLength = 9;
			AICarController.withray = 1.3f;
			AICarController.StopColDistMilt = 8f;
			AICarController.StopDistMilt = 10f;
			AICarController.AIreversDist = 9f;
			AICarController.nextWaypointPassRadius= 6;
			AICarController.limitSpeed =true ;
			AICarController.maximumSpeed =15 ;
			setup = Setup.AirportBus;


		}


	}
	
	
	
}
