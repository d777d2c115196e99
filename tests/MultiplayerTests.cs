/*
 * Drives the multiplayer flow across scenes: the menu button, connecting and the room, the lobby,
 * and the race's spawn, countdown, driving, sounds, camera, finish and leaving. Each test builds
 * the scenes through MultiplayerScenes, advances the host clock step by step and checks scene
 * names, connection state and the bike. Most tests end with NoExceptions.
 */
using System.Collections.Generic;
using System.Linq;
using ExitGames.Client.Photon;
using ExitGames.Demos.DemoAnimator;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using S = MultiplayerScenes;

public class MultiplayerTests : EngineTest
{

	static S Menu()
	{
		// Created before the load so its handler builds the menu.
		var s = new S();
		SceneManager.LoadScene("leveller_son/menu1");
		Host.Run(0.5f);
		return s;
	}

	[Fact]
	public void MultiplayerButtonConnectsGetsIntoARoomAndLoadsWaiting()
	{
		var s = Menu();
		s.menu.Click("multiplayerButton");
		// One step reaches "motomp", and two more reach "Waiting", connected and as master.
		Host.Step(1);
		Assert.Equal("motomp", S.Scene);
		Host.Step(2);
		Assert.Equal("Waiting", S.Scene);
		Assert.True(PhotonNetwork.connected);
		Assert.True(PhotonNetwork.isMasterClient);
		NoExceptions();
	}

	[Fact]
	public void WithoutAConnectionRaceAndLobbyGoBackToMotomp()
	{
		new S();
		// Without a connection, the race falls back to motomp and spawns no bike. Motomp then
		// connects and reaches Waiting; after a disconnect, Waiting falls back to motomp.
		SceneManager.LoadScene("lvl_mp");
		Host.Step(2);
		Assert.Equal("motomp", S.Scene);
		Assert.True(playMan.LocalPlayerInstance == null);
		Host.Step(2);
		Assert.Equal("Waiting", S.Scene);
		PhotonNetwork.Disconnect();
		SceneManager.LoadScene("Waiting");
		Host.Step(2);
		Assert.Equal("motomp", S.Scene);
	}

	[Fact]
	public void MasterLoadsTheRaceWhenAPlayerJoinsAndWaitingAgainWhenOneLeaves()
	{
		var s = new S();
		SceneManager.LoadScene("motomp");
		Host.Step(3);
		var lobby = s.lobby;
		// A player leaving reloads Waiting, which builds a new lobby. As a non-master, a join plus
		// a leave reload nothing; back as master, one join loads the race.
		lobby.OnPhotonPlayerDisconnected(new PhotonPlayer());
		Host.Step(1);
		Assert.Equal("Waiting", S.Scene);
		Assert.NotSame(lobby, s.lobby);
		lobby = s.lobby;
		PhotonNetwork.SetMasterClient(new PhotonPlayer());
		lobby.OnPhotonPlayerConnected(new PhotonPlayer());
		lobby.OnPhotonPlayerDisconnected(new PhotonPlayer());
		Host.Step(1);
		Assert.Same(lobby, s.lobby);
		PhotonNetwork.SetMasterClient(PhotonNetwork.player);
		lobby.OnPhotonPlayerConnected(new PhotonPlayer());
		Host.Step(1);
		Assert.Equal("lvl_mp", S.Scene);
		NoExceptions();
	}

	[Fact]
	public void LeavingTheRoomGoesToTheMenuFromWhereTheLobbyIsReachedAgainDisconnectAndEscape()
	{
		var s = Menu();
		s.menu.Click("multiplayerButton");
		Host.Step(3);
		s.lobby.LeaveRoom();
		Host.Step(1);
		Assert.Equal("menu1", S.Scene);
		Assert.True(PhotonNetwork.connected);
		Host.Run(0.5f);
		s.menu.Click("multiplayerButton");
		Host.Step(3);
		Assert.Equal("Waiting", S.Scene);
		Assert.NotNull(PhotonNetwork.room);

		// Escape in the lobby asks the application to quit; Disconnect returns to menu1
		// disconnected.
		Host.SetKey(KeyCode.Escape, true);
		Host.Step(1);
		Assert.True(Application.quitRequested);
		s.lobby.Disconnect();
		Host.Step(1);
		Assert.Equal("menu1", S.Scene);
		Assert.False(PhotonNetwork.connected);
		NoExceptions();
	}

