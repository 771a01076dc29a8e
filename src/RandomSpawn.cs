/*
 * Keeps a fixed pool of AI traffic cars around the player's car. Start builds a weighted prefab
 * list, collects the spawn waypoints and instantiates maxclone inactive cars far away. FixedUpdate
 * refreshes the candidate points every tenth step and advances a timer. It then switches on a
 * chosen point's collider, tests it two steps later and calls Spawn. Spawn moves an idle pooled
 * car to the point and gives it a route from the point's RandomWaypoints. Each step also checks
 * one pool slot and deactivates a car beyond distanceDestroy.
 */
using System.Collections.Generic;
using UnityEngine;

public class RandomSpawn : MonoBehaviour {



    private AIRandomTraficWaypointsContainer WaypointsContainer;
	 AICarContainer AICarContainer;

	public bool Testcars = false;
	public bool UteEmpty;
	public bool VanSeperate= false;
	public bool mail_milk_icecream_truck= false;
	public bool LargeTruck= false;
	public bool Bus= false;
	public bool Limo= false;
	public bool OldCar= false;

	public List<GameObject> prefab = new List<GameObject>();
	public List<Transform>  SpawnWaypointCount = new List<Transform>();

	[Range(0,120)][SerializeField]
	public int timeAddClone =  10;
	[Range(0,200)][SerializeField]
	public int maxclone = 25 ; 
	[Range(0,1200)][SerializeField]
	public int distanceDestroy =  100;
	public int distanceDestroyStart =  100;
	[Range(0,1000)][SerializeField]
	public int	distanceAddClone =  80;
	[Range(0,50)][SerializeField]
	public int	MinDistance = 40;

	
	private int timer = 0 ;
	public bool spawning = false;

	private Transform location;
	public int clone ;
	public static int AiGroupNum = 0;
	public static int GlobalAiWorkTimer = 0;
	public int distanceAddCloneStart ;

	private Transform PlayerCar;
	private float CameraClipfar;
	public bool distance = false;

	private LayerMask layerMaskAI;
	private int randomPick;
	private int iWay;
	private int iClone;
	private int AiGroupiClone;
	int MaxGroups= 2; 

	private int CloneTimeAdd;
	private int locationCount;
	private int numberClone;

	public GameObject[]	Clone ; 
	
	public Transform[] CloneLocation;
	public Transform[] CloneLocationNull;





