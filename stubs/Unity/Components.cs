// Stand-in for Unity's built-in components: audio, camera, light, terrain, renderers, animator, particle emitter,
// textures, physics objects (they hold values only: nothing moves unless a script or the host moves it) and Gizmos.
using System.Collections.Generic;

namespace UnityEngine
{
	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop, playOnAwake = true;
		public float volume = 1f, pitch = 1f, spatialBlend, minDistance = 1f;
		public bool isPlaying { get; private set; }
		/// <summary>The clips played one-shot, in order (the host part reads them).</summary>
		public readonly List<AudioClip> oneShots = new List<AudioClip>();
		/// <summary>
		/// isPlaying stays true until Stop is called, even for a clip that does not loop, unlike
		/// Unity, which clears it when the clip ends.
		/// </summary>
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
		public void PlayOneShot(AudioClip clip) { oneShots.Add(clip); }
		public void PlayOneShot(AudioClip clip, float volumeScale) { oneShots.Add(clip); }
	}

	public static class AudioListener
	{
		public static float volume = 1f;
	}

	public class Camera : Behaviour
	{
		public Rect rect = new Rect(0, 0, 1, 1);
		public float fieldOfView = 60f;
		public int cullingMask = -1;
		public static Camera main { get { return GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>(); } }
	}

	public class Light : Behaviour { public float intensity = 1f; }

	public class Terrain : Behaviour
	{
		public float detailObjectDensity = 1f, detailObjectDistance = 80f;
	}

	public class Renderer : Component
	{
		public Rendering.ShadowCastingMode shadowCastingMode = Rendering.ShadowCastingMode.On;
		/// <summary>Nothing is rendered: the host part decides whether a renderer counts as seen.</summary>
		public bool isVisible { get; set; }
	}
	public class SkinnedMeshRenderer : Renderer { }

	public enum AvatarIKGoal { LeftFoot, RightFoot, LeftHand, RightHand }
	public class Animator : Behaviour
	{
		public readonly Dictionary<AvatarIKGoal, Vector3> ikPositions = new Dictionary<AvatarIKGoal, Vector3>();
		public readonly Dictionary<AvatarIKGoal, float> ikWeights = new Dictionary<AvatarIKGoal, float>();
		public void SetIKPosition(AvatarIKGoal goal, Vector3 position) { ikPositions[goal] = position; }
		public void SetIKPositionWeight(AvatarIKGoal goal, float value) { ikWeights[goal] = value; }
		public void SetIKRotation(AvatarIKGoal goal, Quaternion rotation) { }
		public void SetIKRotationWeight(AvatarIKGoal goal, float value) { }
		public void SetLookAtPosition(Vector3 position) { }
		public void SetLookAtWeight(float weight) { }
	}

	public class EllipsoidParticleEmitter : Component
	{
		public bool emit;
		
	}

	public class Texture : Object { public int width, height; }
	public class Texture2D : Texture { public Texture2D(int width, int height) { this.width = width; this.height = height; } }

	public enum ForceMode { Force, Impulse, VelocityChange }
	public enum RigidbodyInterpolation { None, Interpolate }
	public enum CollisionDetectionMode { Discrete }

	public class Rigidbody : Component
	{
		public Vector3 velocity, angularVelocity;
		public float mass = 1f, drag, angularDrag = 0.05f;
		public bool isKinematic, useGravity = true;
		public RigidbodyInterpolation interpolation;
		public CollisionDetectionMode collisionDetectionMode;
		public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force)
		{
			// In ForceMode.Force the velocity is left unchanged in this stub, unlike Unity, which
			// adds force divided by mass times the fixed time step at the next physics step.
			if (mode == ForceMode.Impulse) velocity += force / mass;
			else if (mode == ForceMode.VelocityChange) velocity += force;
		}
		public void AddForce(float x, float y, float z, ForceMode mode = ForceMode.Force) { AddForce(new Vector3(x, y, z), mode); }
	}

	public class Collider : Component { }
	public class BoxCollider : Collider { }

	public struct WheelFrictionCurve { public float stiffness; }
	public struct WheelHit { public Vector3 point, normal; }

	public class WheelCollider : Collider
	{
		public float motorTorque, brakeTorque, steerAngle, radius = 0.5f, rpm;
		public WheelFrictionCurve forwardFriction = new WheelFrictionCurve { stiffness = 1f }, sidewaysFriction = new WheelFrictionCurve { stiffness = 1f };
		/// <summary>The host part decides whether the wheel touches ground and where.</summary>
		public bool grounded;
		public WheelHit groundHit;
		public bool GetGroundHit(out WheelHit hit) { hit = grounded ? groundHit : default(WheelHit); return grounded; }
	}

	public struct SoftJointLimit { public float limit, bounciness; }
	public class CharacterJoint : Component
	{
		public SoftJointLimit lowTwistLimit, highTwistLimit, swing1Limit, swing2Limit;
		public bool enableProjection;
	}

	public struct RaycastHit { public Vector3 point, normal; public float distance; }

	public static class Physics
	{
		/// <summary>
		/// Both overloads always report no hit with a default RaycastHit, unlike Unity, which casts
		/// against colliders in the scene.
		/// </summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance) { hit = default(RaycastHit); return false; }
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance, int layerMask) { hit = default(RaycastHit); return false; }
	}


	public static class Gizmos
	{
		public static Color color = Color.white;
		/// <summary>What was drawn, in order: the shape's name, its centre, its size and the colour it was drawn in.</summary>
		public static readonly List<(string shape, Vector3 center, float size, Color color)> drawn = new List<(string, Vector3, float, Color)>();
		public static void DrawCube(Vector3 center, Vector3 size) { drawn.Add(("Cube", center, size.x, color)); }
		public static void DrawWireCube(Vector3 center, Vector3 size) { drawn.Add(("WireCube", center, size.x, color)); }
		public static void DrawSphere(Vector3 center, float radius) { drawn.Add(("Sphere", center, radius, color)); }
		public static void DrawWireSphere(Vector3 center, float radius) { drawn.Add(("WireSphere", center, radius, color)); }
	}
}

namespace UnityEngine.Rendering
{
	public enum ShadowCastingMode { On, ShadowsOnly }
}