	[Fact]
	public void MasterSpawnsTheChosenBikePublishesTheStartAndCountsDownFromTheServerTime()
	{
		var s = S.Race();
		Host.Step(1);
		var bike = playMan.LocalPlayerInstance;
		Assert.Equal("moto1(Clone)", bike.name);
		// Spawned one unit above the starting point at (3, 0, 0). The start time published in the
		// room property "st" is the one the GameManager keeps.
		Assert.Equal(new Vector3(3, 1, 0), bike.transform.position);
		double start = (double)PhotonNetwork.room.CustomProperties["st"];
		Assert.Equal(start, s.game.StartTime);

		var source = s.countdown.GetComponent<AudioSource>();
		var clips = new List<string>();
		double fiveAt = 0;
		// Steps until the countdown has begun, or network time reaches 20. It records when the
		// counter first reads 5 (about 4.8 s) and each clip change without repeats; the countdown
		// ends about 10.8 to 10.95 s after the start.
		while (!s.countdown.Basladi && PhotonNetwork.time < 20)
		{
			Host.Step(1);
			if (fiveAt == 0 && s.countdown.a == 5) fiveAt = PhotonNetwork.time - start;
			if (source.clip != null && (clips.Count == 0 || clips.Last() != source.clip.name)) clips.Add(source.clip.name);
		}
		Assert.InRange(fiveAt, 4.8, 4.82);
		Assert.Equal(new[] { "uc", "iki", "bir", "go" }, clips);
		Assert.InRange(PhotonNetwork.time - start, 10.8, 10.95);
		Assert.False(s.countdown.gerisay.activeSelf);
		NoExceptions();
	}

	[Fact]
	public void AnotherClientSpawnsAsideAndJoinsTheCountdownAtTheServerTime()
	{
		var s = S.Race(master: false);
		Host.Run(0.5f);
		// A start 6.9 s in the past puts this client's counter at 3 with the countdown showing.
		// The non-master spawns at (5, 1, 0), two units beside the master, and does not add "st"
		// to the room.
		s.game.OnPhotonCustomRoomPropertiesChanged(new Hashtable { { "st", PhotonNetwork.time - 6.9 } });
		Host.Step(1);
		Assert.Equal(new Vector3(5, 1, 0), playMan.LocalPlayerInstance.transform.position);
		Assert.False(PhotonNetwork.room.CustomProperties.ContainsKey("st"));
		Assert.Equal(3, s.countdown.a);
		Assert.True(s.countdown.gerisay.activeSelf);
		NoExceptions();
	}

	[Fact]
	public void OnlyTheOwningClientDrivesItsBikeAndDecidesResetsAndCrashes()
	{
		var s = S.Race();
		Host.Step(2);
		var bike = s.Bike;
		var body = bike.GetComponentInChildren<CollisionDetection_MP>().gameObject;
		var zone = MenuScene.Add<BoxCollider>("zone");
		zone.gameObject.layer = 20;
		var rock = MenuScene.Add<BoxCollider>("rock");
		s.hub.Vertical = 1f;
		Host.Run(0.1f);
		// Full throttle gives maxTorque on the rear wheel; once the view is not this client's,
		// reverse input leaves it there.
		Assert.Equal(MBike.maxTorque, bike.coll_rearWheel.motorTorque);

		bike.photonView.isMine = false;
		s.hub.Vertical = -1f;
		bike.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, -5);
		Host.Run(0.1f);
		Assert.Equal(MBike.maxTorque, bike.coll_rearWheel.motorTorque);
		// While the view is not this client's, neither the layer-20 zone nor the rock sets the
		// restart or crash flags.
		body.SendMessage("OnTriggerEnter", zone);
		body.SendMessage("OnTriggerEnter", rock);
		Assert.False(bike.restartBike || bike.crashed);

