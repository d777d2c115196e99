// The host's part for a race level "lvl"+N (or a free ride level "lvl_freeride"+N): the objects its scripts need,
// wired as the level wires them. The menu's persistent objects (player data, ads) come first, as from the menu.
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Builds by hand the objects that a level's scripts look up and wires their fields, so a test can
/// drive those scripts without a real scene; each level load builds a new instance, reached through
/// Current.
/// </summary>
public class LevelScene
{
	/// <summary>
	/// Set by the sceneLoaded handler that Load registers, so each later load of any "lvl..." scene
	/// (a restart, the next level) replaces it with a freshly built scene; tests compare it with
	/// NotSame to see that a reload happened.
	/// </summary>
	public static LevelScene Current;
	public GameObject game, gerisay, joys, solSag, gazFren, finishPanel, hudPanel, rewarded, pausePnl, loading;
	public AudioSource audio;
	public denemeBslngc countdown;
	public denemeZaman clock;
	public oyunBaslangicV0 start;
	public oynamaEkranYonetim screen;
	public denemePause pause;
	public Pause_freeride freePause;
	public nextlevelbaslama next;
	public siralamav2 placing;
	public controlHub hub;
	public SmoothCam cam;
	public Transform path;
	/// <summary>
	/// Eleven slots, indexed by the bike choice saved under "secilenMotorInt"; Build fills every
	/// one of them.
	/// </summary>
	public MBike[] bikes = new MBike[11];
	public MBike player, ai1, ai2;
	public hareket rider;

	/// <summary>Starts the menu's persistent objects, then loads the level with the chosen bike and rider.</summary>
	public static LevelScene Load(string level = "lvl1", int bike = 0, int man = 0, int sound = 0)
	{
		// The menu's persistent objects are added and stepped once before the preferences are
		// written, so their start-up runs first, as when the level is entered from the menu.
		MenuScene.Add<playerPrefsDegerleri>("playerPrefsDegerleri");
		MenuScene.Add<admobReklam>("admobReklam");
		Host.Step();
		// These are written before the scene loads because Build reads "secilenMotorInt" and
		// "secilenAdamInt" back to pick the player's bike and rider.
		PlayerPrefs.SetInt("secilenMotorInt", bike);
		PlayerPrefs.SetInt("secilenAdamInt", man);
		PlayerPrefs.SetInt("sound", sound);
		// The handler stays subscribed, so every later level load rebuilds the scene, and a name
		// starting with "lvl_freeride" picks the free ride wiring; scenes such as "menu1" or
		// "motomp" leave Current as it was.
		SceneManager.sceneLoaded += (s, m) => { if (s.name.StartsWith("lvl")) Current = Build(s.name.StartsWith("lvl_freeride")); };
		SceneManager.LoadScene(level);
		// One step lets the load complete and the handler run, so Current holds the new scene
		// after it.
		Host.Step();
		return Current;
	}

	static T Add<T>(GameObject go) where T : Component { return go.AddComponent<T>(); }
	static GameObject Obj(string name, Transform parent = null, bool active = true) { return MenuScene.Object(name, parent, active); }
	/// <summary>
	/// Gives every public AudioClip field a clip named after the field, so tests can tell which
	/// sound played from the clip's name, such as "uc", "iki" or "finish".
	/// </summary>
	static void Clips(object script)
	{
		foreach (var f in script.GetType().GetFields())
			if (f.FieldType == typeof(AudioClip)) f.SetValue(script, new AudioClip { name = f.Name });
	}

