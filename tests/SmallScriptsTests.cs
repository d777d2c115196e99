/*
 * Exercises small scene scripts, UI helpers and value types against a simulated engine host, one
 * behaviour per test. Each test builds bare GameObjects, attaches the script under test, advances
 * time with Host.Step (a frame count and an optional per-frame delta) or Host.Run, then checks
 * transforms, components or saved settings. Shared static state such as the screen size,
 * PlayerPrefs and QualitySettings is written inside the tests that need it. The helper methods
 * Maker and Terrain build a configured component and run its first frame, so each calling test
 * begins from a known starting state.
 */
using System.Linq;
using ExitGames.Client.GUI;
using FxProNS;
using UnityEngine;
using Xunit;

public class SmallScriptsTests : EngineTest
{
	/// <summary>
	/// Every call makes a fresh GameObject, so two components added through Add never share a
	/// transform.
	/// </summary>
	static T Add<T>(string name = "o") where T : Component { return new GameObject(name).AddComponent<T>(); }
	static void Near(Vector3 expected, Vector3 actual, float tolerance = 0.01f)
	{
		// Compares by the distance between the vectors rather than per axis, so the tolerance
		// bounds the whole 3D error.
		Assert.True((expected - actual).magnitude < tolerance, "expected " + expected + ", was " + actual);
	}

	[Fact]
	public void GetActiveIsFalseWhenTheObjectOrAParentIsInactive()
	{
		var parent = new GameObject("parent");
		var child = new GameObject("child");
		child.transform.parent = parent.transform;
		// A freshly parented child under an active parent counts as active.
		Assert.True(child.GetActive());
		parent.SetActive(false);
		Assert.False(child.GetActive());
		parent.SetActive(true);
		child.SetActive(false);
		Assert.False(child.GetActive());
		Assert.True(parent.GetActive());
	}

	/// <summary>
	/// The target aspect is 1.6. A 2000x1000 screen (aspect 2) keeps a width of 1.6/2 = 0.8 and
	/// centres it with x = 0.1. A 1000x1000 screen keeps a height of 1/1.6 = 0.625 and centres it
	/// with y = (1 - 0.625)/2 = 0.1875.
	/// </summary>
	[Theory]
	[InlineData(1600, 1000, 0f, 0f, 1f, 1f)]
	[InlineData(2000, 1000, 0.1f, 0f, 0.8f, 1f)]
	[InlineData(1000, 1000, 0f, 0.1875f, 1f, 0.625f)]
	public void LetterboxFitsTheCameraTo16By10(int width, int height, float x, float y, float w, float h)
	{
		Host.SetScreen(width, height);
		var camera = Add<Camera>();
		camera.gameObject.AddComponent<letterbox>();
		Assert.Equal(x, camera.rect.x, 4);
		Assert.Equal(y, camera.rect.y, 4);
		Assert.Equal(w, camera.rect.width, 4);
		Assert.Equal(h, camera.rect.height, 4);
	}

	[Fact]
	public void RotateobjectStartsAtARandomYawThenTurnsSpeedDegreesPerSecondAboutY()
	{
		var spinner = Add<Rotateobject>();
		spinner.speed = 90f;
		var other = Add<Rotateobject>();
		// The tiny delta lets Start pick each random yaw while adding almost no turn, so the two
		// yaws can be compared.
		Host.Step(1, 0.0001f);
		Assert.NotEqual(other.transform.eulerAngles.y, spinner.transform.eulerAngles.y, 1);
		float yaw = spinner.transform.eulerAngles.y;
		// Five frames of 0.1 s at 90 degrees per second add 45 degrees to the starting yaw.
		Host.Step(5, 0.1f);
		Assert.True(Quaternion.Angle(Quaternion.Euler(0, yaw + 45f, 0), spinner.transform.rotation) < 0.01f);
	}

