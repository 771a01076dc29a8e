/*
 * Spawns AI traffic cars around the main camera. Start fills the prefab list from the
 * AICarContainer arrays whose flags are set and finds the waypoint container on the same object.
 * Each LateUpdate rebuilds CloneLocation from the waypoin1 points that lie in a distance band
 * around the camera. It advances a timer and calls Spawn once the timer reaches timeAddClone.
 * Spawn instantiates a random prefab at a random candidate point and gives it a rotating group
 * number. Cars farther than distanceDestroy are destroyed and uncounted.
 */
using System.Collections.Generic;
using UnityEngine;

public class RandomCircleSpawn : MonoBehaviour {

	
	private RCCAIWaypointsContainer WaypointsContainer;
	private AICarContainer AICarContainer;

	public bool Testcars = false;
	public bool UteEmpty;
	public bool VanSeperate= false;
	public bool mail_milk_icecream_truck= false;
	public bool LargeTruck= false;
	public bool Bus= false;
	public bool Limo= false;
	public bool OldCar= false;

	public int timeAddClone =  10;
	public int maxclone = 15 ; 
	public int distanceDestroy =  100;
	public int	distanceAddClone =  80;
	public int	MinDistance = 40;
	
	public List<GameObject> prefab = new List<GameObject>();
	public List<GameObject>	Clone = new List<GameObject> ();
	public List<TrigerCheck> CloneLocation = new List<TrigerCheck> ();

	
	private int timer = 0;
	public bool spawning = false;
	private Transform location;
	public int clone ;
	public static int AiGroupNum =0;
	public static int GlobalAiWorkTimer = 0;
	private Transform Camera;

	private LayerMask layerMaskAI;
	int MaxGroups= 2; 


	void Awake(){
		// Awake needs an object tagged MainCamera, because every distance check and ray starts
		// from its position.
		Camera = GameObject.FindGameObjectWithTag ("MainCamera").transform;
		layerMaskAI = LayerMask.GetMask("AILayer");
		AiGroupNum = 0;
	}
	