	static LevelScene Build(bool freeRide)
	{
		var s = new LevelScene();
		s.game = Obj("genelOyunScript");
		s.audio = Add<AudioSource>(s.game);
		var canvas = Obj("Canvas").transform;
		s.countdown = Add<denemeBslngc>(s.game);
		s.countdown.te = MenuScene.Add<Text>("gerisay", canvas);
		// The countdown's gerisay and the scene's gerisay are both the text's own object, so
		// hiding that text is what the tests read as gerisay turning inactive.
		s.gerisay = s.countdown.gerisay = s.countdown.te.gameObject;
		Clips(s.countdown);
		s.clock = Add<denemeZaman>(s.game);
		s.clock.dB1 = s.countdown;

		s.screen = Add<oynamaEkranYonetim>(s.game);
		Clips(s.screen);
		s.joys = s.screen.Joys = Obj("Joys", canvas);
		s.solSag = s.screen.SolSag = MenuScene.Add<RectTransform>("SolSag", canvas).gameObject;
		s.gazFren = s.screen.GazFren = MenuScene.Add<RectTransform>("GazFren", canvas).gameObject;
		// "Down" starts at (300, 50); the finish test expects it at (-1000, 116) only when
		// "kontrol" is 1.
		MenuScene.Add<RectTransform>("Down", s.gazFren.transform).anchoredPosition = new Vector2(300, 50);
		s.finishPanel = s.screen.finishPanel = Obj("finishPanel", canvas);
		s.hudPanel = s.screen.hizVeZamanPanel = Obj("hizVeZamanPanel", canvas);
		s.rewarded = s.screen.RewardedButton = Obj("RewardedButton", s.finishPanel.transform);
		s.screen.RewardedTxt = Obj("RewardedTxt", s.finishPanel.transform);
		// Created inactive; the pause scripts are expected to show it.
		s.pausePnl = Obj("pausePnl", canvas, false);
		// Each level gets one pause script; free ride levels also get no next-level loader, no
		// loading canvas and no placing.
		if (freeRide) (s.freePause = Add<Pause_freeride>(s.game)).pausePnl = s.pausePnl;
		else
		{
			(s.pause = Add<denemePause>(s.game)).pausePnl = s.pausePnl;
			s.next = Add<nextlevelbaslama>(s.game);
			s.loading = s.next.nextLevelLoadingCanvas = Obj("nextLevelLoadingCanvas", null, false);
			s.next.gerisay = MenuScene.Add<Text>("loadingText", s.loading.transform);
		}

		var hubGo = Obj("gameScenario");
		s.hub = Add<controlHub>(hubGo);
		Add<MobileControls>(hubGo);
		var camGo = Obj("MovingCamera");
		s.cam = Add<SmoothCam>(camGo);
		s.cam.myCam = Add<Camera>(camGo);
		s.cam.camText = MenuScene.Add<Text>("camText", canvas);

		s.path = Obj("path").transform;
		// Twenty points along +z, ten apart: p1 at z 10 through p20 at z 200.
		for (int i = 1; i <= 20; i++) Obj("p" + i, s.path).transform.position = new Vector3(0, 0, 10 * i);

		// Riders come eight to a bike, so the rider index is bike * 8 + rider choice: bike 2 and
		// rider 3 give 19.
		int chosen = PlayerPrefs.GetInt("secilenMotorInt"), man = chosen * 8 + PlayerPrefs.GetInt("secilenAdamInt");
		s.start = Add<oyunBaslangicV0>(s.game);
		s.start.motorlar = new GameObject[11];
		s.start.Adamlar = new GameObject[88];
		for (int a = 0; a < 11; a++)
		{
			// All eleven bikes are built with ai false and stay active here; the start script is
			// expected to leave only the chosen bike active.
			s.bikes[a] = Bike("motor" + a, s.path, new Vector3(0, 0, 2), false);
			s.start.motorlar[a] = s.bikes[a].gameObject;
		}
		for (int i = 0; i < 88; i++)
			s.start.Adamlar[i] = i == man ? (s.rider = Rider(s.bikes[chosen].transform)).gameObject : Obj("adam" + i, s.bikes[i / 8].transform);
		s.player = s.bikes[chosen];
		// Set by reflection, by field name, because these four Text fields belong to
		// oyunBaslangicV0.
		foreach (var f in new[] { "hizGostergesi", "dakikaTxt", "saniyeTxt", "saliseTxt" })
			typeof(oyunBaslangicV0).GetField(f).SetValue(s.start, MenuScene.Add<Text>(f, canvas));
		// A free ride level stops here, with no AI rivals and no placing.
		if (freeRide) return s;

		s.ai1 = Bike("ai1", s.path, new Vector3(3, 0, 1), true);
		s.ai2 = Bike("ai2", s.path, new Vector3(-3, 0, 1), true);
		s.placing = Add<siralamav2>(s.game);
		s.placing.seciliMotorlar = s.start.motorlar;
		// Slot 0 is left null, and slots 1 and 2 take the two AI bikes' aiScript.
		s.placing.Motor = new[] { null, s.ai1.aiScript, s.ai2.aiScript };
		s.placing.OyuncuDereceText = MenuScene.Add<Text>("derece", canvas);
		return s;
	}

