// The bikes in a race level: riding (player and AI), collisions, cameras, sounds and the rider's pose (issue 7).
using UnityEngine;
using Xunit;

/// <summary>
/// Checks bikes in the race scene built by LevelTests.Race(): player input and AI driving into the
/// wheel colliders, crashes and restarts, the two camera scripts, sounds and the rider's pose.
/// Place sets a bike's position and velocity. Zone makes a collider on a chosen layer and tag, and
/// Hit delivers it as OnTriggerEnter to the bike's body child. In these tests layer 0 acts as a
/// crash surface, 20 as a reset zone and 21 as the finish. Input goes through Host.SetAxis, SetKey
/// and PressButton, with frames stepped before each assert.
/// </summary>
public class BikeTests : EngineTest
{
	static Collider Zone(int layer, string tag = "Untagged")
	{
		var go = new GameObject("zone") { layer = layer, tag = tag };
		return go.AddComponent<BoxCollider>();
	}

	static void Place(MBike b, Vector3 at, Vector3 velocity)
	{
		b.transform.position = at;
		b.GetComponent<Rigidbody>().velocity = velocity;
	}

	/// <summary>
	/// The trigger goes to the "body" child, not the bike root, so Find throws if that child is
	/// missing.
	/// </summary>
	static void Hit(MBike b, Collider c) { b.transform.Find("body").gameObject.SendMessage("OnTriggerEnter", c); }

	[Fact]
	public void PlayerJoystickAndKeysReachTheWheelsAndTheRespawnPointIsTheNearestPathPoint()
	{
		var s = LevelTests.Race();
		var b = s.player;
		Place(b, new Vector3(1, 0, 41), Vector3.zero);
		Host.SetAxis("Vertical", 1f);
		Host.SetAxis("Horizontal", -0.5f);
		Host.Step(3);
		Assert.Equal(300f / 1.112f, b.coll_rearWheel.motorTorque, 2);
		Assert.Equal((-15f, 0f), (b.coll_frontWheel.steerAngle, b.coll_rearWheel.brakeTorque));
		// At z=41 the nearest path point is (0,0,40), index 4. The respawn direction is the next
		// point, (0,0,50).
		Assert.Equal((new Vector3(0, 0, 40), new Vector3(0, 0, 50), 4), (b.reSpawnPoint, b.reSpawnDirection, b.reSpanwPointIndex));
		Host.SetAxis("Vertical", -1f);
		Host.Step(3);
		// Full reverse on the axis drops the motor torque and puts 1000 brake torque on both
		// wheels.
		Assert.Equal((-1f, 0f, 1000f, 1000f), (s.hub.Vertical, b.coll_rearWheel.motorTorque, b.coll_rearWheel.brakeTorque, b.coll_frontWheel.brakeTorque));
		Host.SetAxis("Vertical", 0f);
		// With the axis back at 0, the Alpha2 key alone gives 300 motor torque.
		Host.SetKey(KeyCode.Alpha2, true);
		Host.Step(3);
		Assert.Equal((300f, 0f), (b.coll_rearWheel.motorTorque, b.coll_rearWheel.brakeTorque));
		NoExceptions();
	}

	[Fact]
	public void AiSteersToTheNextPathPointAndRespawnsOneAhead()
	{
		var s = LevelTests.Race();
		var b = s.ai1;
		Host.Step(2);
		// -3/sqrt(90) is about -0.316, so the expected front steer is about -9.49 degrees. The
		// throttle is 0.9 of 300, i.e. 270.
		float steer = -3f / Mathf.Sqrt(9f + 81f);
		Assert.Equal(steer * 30f, b.coll_frontWheel.steerAngle, 3);
		Assert.Equal(0.9f * 300f, b.coll_rearWheel.motorTorque, 2);
		Assert.Equal((new Vector3(0, 0, 10), new Vector3(0, 0, 20), 1), (b.reSpawnPoint, b.reSpawnDirection, b.reSpanwPointIndex));
		NoExceptions();
	}