	[Fact]
	public void LightWaitsDelayThenDimsByDownPerSecondAndStopsAtZero()
	{
		var control = Add<csLightIntancityControl>();
		control._light = control.gameObject.AddComponent<Light>();
		control._light.intensity = 0.6f;
		// The light is unchanged after 0.5 s and reads 0.1 at 1 s. At 1.25 s it is clamped to zero
		// rather than going negative, and it stays at zero on later frames.
		Host.Step(2, 0.25f);
		Assert.Equal(0.6f, control._light.intensity, 4);
		Host.Step(2, 0.25f);
		Assert.Equal(0.1f, control._light.intensity, 4);
		Host.Step(1, 0.25f);
		Assert.Equal(0f, control._light.intensity);
		Host.Step(2, 0.25f);
		Assert.Equal(0f, control._light.intensity);
	}

	/// <summary>
	/// The first 0.25 s frame spawns exactly one copy, parented to the maker and placed at the
	/// maker's world position.
	/// </summary>
	static csPrefebMake Maker(float deadTime)
	{
		var maker = Add<csPrefebMake>("maker");
		maker.transform.position = new Vector3(1, 2, 3);
		maker.MakePrefeb = new GameObject("spark").transform;
		maker.DeadTime = deadTime;
		Host.Step(1, 0.25f);
		Assert.Equal(1, maker.transform.childCount);
		Near(new Vector3(1, 2, 3), maker.transform.GetChild(0).position);
		return maker;
	}

	[Fact]
	public void PrefebMakeReplacesItsCopyEveryDeadTime()
	{
		var maker = Maker(1f);
		var first = maker.transform.GetChild(0);
		Assert.Equal("spark(Clone)", first.name);
		// Elapsed time is 1.0 s here, so the copy still exists. One more frame (1.25 s) destroys
		// it, and the destroyed object then converts to false.
		Host.Step(3, 0.25f);
		Assert.True(first);
		Host.Step(1, 0.25f);
		Assert.False(first);
		// The replacement copy appears a frame after the old one is destroyed, and the source
		// prefab itself is never destroyed.
		Host.Step(1, 0.25f);
		Assert.Equal(1, maker.transform.childCount);
		Assert.True(maker.transform.GetChild(0) != first);
		Assert.True(maker.MakePrefeb);
	}

	[Fact]
	public void PrefebMakeWithNoDeadTimeKeepsItsFirstCopy()
	{
		var maker = Maker(0f);
		var first = maker.transform.GetChild(0);
		// With a DeadTime of zero, 5 s of frames neither destroys nor duplicates the copy.
		Host.Step(20, 0.25f);
		Assert.Equal(1, maker.transform.childCount);
		Assert.True(first == maker.transform.GetChild(0));
	}

	[Fact]
	public void MiniMapEasesBehindThePointAt850PitchedTowardLookat()
	{
		var map = Add<MiniMap>();
		map.lookat = Vector3.zero;
		map.currentPoint = new Vector3(100, 0, 0);
		Host.Step(1);
		Assert.Equal(850f, map.transform.position.y);
		// After one frame the x position is only part of the way to its target, which shows the
		// camera eases toward it instead of jumping.
		Assert.InRange(map.transform.position.x, 0.01f, 10f);
		Host.Run(30f);
		// Offset (-20, 0, 120) in the frame facing +x is (120, 0, 20); the camera looks back along -x.
		Near(new Vector3(220, 850, 20), map.transform.position);
		// A pitch of 20 degrees tilts the view down toward lookat. A yaw of 270 faces along -x.
		Assert.True(Quaternion.Angle(Quaternion.Euler(20, 270, 0), map.transform.rotation) < 0.1f);
		NoExceptions();
	}

	[Fact]
	public void AidotFollowsItsRiderAt750UnlessCrashed()
	{
		var bike = Add<MBike>("bike");
		// The bike is disabled so that only the dot's update moves anything in this test.
		bike.enabled = false;
		var dot = Add<Aidot>("dot");
		dot.AiMotor = bike;
		bike.transform.position = new Vector3(5, 40, 7);
		Host.Step(1);
		// The dot copies the rider's x and z but replaces its height with 750.
		Near(new Vector3(5, 750, 7), dot.transform.position);
		bike.crashed = true;
		bike.transform.position = new Vector3(50, 0, 70);
		Host.Step(1);
		// Once the bike is crashed, the dot keeps its last position even though the bike has
		// moved.
		Near(new Vector3(5, 750, 7), dot.transform.position);
		NoExceptions();
	}