	// Use this for initialization
	void Start () {
		// MaxGroups becomes 3, so the group counters below cycle 1, 2, 1, 2 and never return to 0.
		MaxGroups = MaxGroups +1;
		// Needs an object tagged AICarContainer with that component. Each flagged group adds all
		// of its prefabs once.
		AICarContainer = GameObject.FindGameObjectWithTag ("AICarContainer").GetComponent<AICarContainer> ();
		clone = 0 ;

		if (Testcars) {
			for (int i = 0; i < AICarContainer.TestcarsContainer.Length; i++) {prefab.Add (AICarContainer.TestcarsContainer [i]);
			
			}
		
		}
		if (UteEmpty) {
			for (int i = 0; i < AICarContainer.UteEmptyContainer.Length; i++) {prefab.Add (AICarContainer.UteEmptyContainer [i]);
			
			}
			
		}
		if (VanSeperate) {
			for (int i = 0; i < AICarContainer.VanSeperateContainer.Length; i++) {prefab.Add (AICarContainer.VanSeperateContainer [i]);
			
			}
			
		}
		if (mail_milk_icecream_truck) {
			for (int i = 0; i < AICarContainer.mail_milk_icecream_truckContainer.Length; i++) {prefab.Add (AICarContainer.mail_milk_icecream_truckContainer [i]);
			
			}
			
		}
		if (LargeTruck) {
			for (int i = 0; i < AICarContainer.LargeTruckContainer.Length; i++) {prefab.Add (AICarContainer.LargeTruckContainer [i]);
			
			}
			
		}
		if (Bus) {
			for (int i = 0; i < AICarContainer.BusContainer.Length; i++) {prefab.Add (AICarContainer.BusContainer [i]);
			
			}
			
		}
		if (Limo) {
			for (int i = 0; i < AICarContainer.LimoContainer.Length; i++) {prefab.Add (AICarContainer.LimoContainer [i]);
			
			}
			
		}
		if (OldCar) {
			for (int i = 0; i < AICarContainer.OldCarContainer.Length; i++) {prefab.Add (AICarContainer.OldCarContainer [i]);
			
			}
			
		}
		
		WaypointsContainer = GetComponent<RCCAIWaypointsContainer> ();
		
	}
	
void LateUpdate () {

		for(int i = 0; i < WaypointsContainer.waypoin1.Count; i++)
		{
			float Distance = Vector3.Distance (Camera.position, WaypointsContainer.waypoin1[i].transform.position);
			Debug.DrawLine (Camera.position, WaypointsContainer.waypoin1[i].transform.position,Color.red);
			// Only points strictly between MinDistance and distanceAddClone are candidates. With
			// the defaults 40 and 80, a point 60 away is added once, while one 90 away is removed.
			if(Distance <  distanceAddClone && Distance > MinDistance)
			{
				Debug.DrawLine (Camera.position, WaypointsContainer.waypoin1[i].transform.position,Color.blue);
				if(!CloneLocation.Contains(WaypointsContainer.waypoin1[i].GetComponent<TrigerCheck>())) 
				{
					CloneLocation.Add ( WaypointsContainer.waypoin1[i].GetComponent<TrigerCheck>()); 
				}
				
			}
			else
			{
				CloneLocation.Remove (WaypointsContainer.waypoin1[i].GetComponent<TrigerCheck>()) ;
			}
		}
		
		
		// The timer only advances while a spawn point and a prefab exist and the cap is not
		// reached; Spawn resets it to 0.
		if (!spawning && clone !=maxclone && CloneLocation.Count > 0 && prefab.Count > 0)
			
		{
			timer ++ ;
		}
		
		
		// With timeAddClone 10, an attempt comes on the tenth qualifying frame after the last one.
		if (timer == timeAddClone) 
		{
			Spawn ();
			
		}
		
		
		
		for (int i = 0; i < Clone.Count; i++)
		{
			float Distance = Vector3.Distance (Camera.position, Clone [i].transform.position) ;
			if(Distance > distanceDestroy) 
			{
				Destroy(Clone[i]);
				clone --;
				Clone.RemoveAt(i);
				Clone.Reverse();
			}
			
		}
		
		RandomSpawn.GlobalAiWorkTimer++;
		// Advances the static counter declared on RandomSpawn, which that class also advances.
		// With MaxGroups 3 it cycles 1, 2.
		if(RandomSpawn.GlobalAiWorkTimer == MaxGroups){RandomSpawn.GlobalAiWorkTimer = 1;}
		
		
	}
	
	
	void Spawn () 
	{
		spawning = true;
		timer = 0 ;
		int LocationRan = UnityEngine.Random.Range(0, CloneLocation.Count);
		// The distance from the camera to the point serves as the ray length.
		float Distance = Vector3.Distance (Camera.position, CloneLocation[LocationRan].transform.position);
		RaycastHit hitAI;
		// A car is placed only when two things hold: a collider on AILayer tagged Buildings lies
		// between the camera and the point within that length, and nothing has triggered the
		// point. Otherwise Spawn returns with the timer already reset.
		if (Physics.Raycast (Camera.position, CloneLocation[LocationRan].transform.position - Camera.position , out hitAI, Distance , layerMaskAI)
			&& !CloneLocation[LocationRan].TrigerActivate && hitAI.collider.tag == "Buildings")
		{
			location = CloneLocation[LocationRan].transform;
		}
		else 
		{
			location = null;
			spawning = false;
			return;
		}
		
		// The car appears 1.3 units above the point with its rotation, and the prefab is picked
		// uniformly from the list.
		Clone.Add(Instantiate (prefab [UnityEngine.Random.Range (0, prefab.Count)], new Vector3 (location.position.x, location.position.y + 1.3f, location.position.z) , location.rotation)as GameObject);
		spawning = false;
		clone ++;
		
		
		AiGroupNum++;
		if(AiGroupNum == MaxGroups){AiGroupNum = 1;}
		// The new car's AITraficCarController receives the group number, so every prefab must
		// carry that component.
		Clone[Clone.Count - 1].GetComponent<AITraficCarController>().AiGroupNum = AiGroupNum;
	}



}