	[Fact]
	public void AiBrakesInSharpTurnsAboveFrenHizLimitCoastsAboveTopSpeedAndKeepsThrottleInSectors()
	{
		var s = LevelTests.Race();
		var b = s.ai1;
		Place(b, new Vector3(10, 0, 10), new Vector3(0, 0, 12f));     // 43 km/h, target 45 degrees left
		Host.Step(4);
		Assert.Equal((270f, 0f), (b.coll_rearWheel.motorTorque, b.coll_rearWheel.brakeTorque));
		b.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 15f); // 54 km/h
		Host.Step(4);
		Assert.Equal((0f, 1000f), (b.coll_rearWheel.motorTorque, b.coll_rearWheel.brakeTorque));
		Place(b, new Vector3(1, 0, 10), new Vector3(0, 0, 30f));       // 108 km/h on course
		Host.Step(4);
		// On course above top speed the AI neither drives nor brakes.
		Assert.Equal((0f, 0f), (b.coll_rearWheel.motorTorque, b.coll_rearWheel.brakeTorque));
		var sector = Zone(0, "fullGaz");
		// While in the fullGaz sector at 10 m/s the torque is 0. After OnTriggerExit it returns to
		// 270.
		b.gameObject.SendMessage("OnTriggerStay", sector);
		b.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 10f);
		Host.Step(4);
		Assert.Equal(0f, b.coll_rearWheel.motorTorque);
		b.gameObject.SendMessage("OnTriggerExit", sector);
		Host.Step(4);
		Assert.Equal(270f, b.coll_rearWheel.motorTorque, 2);
		NoExceptions();
	}

	[Fact]
	public void CrashThrowsTheRiderAndTheRestartPutsHimBackOnTheBikeAtTheRespawnPoint()
	{
		var s = LevelTests.Race();
		var b = s.player;
		var hip = s.rider.transform.Find("Armature/mixamorig:Hips").GetComponent<Rigidbody>();
		Place(b, new Vector3(0.5f, 0, 41), new Vector3(0, 0, 10f));
		Host.Step(3);
		Hit(b, Zone(0));
		Host.Step(1, 0.005f); // a frame without a physics step
		Assert.True(b.crashed && b.ragdoll && s.rider.ragdoll);
		Assert.False(hip.isKinematic);
		// The crash throws the hip, now non-kinematic, with velocity (0,50,500).
		Assert.Equal(new Vector3(0, 50, 500), hip.velocity);
		// The bike is still crashed 2.5 s later but restored within another second: kinematic hip,
		// bike at the respawn point, at rest, with exactly one crash sound played.
		Host.Run(2.5f);
		Assert.True(b.crashed);
		Host.Run(1f);
		Assert.False(b.crashed || b.ragdoll || b.restartBike);
		Assert.True(hip.isKinematic);
		Assert.Equal((new Vector3(0, 0, 40), Vector3.zero), (b.transform.position, b.GetComponent<Rigidbody>().velocity));
		Assert.Single(b.GetComponent<AudioSource>().oneShots, c => c.name == "crash");
		NoExceptions();
	}

	[Fact]
	public void ResetZonesRestartSlowHitsDoNotCrashOnlyThePlayerFinishesAndNothingHappensAfter()
	{
		var s = LevelTests.Race();
		var b = s.player;
		Place(b, new Vector3(3, 0, 41), new Vector3(0, 0, 3f));
		Host.Step(3);
		Hit(b, Zone(0));
		// At 3 m/s the layer-0 hit does not crash the bike. The layer-20 zone puts it at the
		// respawn point with identity rotation and no velocity, and restartBike clears one frame
		// later.
		Hit(b, Zone(20));
		Host.Step();
		Assert.False(b.crashed);
		Assert.True(b.restartBike);
		Assert.Equal((new Vector3(0, 0, 40), Quaternion.identity, Vector3.zero), (b.transform.position, b.transform.rotation, b.GetComponent<Rigidbody>().velocity));
		Host.Step();
		Assert.False(b.restartBike);
		// The AI entering the finish zone does not finish the race. Only the player's hit sets
		// isFinish.
		Hit(s.ai1, Zone(21));
		Host.Step();
		Assert.False(s.screen.isFinish);
		Hit(b, Zone(21));
		b.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 20f);
		Host.Step(3);
		Assert.True(s.screen.isFinish);
		// Once finished, crash and reset zones have no effect.
		Hit(b, Zone(0));
		Hit(b, Zone(20));
		Host.Step();
		Assert.False(b.crashed || b.restartBike);
		NoExceptions();
	}

	[Fact]
	public void SmoothCamFindsItsPointsCyclesThreeSavedViewsAndShowsTheCrashView()
	{
		PlayerPrefs.SetInt("cameraIndex", 2);
		var s = LevelTests.Race();
		var cam = s.cam;
		var head = s.rider.transform.Find("head").GetComponent<SkinnedMeshRenderer>();
		var point = s.player.transform.Find("Campoint1").position + new Vector3(0, 0.5f, -0.5f);
		// The shown text is the index plus one, so saved index 2 reads "3".
		Assert.Equal(("3", 2), (cam.camText.text, cam.index));
		Assert.True((cam.transform.position - point).magnitude < 0.05f);
		Host.PressButton("Jump");
		Host.Run(0.25f);
		// Jump cycles through three views, so index 2 wraps to 0 and the new index is saved. View
		// 0 makes the head cast shadows only.
		Assert.Equal(("1", 0, 0), (cam.camText.text, cam.index, PlayerPrefs.GetInt("cameraIndex")));
		Assert.Equal(UnityEngine.Rendering.ShadowCastingMode.ShadowsOnly, head.shadowCastingMode);
		Host.PressButton("Jump");
		// A press straight after the last one leaves the view unchanged. After a second of running
		// the next press moves on to index 1.
		Host.Step();
		Assert.Equal(0, cam.index);
		Host.Run(1f);
		Host.PressButton("Jump");
		Host.Step(2);
		Assert.Equal(("2", 1, 1), (cam.camText.text, cam.index, PlayerPrefs.GetInt("cameraIndex")));
		Assert.Equal(UnityEngine.Rendering.ShadowCastingMode.On, head.shadowCastingMode);
		Place(s.player, new Vector3(0, 0, 30), new Vector3(0, 0, 10f));
		Host.Step(3);
		Hit(s.player, Zone(0));
		Host.Step(2);
		// A crash switches to view 3, and about 3.5 s later the camera is back on the saved view
		// 1.
		Assert.Equal(3, cam.index);
		Host.Run(3.5f);
		Assert.Equal(1, cam.index);
		NoExceptions();
	}

	[Fact]
	public void MovingCamSnapsToItsPointAndJumpMovesToTheChaseViewAndBack()
	{
		var s = LevelTests.Race();
		var go = new GameObject("backCamera");
		var cam = go.AddComponent<MovingCam>();
		cam.backCamera = go.AddComponent<Camera>();
		cam.target = new[] { s.player.transform, s.player.transform };
		cam.camLoc1 = s.player.transform.Find("Campoint1");
		cam.setGo = true;
		Host.Step(2);
		var point0 = s.player.transform.Find("Campoint0").position;
		Assert.Equal(point0, go.transform.position);
		Host.PressButton("Jump");
		Host.Step();
		Assert.True(cam.index == 1 && cam.moving);
		Host.Run(3f);
		Assert.False(cam.moving);
		// After three seconds the chase view has settled near (0,1,-2) and moving is false.
		Assert.True((go.transform.position - new Vector3(0, 1, -2)).magnitude < 0.01f);
		Host.PressButton("Jump");
		Host.Step();
		Assert.Equal(0, cam.index);
		Host.Run(2f);
		Assert.Equal(point0, go.transform.position);
		cam.motocrash = true;
		Host.Run(1f);
		var crash = s.player.transform.Find("Campoint2").position + new Vector3(0, 4, 0);
		// Shortly after motocrash is set, the camera has left Campoint0 but covered at most a
		// fifth of the way to the point 4 above Campoint2.
		Assert.InRange((go.transform.position - point0).magnitude, 0.1f, 0.2f * (crash - point0).magnitude);
		cam.motocrash = false;
		Host.Run(2f);
		Assert.Equal(point0, go.transform.position);
		NoExceptions();
	}

	[Fact]
	public void SmoothCamStaysIdleUntilSetGo()
	{
		LevelTests.Race();
		var cam = new GameObject("cam").AddComponent<SmoothCam>();
		cam.myCam = cam.gameObject.AddComponent<Camera>();
		Host.Run(0.5f);
		// Without setGo the camera never moves from the origin.
		Assert.Equal(Vector3.zero, cam.transform.position);
		NoExceptions();
	}

	[Fact]
	public void EngineSoundsFollowRpmAndSpeedAndSkidsBurnoutsAndBrakingRaisePebbles()
	{
		var s = LevelTests.Race();
		var b = s.player;
		var sfx = b.GetComponent<SFX>();
		var engine = b.GetComponent<AudioSource>();
		var emitter = b.GetComponentInChildren<EllipsoidParticleEmitter>();
		var rb = b.GetComponent<Rigidbody>();
		// 20/π*60 (about 382) is the rear-wheel rpm the test pairs with 20 m/s, i.e. no spin.
		// Tripling it makes the wheel spin and raises pebbles and the skid sound.
		float rolling = 20f / Mathf.PI * 60f;
		rb.velocity = new Vector3(0, 0, 20f);
		b.coll_rearWheel.rpm = rolling;
		Host.Step(4);
		Assert.Equal(3, b.CurrentGear);
		// At this speed the bike is in gear 3 at 4680 rpm. That gives engine pitch 0.52, high-rpm
		// pitch 3.6 and high-rpm volume sqrt(0.52), about 0.72.
		Assert.Equal(4680f, b.EngineRPM, 1);
		Assert.Equal(0.52f, engine.pitch, 3);
		Assert.Equal(3.6f, sfx.highRPMAudio.pitch, 3);
		Assert.Equal(Mathf.Sqrt(0.52f), sfx.highRPMAudio.volume, 3);
		Assert.Contains(engine.oneShots, c => c.name == "gearingSound");
		Assert.False(emitter.emit || sfx.skidSound.isPlaying);
		b.coll_rearWheel.rpm = 3 * rolling;
		Host.Step(4);
		Assert.True(b.pebbles && emitter.emit && sfx.skidSound.isPlaying);
		b.coll_rearWheel.rpm = rolling;
		Host.Step(4);
		Assert.False(emitter.emit || sfx.skidSound.isPlaying);
		// A 6 m/s sideways slide skids at full volume. Leaving the ground stops the skid and mutes
		// the tires.
		rb.velocity = new Vector3(6f, 0, 20f);
		Host.Step(4);
		Assert.True(sfx.skidSound.isPlaying);
		Assert.Equal(1f, sfx.skidSound.volume);
		b.coll_rearWheel.grounded = false;
		Host.Step(4);
		Assert.False(sfx.skidSound.isPlaying);
		Assert.Equal(0f, sfx.tireSound.volume);
		// Braking raises pebbles only once the wheel is grounded again.
		Host.SetAxis("Vertical", -1f);
		Host.Step(4);
		Assert.False(emitter.emit);
		b.coll_rearWheel.grounded = true;
		Host.Step(4);
		Assert.True(emitter.emit);
		NoExceptions();
	}

	[Fact]
	public void RiderPoseFollowsTheBikesRollPitchAndThrottleThroughTheDurumTable()
	{
		var s = LevelTests.Race();
		var h = s.rider;
		// 128|8 is 136. After two seconds the rider sits in state 11, with lf and ysag read back
		// as 128 and 8, and the right foot target 0.3 up.
		h.Durum[11] = 128 | 8;
		s.player.transform.rotation = Quaternion.Euler(12, 0, 9);
		s.player.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 10f);
		Host.SetAxis("Vertical", 1f);
		Host.Run(2f);
		Assert.Equal((11, 128, 8), (h.durum, h.lf, h.ysag));
		var e = h.transform.localEulerAngles;
		// A bike rotation of (12,0,9) is expected to give the rider a local x of 7 and a local z
		// of 9.
		Assert.Equal(7f, e.x, 2);
		Assert.Equal(9f, e.z, 2);
		Assert.Equal(0f, h.IK_leftFootTarget.localPosition.y, 3);
		Assert.Equal(0.3f, h.IK_rightFootTarget.localPosition.y, 3);
		Host.SetAxis("Vertical", 0f);
		Host.Run(2.5f);
		// With the throttle released the rider moves to state 10 with no local rotation, and the
		// left foot target rises to 0.3.
		Assert.Equal(10, h.durum);
		Assert.Equal(Quaternion.identity, h.transform.localRotation);
		Assert.Equal(0.3f, h.IK_leftFootTarget.localPosition.y, 3);
		NoExceptions();
	}
}