	[Fact]
	public void SetInertiaSetsPoseBodyAndJointLimits()
	{
		var parent = new GameObject("bike");
		// The parent is offset so that the pose checks below show local coordinates being set, not
		// world ones.
		parent.transform.position = new Vector3(10, 0, 0);
		var joint = Add<CharacterJoint>("spine");
		joint.transform.parent = parent.transform;
		var rb = joint.gameObject.AddComponent<Rigidbody>();
		rb.mass = 70f;
		joint.gameObject.AddComponent<set_inertia>();
		Host.Step(1);
		Near(new Vector3(0f, 0.582f, -0.258f), joint.transform.localPosition, 1e-5f);
		Assert.True(Quaternion.Angle(Quaternion.Euler(25, 0, 0), joint.transform.localRotation) < 0.01f);
		Assert.Equal((1f, 0.1f, 0.1f), (rb.mass, rb.drag, rb.angularDrag));
		Assert.Equal(RigidbodyInterpolation.Interpolate, rb.interpolation);
		Assert.Equal(CollisionDetectionMode.Discrete, rb.collisionDetectionMode);
		Assert.Equal((-5f, 5f), (joint.lowTwistLimit.limit, joint.highTwistLimit.limit));
		Assert.Equal((15f, 0.7f), (joint.swing1Limit.limit, joint.swing1Limit.bounciness));
		Assert.Equal((3f, 0.2f), (joint.swing2Limit.limit, joint.swing2Limit.bounciness));
		Assert.True(joint.enableProjection);
	}

	[Fact]
	public void GarageRiderHoldsEveryBodyStillAndProjectsEveryJoint()
	{
		var rider = Add<garageAdamAgrlik>("rider");
		var arm = Add<CharacterJoint>("arm");
		arm.transform.parent = rider.transform;
		var hand = Add<Rigidbody>("hand");
		// The hand is a grandchild of the rider, so the check below also covers bodies deeper than
		// direct children.
		hand.transform.parent = arm.transform;
		var bodies = new[] { arm.gameObject.AddComponent<Rigidbody>(), hand };
		Host.Step(1);
		foreach (var rb in bodies)
		{
			Assert.Equal((true, false), (rb.isKinematic, rb.useGravity));
			Assert.Equal((10f, 0.1f, 0.001f), (rb.mass, rb.drag, rb.angularDrag));
			Assert.Equal(RigidbodyInterpolation.Interpolate, rb.interpolation);
		}
		Assert.True(arm.enableProjection);
	}

	static terrain_quality_mc Terrain(int quality)
	{
		// The saved quality must be written before the component's first frame, because that frame
		// is when the value is read.
		PlayerPrefs.SetInt("quality", quality);
		var terrain = Add<Terrain>("terrain");
		terrain.detailObjectDensity = 0.3f;
		terrain.detailObjectDistance = 33f;
		var mc = terrain.gameObject.AddComponent<terrain_quality_mc>();
		mc.dusukKalite = 0.2f;
		mc.yuksekDistance = 250f; mc.normaDistance = 150f; mc.dusukDistance = 50f;
		Host.Step(1);
		return mc;
	}

	[Fact]
	public void TerrainQualitySetsDetailForSavedQualityAndLeavesOtherValues()
	{
		// Quality 0 to 2 pick the density and distance rows. Quality 3 matches no row, so the
		// values set in Terrain stay as they were.
		var expected = new[] { (1f, 250f), (0.6f, 150f), (0.2f, 50f), (0.3f, 33f) };
		for (int q = 0; q < 4; q++)
		{
			var terrain = Terrain(q).GetComponent<Terrain>();
			Assert.Equal(expected[q], (terrain.detailObjectDensity, terrain.detailObjectDistance));
		}
	}

