// The host's part for the multiplayer scenes, built on sceneLoaded as the scenes wire them: "menu1" (MenuScene),
// "motomp" (Launcher), "Waiting" (LobyManager) and the race "lvl_mp", whose two bike prefabs go to Resources.
using System.Reflection;
using ExitGames.Demos.DemoAnimator;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Each instance adds a sceneLoaded handler, so a new instance has to exist before a scene loads
/// for its parts to be built.
/// </summary>
public class MultiplayerScenes
{
	public MenuScene menu;
	public LobyManager lobby;
	public GameManager game;
	public baslangic_MP countdown;
	public controlHub hub;
	public Skidmarks skids;
	public SmoothCam_MP cam;
	public finish_MP finish;
	public goToMenu back;

	public MultiplayerScenes()
	{
		SceneManager.sceneLoaded += (scene, mode) =>
		{
			if (scene.name == "menu1") menu = MenuScene.Build();
			if (scene.name == "motomp") MenuScene.Add<Launcher>("Launcher");
			if (scene.name == "Waiting") lobby = MenuScene.Add<LobyManager>("LobyManager");
			if (scene.name == "lvl_mp") Race();
		};
	}

	public static string Scene { get { return SceneManager.GetActiveScene().name; } }
	/// <summary>
	/// Needs a spawned local player; until then LocalPlayerInstance is null.
	/// </summary>
	public MBike_MP Bike { get { return playMan.LocalPlayerInstance.GetComponent<MBike_MP>(); } }

	/// <summary>Connected and in a room (this client master unless told otherwise), bike 1 chosen, "lvl_mp" loaded.</summary>
	public static MultiplayerScenes Race(bool master = true)
	{
		var s = new MultiplayerScenes();
		PhotonNetwork.ConnectUsingSettings("1");
		PhotonNetwork.CreateRoom(null);
		// Handing master status to another player makes this client a non-master.
		if (!master) PhotonNetwork.SetMasterClient(new PhotonPlayer());
		// Set before the race loads, so the GameManager spawns prefab moto1.
		PlayerPrefs.SetInt("secilenMotorInt", 1);
		SceneManager.LoadScene("lvl_mp");
		Host.Step(1);
		return s;
	}

	void Race()
	{
		hub = MenuScene.Add<controlHub>("gameScenario");
		var path = MenuScene.Object("Path").transform;
		// Five path nodes, at z = -10, -20, -30, -40 and -50. The crash test respawns at node 3,
		// (0, 0, -30).
		for (int i = 1; i <= 5; i++) MenuScene.Object("node" + i, path).transform.position = new Vector3(0, 0, -10 * i);
		skids = MenuScene.Add<Skidmarks>("SkidmarksController");
		// The inactive shelf keeps the bike prefabs from running as scene objects.
		var shelf = MenuScene.Object("prefabs", null, false);

		var go = MenuScene.Add<AudioSource>("baslangic").gameObject;
		countdown = go.AddComponent<baslangic_MP>();
		// The countdown object stays hidden until a start time is known.
		countdown.gerisay = MenuScene.Add<RectTransform>("gerisay", null).gameObject;
		countdown.gerisay.SetActive(false);
		countdown.te = MenuScene.Add<Text>("te");
		countdown.uc = Clip("uc"); countdown.iki = Clip("iki"); countdown.bir = Clip("bir"); countdown.go = Clip("go");

		game = MenuScene.Add<GameManager>("GameManager");
		game.startingPoint = MenuScene.Object("startingPoint").transform;
		game.startingPoint.position = new Vector3(3, 0, 0);
		// Index 0 and 1 prefabs; the chosen bike index picks which one spawns.
		game.Motor = new[] { Prefab("moto0", shelf), Prefab("moto1", shelf) };
		game.baslangic = countdown;

		cam = MenuScene.Add<Camera>("Main Camera").gameObject.AddComponent<SmoothCam_MP>();
		cam.myCam = cam.GetComponent<Camera>();
		cam.setGo = true;
		finish = MenuScene.Add<finish_MP>("finish");
		finish.winPanel = MenuScene.Object("winPanel", null, false);
		finish.losePanel = MenuScene.Object("losePanel", null, false);
		back = MenuScene.Add<goToMenu>("goToMenu");
	}

	static GameObject Prefab(string name, GameObject shelf)
	{
		var go = MenuScene.Object(name, shelf.transform);
		var rb = go.AddComponent<Rigidbody>();
		go.AddComponent<PhotonView>();
		go.AddComponent<playMan>();
		go.AddComponent<AudioSource>();
		var bike = go.AddComponent<MBike_MP>();
		bike.coll_frontWheel = Wheel("frontWheel", go, rb);
		bike.coll_rearWheel = Wheel("rearWheel", go, rb);
		go.AddComponent<AiMotorv3_MP>();
		var sfx = go.AddComponent<SFX_MP>();
		sfx.engineStartSound = Clip("start"); sfx.gearingSound = Clip("gear"); sfx.crash = Clip("crash"); sfx.IdleRPM = Clip("idle");
		sfx.highRpmPitch = 1f; sfx.highRpmPitchOffset = 0.1f;
		MenuScene.Add<EllipsoidParticleEmitter>("blast", go.transform).gameObject.AddComponent<blastfront_MP>();
		MenuScene.Add<BoxCollider>("body", go.transform).gameObject.AddComponent<CollisionDetection_MP>();
		MenuScene.Object("Campoint0", go.transform).transform.localPosition = new Vector3(0, 1.5f, 0.5f);
		MenuScene.Object("Campoint1", go.transform).transform.localPosition = new Vector3(0, 2, -4);
		MenuScene.Object("LookAt0", go.transform).transform.localPosition = new Vector3(0, 1, 5);
		MenuScene.Object("LookAt1", go.transform).transform.localPosition = new Vector3(0, 1, 2);
		// Registered under its name so a spawn by resource name finds it.
		Host.AddResource(name, go);
		return go;
	}

	static WheelCollider Wheel(string name, GameObject bike, Rigidbody rb)
	{
		var wheel = MenuScene.Add<WheelCollider>(name, bike.transform);
		var skid = wheel.gameObject.AddComponent<WheelSkid_MP>();
		// The field is not public, so the rigidbody is set through reflection.
		typeof(WheelSkid_MP).GetField("rb", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(skid, rb);
		return wheel;
	}

	static AudioClip Clip(string name) { return new AudioClip { name = name }; }
}