	/// <summary>A bike as the level holds it: body, wheels, model, a collider child, the pebble emitter and, for a
	/// player's bike, the camera points.</summary>
	public static MBike Bike(string name, Transform path, Vector3 at, bool ai)
	{
		var go = Obj(name);
		go.transform.position = at;
		Add<Rigidbody>(go);
		Add<AudioSource>(go);
		Add<AiMotorv3>(go).pathGroup = path;
		var b = Add<MBike>(go);
		b.ai = ai;
		b.Motor = Obj("model", go.transform, false);
		b.coll_frontWheel = MenuScene.Add<WheelCollider>("frontWheel", go.transform);
		b.coll_rearWheel = MenuScene.Add<WheelCollider>("rearWheel", go.transform);
		// Both wheels report grounded from the start.
		b.coll_rearWheel.grounded = b.coll_frontWheel.grounded = true;
		MenuScene.Add<CollisionDetection>("body", go.transform);
		MenuScene.Add<EllipsoidParticleEmitter>("pebbles", go.transform).gameObject.AddComponent<pebbles>();
		var sfx = Add<SFX>(go);
		Clips(sfx);
		sfx.idleVolume = sfx.highRpmVolume = sfx.highRpmPitch = sfx.skidVolume = 1f;
		var points = new[] { "Campoint0", "Campoint1", "LookAt0", "LookAt1", "Target", "CrashCamPoint", "Campoint2" };
		// Only a bike with ai false gets the seven camera points, one unit up and spread along
		// local z from -3 to 3; AI bikes skip the loop entirely.
		for (int i = 0; !ai && i < points.Length; i++) Obj(points[i], go.transform).transform.localPosition = new Vector3(0, 1, i - 3);
		return b;
	}

	/// <summary>A rider on the bike: animator, body renderer, hip bone of the ragdoll, head mesh, IK targets and the
	/// pose table (Durum).</summary>
	public static hareket Rider(Transform bike)
	{
		// Parented to the bike and created inactive; the start script is expected to activate the
		// chosen rider.
		var go = Obj("rider", bike, false);
		Add<Animator>(go);
		Add<SkinnedMeshRenderer>(go);
		var h = Add<hareket>(go);
		Add<Rigidbody>(Obj("mixamorig:Hips", Obj("Armature", go.transform).transform));
		Add<SkinnedMeshRenderer>(Obj("head", go.transform));
		// Every public Transform field that is still null gets a child of the same name:
		// fakeCharPhysJoint goes under the bike and the rest go under the rider. The two IK foot
		// targets are filled this way, which the next two lines need.
		foreach (var f in typeof(hareket).GetFields())
			if (f.FieldType == typeof(Transform) && f.GetValue(h) == null)
				f.SetValue(h, Obj(f.Name, f.Name == "fakeCharPhysJoint" ? bike : go.transform).transform);
		h.IK_leftFootTarget.localPosition = new Vector3(-0.2f, 0.3f, 0);
		h.IK_rightFootTarget.localPosition = new Vector3(0.2f, 0.3f, 0);
		// Forty entries, all zero.
		h.Durum = new int[40];
		return h;
	}
}