	[Fact]
	public void LowTerrainQualityButtonSavesZeroPlaysItsSoundAndReappliesTheTerrain()
	{
		var terrain = Terrain(2).GetComponent<Terrain>();
		QualitySettings.SetQualityLevel(3);
		var menu = Add<ops_ter_quality_menu>("menu");
		menu.Terainn = terrain.transform;
		menu.lowQuality = new GameObject("low", typeof(AudioSource));
		// The button saves quality 0 and sets the engine quality level to 0. Reapplying the
		// terrain then gives the quality-0 row (1, 250), not the earlier quality-2 values.
		menu.trrn_qlty_low();
		Assert.Equal(0, PlayerPrefs.GetInt("quality", -1));
		Assert.Equal(0, QualitySettings.GetQualityLevel());
		Assert.True(menu.lowQuality.GetComponent<AudioSource>().isPlaying);
		Assert.Equal((1f, 250f), (terrain.detailObjectDensity, terrain.detailObjectDistance));
	}

	[Fact]
	public void FinishPanelInspectorCopiesLocalPositionAndScaleEachFrame()
	{
		var inspector = Add<finishPanelInspector>("panel");
		for (int i = 0; i < 10; i++)
		{
			inspector.objeler[i] = new GameObject("item" + i);
			inspector.objeler[i].transform.parent = inspector.transform;
		}
		// Moving the panel checks that the recorded values are local and ignore the parent's world
		// offset.
		inspector.transform.position = new Vector3(100, 0, 0);
		Host.Step(1);
		var item = inspector.objeler[9].transform;
		item.localPosition = new Vector3(1, 2, 3);
		item.localScale = new Vector3(2, 2, 2);
		Host.Step(1);
		Assert.Equal(new Vector3(1, 2, 3), inspector.trans[9]);
		Assert.Equal(new Vector3(2, 2, 2), inspector.scale[9]);
		// Entries for items that were not moved hold the zero local position of a new child.
		Assert.Equal(Vector3.zero, inspector.trans[0]);
	}

	[Fact]
	public void GizmoTypeDrawerDrawsEachTypeInItsColour()
	{
		var c = new Vector3(1, 2, 3);
		foreach (GizmoType type in new[] { GizmoType.Cube, GizmoType.WireCube, GizmoType.Sphere, GizmoType.WireSphere })
			GizmoTypeDrawer.Draw(c, type, Color.red, 2f);
		// An unknown type draws nothing, but the colour is still applied.
		GizmoTypeDrawer.Draw(c, (GizmoType)9, Color.green, 2f);
		// Cubes use the size as an edge length, and spheres halve it to get a radius (2 becomes
		// 1).
		Assert.Equal(new[] { ("Cube", c, 2f, Color.red), ("WireCube", c, 2f, Color.red), ("Sphere", c, 1f, Color.red), ("WireSphere", c, 1f, Color.red) },
			Gizmos.drawn);
		Assert.Equal(Color.green, Gizmos.color);
	}

	class Friend : FriendInfo
	{
		public Friend(string name, bool online, string room) { Name = name; IsOnline = online; Room = room; }
	}

	[Fact]
	public void FriendInfoIsInRoomOnlyWhenOnlineWithARoom()
	{
		Assert.Equal("ali\t is: offline", new Friend("ali", false, "room1").ToString());
		Assert.False(new Friend("ali", false, "room1").IsInRoom);
		// An online friend with an empty room reads as on master and is not playing.
		Assert.Equal("ali\t is: on master", new Friend("ali", true, "").ToString());
		Assert.Equal("ali\t is: playing", new Friend("ali", true, "room1").ToString());
		Assert.True(new Friend("ali", true, "room1").IsInRoom);
	}

	[Fact]
	public void BloomHelperParamsDefaults()
	{
		var p = new BloomHelperParams();
		Assert.Equal((EffectsQuality.Low, Color.white), (p.Quality, p.BloomTint));
		// The quality, tint, threshold, intensity and softness fields all carry these defaults
		// from construction.
		Assert.Equal((0.8f, 1.5f, 0.5f), (p.BloomThreshold, p.BloomIntensity, p.BloomSoftness));
	}
}