	void Start () {

		CameraClipfar = GameObject.FindGameObjectWithTag ("Camera").GetComponent<Camera> ().farClipPlane;
		// Distance checks are measured from the player's truck, the object tagged "Car"; only the
		// far clip plane is read from the camera.
		PlayerCar = GameObject.FindGameObjectWithTag ("Car").transform;
		layerMaskAI = LayerMask.GetMask("Default");

		AiGroupNum = 0;
		distanceAddCloneStart = distanceAddClone;
		distanceDestroyStart = distanceDestroy;

		// MaxGroups becomes 3, so the group counters here cycle 1, 2.
		MaxGroups = MaxGroups +1;
		AICarContainer = (AICarContainer)FindObjectOfType (typeof(AICarContainer));
		clone = 0;

		iWay = 0;
		iClone =0 ;


		if (Testcars) {
			for (int i = 0; i < AICarContainer.TestcarsContainer.Length; i++) {prefab.Add (AICarContainer.TestcarsContainer [i]);
				
			}
			
		}
		if (UteEmpty) {
			// Each UteEmpty prefab is added three times. With one ute and one van enabled, a
			// random pick is the ute three times in four.
			for (int i = 0; i < AICarContainer.UteEmptyContainer.Length; i++) {prefab.Add (AICarContainer.UteEmptyContainer [i]);prefab.Add (AICarContainer.UteEmptyContainer [i]);prefab.Add (AICarContainer.UteEmptyContainer [i]);
				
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

        WaypointsContainer = GetComponent<AIRandomTraficWaypointsContainer> ();




        for (int i = 0; i < WaypointsContainer.waypoints.Count; i++)
		{
			// Only waypoints tagged SpawnWaypoint that carry a TrigerCheck become spawn points.
			// Index i of SpawnWaypointCount matches index i of both location arrays.
			if(WaypointsContainer.waypoints[i].GetComponent<TrigerCheck>() != null && WaypointsContainer.waypoints[i].tag =="SpawnWaypoint")
			{
				SpawnWaypointCount.Add(WaypointsContainer.waypoints[i]);
			}
		}

		
		 CloneLocation =new Transform[SpawnWaypointCount.Count] ;
		 CloneLocationNull =new Transform[SpawnWaypointCount.Count] ;
		
		
		
		// The pool is built here: maxclone cars parked inactive at -99999 on each axis, with group
		// numbers alternating 1, 2.
		Clone =new GameObject[maxclone] ; 
		for (int i = 0; i < maxclone; i++)
		{
			Clone[i] = ( Instantiate (prefab [UnityEngine.Random.Range (0, prefab.Count)],  new Vector3(-99999,-99999,-99999),Quaternion.identity)as GameObject);
			Clone[i].SetActive (false);
			
			
			AiGroupNum++;
			if(AiGroupNum == MaxGroups){AiGroupNum = 1;}
			
			Clone [i].GetComponent<AITraficCarController>().AiGroupNum = AiGroupNum;
		
		
		
		
		}
		

		
		
	}

	void FixedUpdate () {
         
        if (PlayerCar == null) { 
			
			// A lost reference object is looked up again; Start is re-run only if the pool was
			// never built, which rebuilds the prefab list and pool.
			PlayerCar = GameObject.FindGameObjectWithTag ("Car").transform;
		}
		
		
		if(Clone.Length < maxclone)
		{
			Start();
		}

		CloneTimeAdd ++;
		
		// Every tenth step, the points marked at the previous refresh are first packed to the
		// front of CloneLocation. Only then is CloneLocationNull re-marked from current distances,
		// so candidates lag one refresh behind. For example, [A, null, B] becomes [A, B, null]
		// with locationCount 2. At step 10 nothing is marked yet, so locationCount stays 0 until
		// step 20.
		if(CloneTimeAdd == 10)
		{
			locationCount = 0 ;
			for (int i = 0; i < CloneLocationNull.Length; i++)
			{
				CloneLocation[i] = null;
				if(CloneLocationNull[i] != null)
				{
					CloneLocation[locationCount] = CloneLocationNull[i];
					
					Debug.DrawLine(PlayerCar.position, CloneLocation[locationCount].transform.position);
					
					locationCount++;
				}
			}
			
			for(int i = 0; i < CloneLocationNull.Length; i++)
			{
				float Distance = Vector3.Distance (PlayerCar.position, SpawnWaypointCount[i].transform.position);
				if(Distance <  distanceAddClone && Distance > MinDistance )
				{
					
					CloneLocationNull[i] = SpawnWaypointCount[i] ; 
					
				}
				else 
				{
					
					CloneLocationNull[i] = null ; 
				}
			}
			
			// More than 40 candidates narrows spawning to half the far clip plane and despawning
			// to 60% of its base. Fewer than 15 widens spawning to 90% and restores the base.
			// Between 15 and 40, both stay as they are. With far clip 1000 and base 100, the
			// results are 500 and 60, or 900 and 100.
			if( locationCount > 40)  
			{
				distanceAddClone = (int)(CameraClipfar *0.5f); 
				distanceDestroy = (int)(distanceDestroyStart *0.6f);
			}
			else if( locationCount < 15) 
			{
				distanceAddClone = (int)(CameraClipfar *0.9f); 
				distanceDestroy = distanceDestroyStart;
				
			}
			
			
			CloneTimeAdd = 0 ;
		}
		
		
		
		// While idle, under the cap and with candidates available, the timer advances and a new
		// random candidate index is drawn on every step.
		if (!spawning && clone !=maxclone && locationCount !=0) 
		{
			timer ++ ;
			randomPick = UnityEngine.Random.Range(0, locationCount);
		}
		
		if (timer == timeAddClone)
		{
			if (location == CloneLocation[randomPick])
			{
				randomPick = UnityEngine.Random.Range(0, locationCount);
			}
			
			if (CloneLocation[randomPick] != null)
			{
				location = CloneLocation[randomPick].transform;
			}
			else
			{
				location = CloneLocation[0].transform;
				
			}
			
			// The chosen point's BoxCollider is switched on so that overlapping objects can set
			// TrigerActivate before the test.
			location.GetComponent<BoxCollider>().enabled = true;	
			location.GetComponent<TrigerCheck>().enabled = true;	
			location.GetComponent<TrigerCheck>().enabled = false;
			
		}
		
		//distanceCollider
		if (timer >= timeAddClone+2  && randomPick < locationCount) 
		{
			// With timeAddClone 10, the point is picked at timer 10 and tested at 12. The timer
			// keeps counting in between because spawning stays false.
			timer = 0 ;
			// Used as the ray length, measured as in RandomCircleSpawn, and for the far-clip band.
			float Distance = Vector3.Distance (PlayerCar.position, location.transform.position);
			// A point is used only if nothing overlapped it. It must also either have a collider
			// tagged Buildings hit on the Default-layer ray from the player's car toward it, or
			// lie between 80% and 90% of the far clip distance. Otherwise the probe is switched
			// off and the point is dropped.
			if (!location.GetComponent<TrigerCheck>().TrigerActivate) 
			{
				RaycastHit hitAI;
				if (Physics.Raycast (PlayerCar.position, location.transform.position - PlayerCar.position , out hitAI, Distance , layerMaskAI)
					&& hitAI.collider.tag == "Buildings")
				{
					
					Spawn ();
				}
				
				else if(Distance > CameraClipfar*0.8f && Distance < CameraClipfar*0.9)
				{
					
					Spawn ();
					
				}
				
				else 
				{
					location.GetComponent<BoxCollider>().enabled = false;	
					location.GetComponent<TrigerCheck>().TrigerActivate = false;
					location.GetComponent<TrigerCheck>().enabled = false;
					location = null ;
					
					
					spawning = false;
					
				}
				
			} else
			{
				location.GetComponent<BoxCollider>().enabled = false;	
				location.GetComponent<TrigerCheck>().TrigerActivate = false;
				location.GetComponent<TrigerCheck>().enabled = false;
				location = null;
				
				
				spawning = false;
			}
		}
		
		// One pool slot is checked per step, round robin through iClone. With 25 slots, each car
		// is looked at every 25 fixed steps.
		if (Clone.Length > 0 && Clone[iClone] != null) {
			
			if(Clone[iClone].activeSelf)
			{
				
				
				float Distance = Vector3.Distance (PlayerCar.position, Clone[iClone].transform.position) ;
				
				if(Distance > distanceDestroy ) 
				{
					Clone[iClone].SetActive (false) ;
					// Cars flagged Alarm or FinishParkingAI are destroyed rather than kept. Their
					// group number is remembered for the refill below.
					if( Clone[iClone].GetComponent<AITraficCarController>().Alarm || Clone[iClone].GetComponent<AITraficCarController>().FinishParkingAI)
					{ 
						AiGroupiClone = Clone[iClone].GetComponent<AITraficCarController>().AiGroupNum;
						Destroy(Clone[iClone]);
					}
					
					clone --; 
				}
				
				
			}
			
		}
		else if (Clone.Length > 0)
		{
			// A destroyed slot compares equal to null, so on its next visit a fresh inactive car
			// is made there with the remembered group number.
			Clone[iClone] = ( Instantiate (prefab [UnityEngine.Random.Range (0, prefab.Count)],new Vector3(-99999 ,-99999,-99999),Quaternion.identity)as GameObject);
			Clone[iClone].SetActive (false);
			Clone[iClone].GetComponent<AITraficCarController>().AiGroupNum = AiGroupiClone;
		}
		
		iClone++;
		
		if(iClone > (Clone.Length-1))
		{
			iClone = 0;
		}
		
		
		
		GlobalAiWorkTimer++;
		// This static counter cycles 1, 2, and RandomCircleSpawn advances the same counter.
		if(GlobalAiWorkTimer == MaxGroups){GlobalAiWorkTimer = 1;}
		
	}
	
	void Spawn () 
	{
		
		spawning = true;

		if (location != null) {

			location.GetComponent<RandomWaypoints>().randomWay();	

			// Takes the last inactive slot; if none is inactive, no car is placed.
			numberClone = -1;
			for (int i = 0; i < Clone.Length; i++)

			{

				if(Clone[i] != null && !Clone[i].activeSelf)
				
				{

					numberClone = i;
					
				}
				
			}

			if (numberClone != -1)
			{
				Clone[numberClone].transform.position = new Vector3(location.position.x,location.position.y+1.4f,location.position.z) ;
				Clone[numberClone].transform.rotation = location.rotation ;
				Clone[numberClone].SetActive (true);
				
				// The car is activated first, then its AITraficCarController Start runs again
				// directly. After that, its navigation receives the route the point just chose.
				Clone[numberClone].GetComponent<AITraficCarController>().Start();
				
				Clone[numberClone].GetComponent<AIRandomNavigation>().waypointsCont = location.GetComponent<RandomWaypoints>().randomWayTransform;

				clone++;
			}
			
			                

		}
		// In every outcome, the point's probe is switched off and the spawner returns to idle, so
		// the timer can advance again.
		location.GetComponent<BoxCollider>().enabled = false;		
		location.GetComponent<TrigerCheck>().TrigerActivate = false;
		location.GetComponent<TrigerCheck>().enabled = false;
		location = null;
		spawning = false;

	}
}
