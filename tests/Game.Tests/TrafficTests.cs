/*
 * Tests the traffic AI: a car's presets, steering, braking, reversing, parking, gear changes and
 * crash damage. It also covers the two spawners that fill a pool of cars and place them at free
 * points, circle navigation, trigger points and traffic lights. AICar builds a car shaped like its
 * prefab, kept inactive so every field is set before its components wake, and Drive gives it a
 * target and activates it. Waypoint, Block and ThreeSpawnPoints lay out the scene around a player
 * collider tagged "Car" at z -20, which the constructor builds anew for each test. Frames then
 * runs the AI for a set number of frames before the asserts.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class TrafficTests : GameTest
{
	/// <summary>
	/// Writes a field by name through reflection, public or not, for fields the tests cannot set
	/// directly.
	/// </summary>
	static void Set(object target, string field, object value)
	{
		target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(target, value);
	}

	GameObject player;

	public TrafficTests()
	{
		// The player stands 20 units behind the origin, and the spawn tests place their points and
		// buildings relative to it.
		player = Obj("Player", null, typeof(BoxCollider));
		player.tag = "Car";
		player.transform.position = new Vector3(0, 0, -20);
	}

	/// <summary>A traffic car as its prefab holds it: wheels, body, triggers, controller, AI and navigators.</summary>
	static GameObject AICar(string setup = "UteEmpty", bool prefab = false)
	{
		// An active car would wake its components before the wheels and triggers below are
		// assigned, so a plain car stays inactive until Drive. A prefab is instead registered with
		// Engine.Prefab for the spawners to clone.
		GameObject car = new GameObject("AICar");
		if (prefab) Engine.Prefab(car);
		else car.SetActive(false);
		car.AddComponent<Rigidbody>();
		CarControllerPretty controller = car.AddComponent<CarControllerPretty>();
		car.AddComponent<AITraficCarController>();
		car.AddComponent<AIRandomNavigation>();
		car.AddComponent<AICircleNavigation>();
		WheelCollider[] wheels = new WheelCollider[4];
		GameObject[] meshes = new GameObject[4];
		for (int i = 0; i < 4; i++)
		{
			wheels[i] = Obj("Wheel " + i, car.transform, typeof(WheelCollider)).GetComponent<WheelCollider>();
			// Even indices sit on the left (x -1) and the first two sit at the front (z 1.5). So
			// wheel 0 is front left and wheel 2 is rear left, the indices the asserts read.
			wheels[i].transform.localPosition = new Vector3(i % 2 == 0 ? -1 : 1, 0, i < 2 ? 1.5f : -1.5f);
			meshes[i] = Obj("WheelMesh " + i, car.transform);
		}
		GameObject body = Obj("Body", car.transform, typeof(BoxCollider), typeof(MeshFilter));
		body.tag = "Car_bot";
		body.GetComponent<BoxCollider>().size = new Vector3(2, 1.5f, 4);
		// Vertex 0 lies at the front of the body at (0, 0.5, 2), where the crash test puts its
		// contact point.
		body.GetComponent<MeshFilter>().sharedMesh = new Mesh { vertices = new[] { new Vector3(0, 0.5f, 2), new Vector3(1, 0.5f, 0), new Vector3(0, 1, -2) } };
		Set(controller, "m_WheelColliders", wheels);
		controller.m_WheelMeshes = meshes;
		controller.m_ExtraRearWheelsCollider = new WheelCollider[0];
		controller.m_COM = Obj("COM", car.transform).transform;
		// Six flat curves give the same torque factor at every point from 0 to 100.
		controller.engineTorqueCurve = Enumerable.Range(0, 6).Select(i => new AnimationCurve(new Keyframe(0, 1), new Keyframe(100, 1))).ToArray();
		controller.deformableMeshFilters = new[] { body.GetComponent<MeshFilter>() };
		// The preset is passed as a name and parsed into the enum, so a name not in Setup throws
		// here.
		controller.setup = (CarControllerPretty.Setup)System.Enum.Parse(typeof(CarControllerPretty.Setup), setup);
		AITraficCarController ai = car.GetComponent<AITraficCarController>();
		ai.FrontTriger = Obj("Front", car.transform, typeof(TrigerCheck)).GetComponent<TrigerCheck>();
		ai.RearTriger = Obj("Rear", car.transform, typeof(TrigerCheck)).GetComponent<TrigerCheck>();
		return car;
	}

	static Transform Waypoint(string name, Vector3 at, params Transform[] next)
	{
		Transform w = Obj(name).transform;
		w.position = at;
		// A waypoint with no next points leads back to itself, so a car reaching it keeps the same
		// target.
		w.gameObject.AddComponent<RandomWaypoints>().way = next.Length > 0 ? next : new[] { w };
		return w;
	}

	static GameObject Block(string tag, Vector3 at)
	{
		GameObject b = Obj(tag, null, typeof(BoxCollider));
		b.tag = tag;
		b.transform.position = at;
		// 3 wide, 2 high and 1 deep: enough to lie across a car's path.
		b.GetComponent<BoxCollider>().size = new Vector3(3, 2, 1);
		return b;
	}

	/// <summary>A spawner of pooled cars over three spawn points behind a building.</summary>
	static RandomSpawn ThreeSpawnPoints(int maxclone)
	{
		// Three spawn points sit at x -5, 0 and 5 and z 40, each leading to a road point at z 200.
		// A 40-wide building at z 10 stands between them and the player at z -20. maxclone caps
		// the pool.
		Obj("Camera", null, typeof(Camera)).tag = "Camera";
		Obj("Cars", null, typeof(AICarContainer)).GetComponent<AICarContainer>().UteEmptyContainer = new[] { AICar(prefab: true) };
		Transform road = Waypoint("Road", new Vector3(0, 0, 200));
		Transform[] points = Enumerable.Range(0, 3).Select(i => Waypoint("Spawn " + i, new Vector3(i * 5 - 5, 0, 40), road)).ToArray();
		foreach (Transform p in points) { p.tag = "SpawnWaypoint"; p.gameObject.AddComponent<BoxCollider>().enabled = false; p.gameObject.AddComponent<TrigerCheck>().enabled = false; }
		Block("Buildings", new Vector3(0, 0, 10)).GetComponent<BoxCollider>().size = new Vector3(40, 10, 1);
		GameObject spawner = Obj("Spawner", null, typeof(AIRandomTraficWaypointsContainer));
		spawner.GetComponent<AIRandomTraficWaypointsContainer>().waypoints = points.ToList();
		RandomSpawn spawn = spawner.AddComponent<RandomSpawn>();
		spawn.UteEmpty = true;
		spawn.maxclone = maxclone;
		return spawn;
	}

	static AITraficCarController Drive(GameObject car, Transform target)
	{
		// The target is set before activation so the navigator starts with it. A null target is
		// used where only the car's own setup matters.
		car.GetComponent<AIRandomNavigation>().waypointsCont = target;
		car.SetActive(true);
		return car.GetComponent<AITraficCarController>();
	}

	[Fact]
	public void APresetSetsTheCarsAndItsSensorsValues()
	{
		// AirportBus sets torque, gear speeds and top speed, and the car adds three AudioSources
		// of its own.
		GameObject car = AICar("AirportBus");
		Drive(car, null);
		Frames(1);
		CarControllerPretty c = car.GetComponent<CarControllerPretty>();
		Assert.Equal(4800f, c.m_FullTorqueOverAllWheels);
		Assert.Equal(new[] { 8f, 17f, 24f, 33f, 50f }, c.gearSpeed);
		Assert.Equal(17f, car.GetComponent<AITraficCarController>().maximumSpeed);
		Assert.Equal(3, car.GetComponentsInChildren<AudioSource>().Length);

		// A SetupCarContoller added later overrides these with the UteEmpty values, including the
		// sensor's StopDistMilt.
		SetupCarContoller older = car.AddComponent<SetupCarContoller>();
		older.setup = SetupCarContoller.Setup.UteEmpty;
		Frames(1);
		Assert.Equal(1380f, c.m_FullTorqueOverAllWheels);
		Assert.Equal(6.5f, car.GetComponent<AITraficCarController>().StopDistMilt);
	}

	[Fact]
	public void ACarSteersTowardItsNextWaypointAndPassesIt()
	{
		Transform b = Waypoint("B", new Vector3(0, 0, 100));
		// A lies 8 to the right of the car's line and 20 ahead, so the car steers right with power
		// on and no brake.
		Transform a = Waypoint("A", new Vector3(8, 0, 20), b);
		GameObject car = AICar();
		AITraficCarController ai = Drive(car, a);
		Frames(3);
		Assert.True(ai.navigatorInput > 0);
		WheelCollider front = car.GetComponentsInChildren<WheelCollider>()[0];
		Assert.True(front.steerAngle > 0);
		Assert.True(front.motorTorque > 0);
		Assert.Equal(0, front.brakeTorque);

		// At (7, 0, 19) the car is within reach of A, which hands the car over to B.
		car.transform.position = new Vector3(7, 0, 19);
		Frames(1);
		Assert.Same(b, car.GetComponent<AIRandomNavigation>().waypointsCont);
	}

	[Theory]
	[InlineData("Car_bot")]
	[InlineData("StopCollider")]
	public void SomethingAheadInItsRayMakesItBrake(string tag)
	{
		// The block's near face is at z 5, 3 beyond the front of the 4-long body at z 2. Either
		// tag makes the car brake, with 20000 on rear-left wheel 2.
		Block(tag, new Vector3(0, 0.5f, 5.5f));
		GameObject car = AICar();
		AITraficCarController ai = Drive(car, Waypoint("A", new Vector3(0, 0, 50)));
		Frames(3);
		Assert.True(ai.MoveBrake);
		Assert.False(ai.MoveForvard);
		Assert.Equal(20000f, car.GetComponentsInChildren<WheelCollider>()[2].brakeTorque);
	}

	[Fact]
	public void ALongStallCloseBehindACarMakesItReverseThenDriveOn()
	{
		// A car-tagged block with its near face only 0.5 beyond the body keeps the car stalled. It
		// reverses only after about 100 frames, between frames 99 and 102.
		GameObject blocker = Block("Car_bot", new Vector3(0, 0.5f, 3f));
		GameObject car = AICar();
		AITraficCarController ai = Drive(car, Waypoint("A", new Vector3(0, 0, 50)));
		Frames(99);
		Assert.False(ai.MoveRear);
		Frames(3);
		Assert.True(ai.MoveRear);
		Assert.True(car.GetComponentsInChildren<WheelCollider>()[0].motorTorque < 0);

		// With the way clear, the car drives forward again within 120 frames.
		Object.DestroyImmediate(blocker);
		Frames(120);
		Assert.True(ai.MoveForvard);
		Assert.False(ai.MoveRear);
	}

	[Fact]
	public void AParkingPlaceStartsParking()
	{
		GameObject place = Obj("Place", null, typeof(RandomFinishWaypoint));
		place.transform.position = new Vector3(0, 0, 10);
		RandomFinishWaypoint parking = place.GetComponent<RandomFinishWaypoint>();
		// The place is its own only parking place, 10 ahead of the car.
		parking.parkingPlace = true;
		parking.thisTransform = place.transform;
		parking.ParkingPlace = new[] { place.transform };
		GameObject car = AICar();
		AITraficCarController ai = Drive(car, place.transform);
		Frames(1);
		Assert.False(ai.FinishParkingAI);
		// One unit short of the place counts as arrived: parking ends, and the AI, the controller
		// and the first sound are switched off.
		car.transform.position = new Vector3(0, 0, 9);
		Frames(1);
		Assert.True(ai.FinishParkingAI);
		Assert.False(ai.enabled);
		Assert.False(car.GetComponent<CarControllerPretty>().enabled);
		Assert.False(car.GetComponentsInChildren<AudioSource>()[0].enabled);
	}

	[Fact]
	public void AParkingRouteSendsCarsToAFreePlace()
	{
		RandomFinishWaypoint[] places = Enumerable.Range(0, 2).Select(i => Obj("Place " + i, null, typeof(RandomFinishWaypoint)).GetComponent<RandomFinishWaypoint>()).ToArray();
		RandomFinishWaypoint way = Obj("Way", null, typeof(RandomFinishWaypoint)).GetComponent<RandomFinishWaypoint>();
		way.parkingWay = true;
		way.ParkingPlace = places.Select(p => p.transform).ToArray();
		way.ParkingWay = new[] { Obj("To 0").transform, Obj("To 1").transform };
		// Place 0 is left occupied by the player, while place 1 is entered and then left, so it is
		// the free one. The route therefore picks ParkingWay[1], the way at the same index.
		places[0].SendMessage("OnTriggerEnter", player.GetComponent<Collider>());
		places[1].SendMessage("OnTriggerEnter", player.GetComponent<Collider>());
		places[1].SendMessage("OnTriggerExit", player.GetComponent<Collider>());
		way.randomWay();
		Assert.Same(way.ParkingWay[1], way.randomWayTransform);
	}

	[Fact]
	public void ACarEnteringTheEnablerIsSwitchedOff()
	{
		GameObject car = AICar();
		Drive(car, null);
		GameObject enabler = Obj("Enabler", null, typeof(BoxCollider), typeof(AI_EnablerCar));
		// Only the car's body collider, tagged "Car_bot", switches the car off; the player's
		// collider does not. The whole car object goes inactive, not just the body.
		enabler.SendMessage("OnTriggerEnter", player.GetComponent<Collider>());
		Assert.True(car.activeSelf);
		enabler.SendMessage("OnTriggerEnter", car.GetComponent<CarControllerPretty>().deformableMeshFilters[0].GetComponent<Collider>());
		Assert.False(car.activeSelf);
	}

	[Fact]
	public void TheGearboxShiftsUpByCoroutineAndACrashDentsTheBody()
	{
		GameObject car = AICar();
		Drive(car, Waypoint("A", new Vector3(0, 0, 200)));
		Frames(1);
		CarControllerPretty c = car.GetComponent<CarControllerPretty>();
		// A speed of 5 with the wheels at rpm 100 starts a gear change on the next frame, and the
		// change is over within 26 more frames.
		car.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 5);
		foreach (WheelCollider w in car.GetComponentsInChildren<WheelCollider>()) w.rpm = 100;
		Frames(1);
		Assert.True(c.changingGear);
		Frames(26);
		Assert.False(c.changingGear);

		Vector3 before = c.deformableMeshFilters[0].mesh.vertices[0];
		// A hit at the body's front vertex with a closing speed of 10 moves that vertex by between
		// 0.1 and 0.5, and turns the alarm on.
		Collision hit = new Collision(Block("Wall", new Vector3(0, 0.5f, 2.5f)))
		{
			relativeVelocity = new Vector3(0, 0, -10),
			contacts = new[] { new ContactPoint { point = car.transform.TransformPoint(new Vector3(0, 0.5f, 2)), normal = new Vector3(0, 0, -1) } }
		};
		car.SendMessage("OnCollisionEnter", hit);
		Vector3 after = c.deformableMeshFilters[0].mesh.vertices[0];
		Assert.InRange(Vector3.Distance(before, after), 0.1f, 0.5f);
		Assert.True(car.GetComponent<AITraficCarController>().Alarm);
	}

	[Fact]
	public void AFastCarStaysInItsTopGearAndBrakesForATurnAtTheEffectsVolume()
	{
		PlayerPrefs.SetFloat("SoundEffectsVolume", 0.5f);
		GameObject car = AICar();
		Drive(car, Waypoint("A", new Vector3(0, 0, 500)));
		Frames(1);
		// At 26 with the wheels at rpm 100, the gearbox climbs to currentGear 4 and holds it over
		// 200 frames.
		car.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 26);
		foreach (WheelCollider w in car.GetComponentsInChildren<WheelCollider>()) w.rpm = 100;
		Frames(200);
		Assert.Equal(4, typeof(CarControllerPretty).GetField("currentGear", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(car.GetComponent<CarControllerPretty>()));

		// A new target far to the side makes the car brake for the turn. The brake sound's volume
		// follows the 0.5 effects volume saved at the start.
		car.GetComponent<AIRandomNavigation>().waypointsCont = Waypoint("Turn", new Vector3(100, 0, 0));
		Frames(5);
		AudioSource brake = car.GetComponentsInChildren<AudioSource>().Single(a => a.name == "Brake Sound AudioSource");
		Assert.InRange(brake.volume, 0.01f, 0.176f);
	}

	[Fact]
	public void UserControlDrivesTheCarInAIModeAndFromTheKeys()
	{
		GameObject car = AICar();
		CarUserControl user = car.AddComponent<CarUserControl>();
		// In AI mode the user control drives from steerInput, and an input of 1 gives the 35
		// degree limit with motor torque.
		user.steerInput = 1;
		Drive(car, null);
		Frames(1);
		// The traffic AI is switched off, so only the user control acts on the wheels.
		car.GetComponent<AITraficCarController>().enabled = false;
		Frames(2);
		WheelCollider front = car.GetComponentsInChildren<WheelCollider>()[0];
		Assert.Equal(35, front.steerAngle);
		Assert.True(front.motorTorque > 0);

		// Outside AI mode the axes are read: horizontal -1 steers to -35, and vertical -1 brakes
		// with 20000.
		user.AIController = false;
		Engine.Axes["Horizontal"] = -1;
		Engine.Axes["Vertical"] = -1;
		Frames(2);
		Assert.Equal(-35, front.steerAngle);
		Assert.Equal(20000, front.brakeTorque);
	}

	[Fact]
	public void ThePoolFillsAndACarAppearsAtAFreeSpawnPointBehindABuilding()
	{
		// Two points at z 40 are hidden from the player by the building, and the third, at z 500,
		// is far off. With maxclone 3, the first frame builds three clones parked at -99999 and
		// counts all three points.
		Obj("Camera", null, typeof(Camera)).tag = "Camera";
		GameObject prefab = AICar(prefab: true);
		Obj("Cars", null, typeof(AICarContainer)).GetComponent<AICarContainer>().UteEmptyContainer = new[] { prefab };
		Transform road = Waypoint("Road", new Vector3(0, 0, 200));
		Transform[] points = { Waypoint("Spawn 1", new Vector3(-5, 0, 40), road), Waypoint("Spawn 2", new Vector3(5, 0, 40), road), Waypoint("Far", new Vector3(0, 0, 500), road) };
		foreach (Transform p in points) { p.tag = "SpawnWaypoint"; p.gameObject.AddComponent<BoxCollider>().enabled = false; p.gameObject.AddComponent<TrigerCheck>().enabled = false; }
		Block("Buildings", new Vector3(0, 0, 10)).GetComponent<BoxCollider>().size = new Vector3(40, 10, 1);
		GameObject spawner = Obj("Spawner", null, typeof(AIRandomTraficWaypointsContainer));
		spawner.GetComponent<AIRandomTraficWaypointsContainer>().waypoints = points.ToList();
		RandomSpawn spawn = spawner.AddComponent<RandomSpawn>();
		spawn.UteEmpty = true;
		spawn.maxclone = 3;
		Frames(1);
		Assert.Equal(3, spawn.Clone.Length);
		Assert.Equal(3, spawn.SpawnWaypointCount.Count);
		Assert.Equal(new Vector3(-99999, -99999, -99999), spawn.Clone[0].transform.position);
		Assert.Equal(3, spawner.GetComponent<AIRandomTraficWaypointsContainer>().waypoin1.Count);

		// Within 40 frames exactly one car appears at a near point, 1.4 above the ground, heading
		// for the road. Every clone gets AI group 1 or 2.
		Frames(40);
		GameObject spawned = Assert.Single(spawn.Clone, c => c.activeSelf);
		Assert.Equal(1.4f, spawned.transform.position.y, 3);
		Assert.Equal(40, spawned.transform.position.z, 3);
		Assert.Same(road, spawned.GetComponent<AIRandomNavigation>().waypointsCont);
		Assert.All(spawn.Clone, c => Assert.InRange(c.GetComponent<AITraficCarController>().AiGroupNum, 1, 2));
	}

	[Theory]
	[InlineData(0)]
	[InlineData(120)]
	public void ASingleSpawnPointInRangeGetsACar(float z)
	{
		// The player stays 60 behind the point, so the same layout is tried near the origin and
		// 120 further on.
		player.transform.position = new Vector3(0, 0, z - 20);
		Obj("Camera", null, typeof(Camera)).tag = "Camera";
		Obj("Cars", null, typeof(AICarContainer)).GetComponent<AICarContainer>().UteEmptyContainer = new[] { AICar(prefab: true) };
		Transform point = Waypoint("Spawn", new Vector3(0, 0, z + 40), Waypoint("Road", new Vector3(0, 0, 200)));
		point.tag = "SpawnWaypoint";
		point.gameObject.AddComponent<BoxCollider>().enabled = false;
		point.gameObject.AddComponent<TrigerCheck>().enabled = false;
		Block("Buildings", new Vector3(0, 0, z + 30)).GetComponent<BoxCollider>().size = new Vector3(40, 10, 1);
		GameObject spawner = Obj("Spawner", null, typeof(AIRandomTraficWaypointsContainer));
		spawner.GetComponent<AIRandomTraficWaypointsContainer>().waypoints = new[] { point }.ToList();
		RandomSpawn spawn = spawner.AddComponent<RandomSpawn>();
		spawn.UteEmpty = true;
		spawn.maxclone = 4;
		// Within 300 frames some active car stands at the point.
		Frames(300);
		Assert.Contains(spawn.Clone, c => c.activeSelf && c.transform.position.z == z + 40);
	}

	[Fact]
	public void ThePoolStartsSwitchedOffAndNeverPassesItsCap()
	{
		// With a cap of two, the pool starts with every car inactive, and no more than two cars
		// are ever out.
		RandomSpawn spawn = ThreeSpawnPoints(2);
		Frames(1);
		Assert.All(spawn.Clone, c => Assert.False(c.activeSelf));
		Frames(300);
		Assert.Equal(2, spawn.clone);
		Assert.Equal(2, spawn.Clone.Count(c => c.activeSelf));
	}

	[Theory]
	[InlineData(0)]
	[InlineData(1)]
	public void ASmallPoolIsBuiltOnceAndKeptWhenThePlayersTruckIsReplaced(int maxclone)
	{
		// No spawn points are set, yet the pool still holds maxclone cars (even 0) and three
		// prefabs.
		Obj("Camera", null, typeof(Camera)).tag = "Camera";
		Obj("Cars", null, typeof(AICarContainer)).GetComponent<AICarContainer>().UteEmptyContainer = new[] { AICar(prefab: true) };
		GameObject spawner = Obj("Spawner", null, typeof(AIRandomTraficWaypointsContainer));
		RandomSpawn spawn = spawner.AddComponent<RandomSpawn>();
		spawn.UteEmpty = true;
		spawn.maxclone = maxclone;
		Frames(5);
		GameObject[] pool = spawn.Clone;
		Assert.Equal(maxclone, pool.Length);
		Assert.Equal(3, spawn.prefab.Count);

		// Replacing the player's "Car" object must not rebuild the pool: the same array is kept.
		Object.DestroyImmediate(player);
		Obj("New truck").tag = "Car";
		Frames(5);
		Assert.Same(pool, spawn.Clone);
		Assert.Equal(3, spawn.prefab.Count);
	}

	[Fact]
	public void ASpawnWhileEveryPooledCarIsOutMovesNoCar()
	{
		RandomSpawn spawn = ThreeSpawnPoints(6);
		// A spawn every 2 lets all six cars come out quickly. The loop stops once six are out, or
		// after 300 frames.
		spawn.timeAddClone = 2;
		for (int i = 0; i < 300 && spawn.clone < 6; i++) Frames(1);
		Assert.Equal(6, spawn.clone);
		GameObject crashed = spawn.Clone[2];
		// A car far off with its alarm on is taken back, which drops the count to 5. The loop
		// waits at most six frames for that.
		crashed.GetComponent<AITraficCarController>().Alarm = true;
		crashed.transform.position = new Vector3(0, 0, 1000);
		for (int i = 0; i < 6 && spawn.clone == 6; i++) Frames(1);
		GameObject[] driving = spawn.Clone.Where(c => c != crashed).ToArray();
		Vector3[] at = driving.Select(c => c.transform.position).ToArray();

		// Meanwhile none of the five driving cars is moved to a spawn point.
		Frames(4);
		Assert.Equal(5, spawn.clone);
		Assert.Equal(at, driving.Select(c => c.transform.position).ToArray());
	}

	[Theory]
	[InlineData(0)]
	[InlineData(100)]
	public void TheOlderSpawnerAddsACarAtAPointInItsRing(float z)
	{
		// The older spawner uses the camera tagged "MainCamera", the container tagged
		// "AICarContainer" and a building on layer 8. The point stands 60 ahead with the building
		// 10 before it, and the test runs near the origin and again 100 further on.
		GameObject camera = Obj("MainCamera");
		camera.tag = "MainCamera";
		camera.transform.position = new Vector3(0, 0, z);
		Engine.Layers = Engine.Layers.Concat(new[] { "", "", "AILayer" }).ToArray();
		GameObject prefab = AICar(prefab: true);
		GameObject cars = Obj("Cars", null, typeof(AICarContainer));
		cars.tag = "AICarContainer";
		cars.GetComponent<AICarContainer>().UteEmptyContainer = new[] { prefab };
		Transform point = Waypoint("Point", new Vector3(0, 0, z + 60));
		point.gameObject.AddComponent<TrigerCheck>();
		GameObject building = Block("Buildings", new Vector3(0, 0, z + 50));
		building.layer = 8;
		Transform p2 = Waypoint("P2", new Vector3(10, 0, z + 60));
		RandomCircleSpawn spawn = null;
		Scene(() =>
		{
			GameObject loop = Obj("Loop", null, typeof(RCCAIWaypointsContainer), typeof(RandomCircleSpawn));
			loop.GetComponent<RCCAIWaypointsContainer>().waypoints = new[] { point, p2 }.ToList();
			spawn = loop.GetComponent<RandomCircleSpawn>();
			spawn.UteEmpty = true;
		});
		Frames(12);
		GameObject car = Assert.Single(spawn.Clone);
		// The car is put at the point, 1.3 above it, and counted as one clone.
		Assert.Equal(new Vector3(0, 1.3f, z + 60), car.transform.position);
		Assert.Equal(1, spawn.clone);
	}

	[Fact]
	public void ACircleCarFollowsItsLoopFromTheNearestPoint()
	{
		// Four points 20 apart along z. The loop's list is rebuilt to start at the point after the
		// one nearest the car.
		Transform[] points = Enumerable.Range(0, 4).Select(i => Obj("P" + i).transform).ToArray();
		for (int i = 0; i < 4; i++) points[i].position = new Vector3(0, 0, i * 20);
		Scene(() => Obj("Loop", null, typeof(RCCAIWaypointsContainer)).GetComponent<RCCAIWaypointsContainer>().waypoints = points.ToList());
		GameObject car = AICar();
		car.GetComponent<AIRandomNavigation>().enabled = false;
		car.transform.position = new Vector3(0, 0, 1);
		car.SetActive(true);
		Frames(1);
		AICircleNavigation nav = car.GetComponent<AICircleNavigation>();
		// The point nearest z 1 is P0, so the list runs P1, P2, P3, P0.
		Assert.Same(points[1], nav.waypointsContainerNew[0]);
		Assert.Same(points[0], nav.waypointsContainerNew[3]);
		// At z 19 the car reaches P1, the first point in its list, so the index and the passed
		// count both become 1.
		car.transform.position = new Vector3(0, 0, 19);
		Frames(1);
		Assert.Equal(1, nav.currentWaypoint);
		Assert.Equal(1, nav.totalWaypointPassed);

		GameObject last = AICar();
		last.GetComponent<AIRandomNavigation>().enabled = false;
		// The point nearest z 61 is P3, so the list starts at P0, giving the original order.
		last.transform.position = new Vector3(0, 0, 61);
		last.SetActive(true);
		Frames(1);
		Assert.Equal(points, last.GetComponent<AICircleNavigation>().waypointsContainerNew);
	}

	[Fact]
	public void CircleCarsDriveAfterALevelWithTheOtherSpawner()
	{
		// GlobalAiWorkTimer is a static on RandomSpawn, so its value carries across levels. Here
		// it is preset to 2, and circle cars must still drive.
		RandomSpawn.GlobalAiWorkTimer = 2;
		Obj("MainCamera").tag = "MainCamera";
		Engine.Layers = Engine.Layers.Concat(new[] { "", "", "AILayer" }).ToArray();
		GameObject prefab = AICar(prefab: true);
		// The random navigator is off on the prefab, so only circle navigation steers.
		prefab.GetComponent<AIRandomNavigation>().enabled = false;
		GameObject cars = Obj("Cars", null, typeof(AICarContainer));
		cars.tag = "AICarContainer";
		cars.GetComponent<AICarContainer>().UteEmptyContainer = new[] { prefab };
		Transform point = Waypoint("Point", new Vector3(0, 0, 60));
		point.gameObject.AddComponent<TrigerCheck>();
		Block("Buildings", new Vector3(0, 0, 30)).layer = 8;
		Transform p2 = Waypoint("P2", new Vector3(10, 0, 80));
		Scene(() => Obj("Loop", null, typeof(RCCAIWaypointsContainer), typeof(RandomCircleSpawn)).GetComponent<RCCAIWaypointsContainer>().waypoints = new[] { point, p2 }.ToList());
		Object.FindObjectOfType<RandomCircleSpawn>().UteEmpty = true;
		Frames(16);
		// P2 lies to the right of the first point, so the car steers right with power on.
		GameObject car = Assert.Single(Object.FindObjectOfType<RandomCircleSpawn>().Clone);
		WheelCollider front = car.GetComponentsInChildren<WheelCollider>()[0];
		Assert.True(front.steerAngle > 0);
		Assert.True(front.motorTorque > 0);
	}

	[Fact]
	public void WaypointContainersCollectTheirTriggerPoints()
	{
		Transform plain = Obj("Plain").transform, check = Obj("Check", null, typeof(TrigerCheck)).transform, off = Obj("Off", null, typeof(TrigerCheck)).transform;
		off.GetComponent<TrigerCheck>().enabled = false;
		GameObject route = Obj("Route");
		route.SetActive(false);
		route.AddComponent<AITraficWaypointsContainer>().waypoints = new[] { plain, check, off }.ToList();
		route.SetActive(true);
		Frames(1);
		// waypointcount is static and counts every listed point, while waypoin1 keeps only the
		// points whose TrigerCheck is enabled.
		Assert.Equal(3, AITraficWaypointsContainer.waypointcount);
		Assert.Equal(new[] { check.GetComponent<TrigerCheck>() }, route.GetComponent<AITraficWaypointsContainer>().waypoin1);
	}

	[Fact]
	public void APointIsTakenWhileSomethingIsInItsTrigger()
	{
		TrigerCheck point = Obj("Point", null, typeof(TrigerCheck)).GetComponent<TrigerCheck>();
		GameObject marker = Obj("Marker", null, typeof(BoxCollider));
		// A collider tagged "NoTriggerCheck" staying in the trigger frees the point, even with the
		// player inside. An exit also frees it.
		marker.tag = "NoTriggerCheck";
		point.SendMessage("OnTriggerEnter", player.GetComponent<Collider>());
		Assert.True(point.TrigerActivate);
		point.SendMessage("OnTriggerStay", marker.GetComponent<Collider>());
		Assert.False(point.TrigerActivate);
		point.SendMessage("OnTriggerEnter", player.GetComponent<Collider>());
		point.SendMessage("OnTriggerExit", player.GetComponent<Collider>());
		Assert.False(point.TrigerActivate);
	}

	[Fact]
	public void TheLightsTakeTurnsThroughTheirPhasesAndRedClosesTheRoad()
	{
		// Materials are named after each lamp state, so the lights' current materials read out
		// their phase as text.
		Material[] m = Enumerable.Range(0, 6).Select(i => new Material { name = new[] { "RedOn", "RedOff", "YellowOn", "YellowOff", "GreenOn", "GreenOff" }[i] }).ToArray();
		GameObject crossing = Obj("Crossing");
		crossing.SetActive(false);
		TrafficLihgt[] lights = new TrafficLihgt[2];
		for (int i = 0; i < 2; i++)
		{
			GameObject g = Obj("Light " + i, crossing.transform);
			TrafficLihgt l = lights[i] = g.AddComponent<TrafficLihgt>();
			l.RedLights = Obj("R", g.transform, typeof(MeshRenderer)).GetComponent<Renderer>();
			l.YellowLights = Obj("Y", g.transform, typeof(MeshRenderer)).GetComponent<Renderer>();
			l.GreenLights = Obj("G", g.transform, typeof(MeshRenderer)).GetComponent<Renderer>();
			l.RedOn = m[0]; l.RedOff = m[1]; l.YelowOn = m[2]; l.YelowOff = m[3]; l.GreenOn = m[4]; l.GreenOff = m[5];
			l.StopColider = Obj("Stop", g.transform, typeof(BoxCollider)).GetComponent<Collider>();
		}
		TraficLightControl control = crossing.AddComponent<TraficLightControl>();
		// The crossing stays inactive while its lights are set up and is activated only once
		// RegimeWork and GreenTimes are set.
		control.RegimeWork = true;
		control.GreenTimes = 4;
		crossing.SetActive(true);
		// Joins the three lamps' material names into one string, adding "stop" while the stop
		// collider blocks the road.
		System.Func<TrafficLihgt, string> shows = l => l.RedLights.material.name + " " + l.YellowLights.material.name + " " + l.GreenLights.material.name + (l.StopColider.enabled ? " stop" : "");

		// Light 0's cycle in frames: red alone at 1, red with yellow by 50, green by 150, yellow
		// by 200, and red again by 300.
		Frames(1);
		Assert.Equal("RedOn YellowOff GreenOff stop", shows(lights[0]));
		Frames(49);
		Assert.Equal("RedOn YellowOn GreenOff stop", shows(lights[0]));
		Frames(100);
		Assert.Equal("RedOff YellowOff GreenOn", shows(lights[0]));
		Frames(50);
		Assert.Equal("RedOff YellowOn GreenOff", shows(lights[0]));
		Frames(100);
		Assert.Equal("RedOn YellowOff GreenOff stop", shows(lights[0]));
		// Light 1 waits at timer 0 until light 0 is back on red, then counts up. 50 frames later
		// it shows red with yellow, and light 0's timer is back at 0.
		Assert.Equal(0, lights[1].timer);
		Frames(50);
		Assert.Equal(50, lights[1].timer);
		Assert.Equal("RedOn YellowOn GreenOff stop", shows(lights[1]));
		Assert.Equal(0, lights[0].timer);
	}
}