		bike.photonView.isMine = true;
		body.SendMessage("OnTriggerEnter", zone);
		// As owner, the zone sets the restart flag, which clears within 0.1 s. The rock causes a
		// crash only after the bike has moved for 0.1 s at 5 backward along z.
		Assert.True(bike.restartBike);
		Assert.False(bike.crashed);
		Host.Run(0.1f);
		Assert.False(bike.restartBike);
		body.SendMessage("OnTriggerEnter", rock);
		Assert.False(bike.crashed);
		bike.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, -5);
		Host.Run(0.1f);
		body.SendMessage("OnTriggerEnter", rock);
		Assert.True(bike.crashed);
		NoExceptions();
	}

	[Fact]
	public void ACrashedBikeRespawnsAtThePathNodeWhereItLeftTheTrackFacingTheNextAndRestartsItsEngine()
	{
		var s = S.Race();
		Host.Step(2);
		var bike = s.Bike;
		var engine = bike.GetComponent<AudioSource>();
		// At z = -31 the bike has passed node 3 (-30). It then crashes and is moved to -46, yet
		// after 3 s it is back at node 3. Its yaw is 180°, facing node 4 at -40.
		bike.transform.position = new Vector3(1, 1, -31);
		Host.Run(0.1f);
		bike.crashed = true;
		Host.Run(0.1f);
		bike.transform.position = new Vector3(4, 0, -46);
		Assert.Equal(new[] { "start", "crash" }, engine.oneShots.Select(c => c.name));
		Host.Run(3f);
		Assert.False(bike.crashed);
		Assert.Equal(new Vector3(0, 0, -30), bike.transform.position);
		Assert.Equal(180f, bike.transform.eulerAngles.y, 3);
		// The respawn plays the start sound with the engine loop stopped; within 1.1 s more the
		// idle clip loops.
		Assert.Equal("start", engine.oneShots.Last().name);
		Assert.False(engine.isPlaying);
		Host.Run(1.1f);
		Assert.Equal("idle", engine.clip.name);
		Assert.True(engine.isPlaying);
		NoExceptions();
	}

	[Fact]
	public void EngineSoundsFollowSpeedAndGearAndTheTyresGoQuietInTheAir()
	{
		var s = S.Race();
		Host.Step(2);
		var bike = s.Bike;
		var sfx = bike.GetComponent<SFX_MP>();
		bike.coll_rearWheel.grounded = true;
		// 40 km/h as metres per second, about 11.1, gives gear 2 with its one-shot, a high-RPM
		// pitch of 2.2 and tyre volume 0.26. In the air the tyres go silent and the pitch rises.
		bike.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, -40 / 3.6f);
		Host.Run(0.1f);
		Assert.Equal(2, bike.CurrentGear);
		Assert.Equal("gear", bike.GetComponent<AudioSource>().oneShots.Last().name);
		Assert.Equal(2.2f, sfx.highRPMAudio.pitch, 3);
		Assert.Equal(0.26f, sfx.tireSound.volume, 3);
		bike.coll_rearWheel.grounded = false;
		Host.Run(0.1f);
		Assert.Equal(0f, sfx.tireSound.volume);
		Assert.True(sfx.highRPMAudio.pitch > 2.2f);
		NoExceptions();
	}

	[Fact]
	public void GroundedWheelsLaySkidStripsAndTheFrontWheelDownRaisesDustAbove10()
	{
		var s = S.Race();
		Host.Step(2);
		var bike = s.Bike;
		var dust = bike.GetComponentInChildren<EllipsoidParticleEmitter>();
		bike.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, -5);
		bike.coll_rearWheel.grounded = true;
		// Six grounded steps give mark indices -1, 0, 1, 2, 3, 4: a strip starts at -1 and each
		// later mark links to the one before. One airborne step starts a new strip at -1, followed
		// by 6.
		Host.Step(6);
		Assert.False(dust.emit);
		var marks = s.skids.skidmarks;
		Assert.Equal(new[] { -1, 0, 1, 2, 3, 4 }, marks.Take(6).Select(m => m.LastIndex));
		bike.coll_rearWheel.grounded = false;
		Host.Step(1);
		bike.coll_rearWheel.grounded = true;
		Host.Step(2);
		Assert.Equal(new[] { -1, 6 }, marks.Skip(6).Take(2).Select(m => m.LastIndex));

		// With the front wheel grounded, dust emits at speed 5 and stops at speed 2.
		bike.coll_frontWheel.grounded = true;
		Host.Run(0.1f);
		Assert.True(dust.emit);
		bike.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, -2);
		Host.Run(0.1f);
		Assert.False(dust.emit);
		NoExceptions();
	}

	[Fact]
	public void ChaseCameraFollowsBehindSwitchesViewOnJumpAndShowsTheCrashView()
	{
		var s = S.Race();
		// A second SmoothCam_MP without a Camera runs alongside; NoExceptions at the end checks
		// that it raises nothing.
		new GameObject("idle").AddComponent<SmoothCam_MP>();
		Host.Step(2);
		var t = s.Bike.transform;
		var cam = s.cam.transform;
		Host.Run(5f);
		// After 5 s, the camera sits within 0.01 of Campoint1 plus 0.5 up and 1 back in the bike's
		// frame. Jump switches to view 0 at Campoint0 with a field of view of 65.
		Vector3 behind = t.Find("Campoint1").position + t.rotation * new Vector3(0, 0.5f, -1);
		Assert.True((cam.position - behind).magnitude < 0.01f);

		Host.PressButton("Jump");
		Host.Run(3f);
		Assert.Equal(0, s.cam.index);
		Assert.Equal(65f, s.cam.myCam.fieldOfView);
		Assert.True((cam.position - t.Find("Campoint0").position).magnitude < 0.01f);

		s.cam.motocrash = true;
		Host.Run(8f);
		// The crash view sits 5 above Campoint1 and 0.1 along world z. Clearing the crash returns
		// to view 0.
		Assert.True((cam.position - (t.Find("Campoint1").position + new Vector3(0, 5, 0.1f))).magnitude < 0.01f);
		s.cam.motocrash = false;
		Host.Step(1);
		Assert.Equal(0, s.cam.index);
		NoExceptions();
	}

	[Fact]
	public void OwnBikeFirstInWinsAndFreezesAndGoingToTheMenuRestoresAndDisconnects()
	{
		var s = S.Race();
		Host.Step(2);
		s.finish.gameObject.SendMessage("OnTriggerEnter", s.Bike.GetComponentInChildren<BoxCollider>());
		Assert.True(s.finish.winPanel.activeSelf);
		Assert.False(s.finish.losePanel.activeSelf);
		// Finishing freezes time and mutes audio. goToMenu restores both, loads menu1 and
		// disconnects.
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(0f, AudioListener.volume);
		s.back.onButtonClick();
		Host.Step(1);
		Assert.Equal("menu1", S.Scene);
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(1f, AudioListener.volume);
		Assert.False(PhotonNetwork.connected);
		NoExceptions();
	}

	[Fact]
	public void AnotherBikeFirstInLosesAndTheGameManagerDisconnectRestoresToo()
	{
		var s = S.Race();
		Host.Step(2);
		s.Bike.photonView.isMine = false;
		s.finish.gameObject.SendMessage("OnTriggerEnter", s.Bike.GetComponentInChildren<BoxCollider>());
		Assert.True(s.finish.losePanel.activeSelf);
		Assert.False(s.finish.winPanel.activeSelf);
		Assert.Equal(0f, Time.timeScale);
		// LeaveRoom leaves the room but keeps the connection; Disconnect then returns to menu1
		// with time and audio restored.
		s.game.LeaveRoom();
		Assert.Null(PhotonNetwork.room);
		Assert.True(PhotonNetwork.connected);
		s.game.Disconnect();
		Host.Step(1);
		Assert.Equal("menu1", S.Scene);
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(1f, AudioListener.volume);
		Assert.False(PhotonNetwork.connected);
		NoExceptions();
	}

	[Fact]
	public void WhenAPlayerLeavesTheMasterDisconnectsAndLoadsDisconnectAnotherClientStays()
	{
		var s = S.Race(master: false);
		Host.Step(2);
		// A non-master stays in the race and connected. As master, it disconnects and loads the
		// "disconnect" scene.
		s.game.OnPhotonPlayerDisconnected(new PhotonPlayer());
		Host.Step(1);
		Assert.Equal("lvl_mp", S.Scene);
		Assert.True(PhotonNetwork.connected);
		PhotonNetwork.SetMasterClient(PhotonNetwork.player);
		s.game.OnPhotonPlayerDisconnected(new PhotonPlayer());
		Host.Step(1);
		Assert.Equal("disconnect", S.Scene);
		Assert.False(PhotonNetwork.connected);
	}
}
