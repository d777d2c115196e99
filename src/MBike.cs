using UnityEngine;

public class MBike : MonoBehaviour {

	public GameObject Motor;
	public WheelCollider coll_frontWheel;
	public WheelCollider coll_rearWheel;
	public bool ai;
	public AiMotorv3 aiScript;
	public float aiVertical;
	public float aiHorizontal;
	public float Vertical;

	public float bikeSpeed;
	public int CurrentGear = 1;
	public float EngineRPM;
	public float EngineRedline = 9000f;
	public bool isRearWheelInAir;
	public bool pebbles;

	public bool crashed;
	public bool restartBike;
	public bool ragdoll;
	public Vector3 ragdollSpeed;
	public Vector3 reSpawnPoint;
	public Vector3 reSpawnDirection;
	public int reSpanwPointIndex;
	public float baslangicFark;

	public const float maxTorque = 300f;
	public const float maxBrake = 1000f;
	public const float maxSteer = 30f;
	public const float maxSpeed = 140f;
	public const float gearSpeed = 30f;
	public const float grip = 2f;
	public const float slipGrip = 1f;
	public const float slipLimit = 2f;
	public const float restartDelay = 3f;

	Rigidbody rb;
	controlHub outsideControls;
	float crashTime;
	bool restarted;

	void Awake ()
	{
		rb = GetComponent<Rigidbody> ();
		aiScript = GetComponent<AiMotorv3> ();
	}

	void Start ()
	{
		outsideControls = GameObject.Find ("gameScenario").GetComponent<controlHub> ();
		// The player's bike starts the chase camera, which then finds its points on this bike.
		if (!ai)
			GameObject.Find ("MovingCamera").GetComponent<SmoothCam> ().setGo = true;
	}

	void FixedUpdate ()
	{
		// Kept while riding, so hareket finds the speed of the crash even in a frame without a physics step.
		if (!crashed)
			ragdollSpeed = rb.velocity;
		crashTime = Crash (crashed, crashTime, ref restartBike);
		bikeSpeed = Speed (rb);
		CurrentGear = Gear (bikeSpeed, EngineRedline, out EngineRPM);
		WheelHit hit;
		isRearWheelInAir = !coll_rearWheel.GetGroundHit (out hit);
		pebbles = Skid (coll_rearWheel, rb, isRearWheelInAir);

		Vertical = crashed ? 0f : ai ? aiVertical : outsideControls.Vertical;
		float horizontal = crashed ? 0f : ai ? aiHorizontal : outsideControls.Horizontal;
		// Before the start and at the finish line AiMotorv3 holds the wheels with its brakes.
		if (aiScript.dB1.Basladi && !aiScript.isFinishLine)
			Drive (coll_frontWheel, coll_rearWheel, Vertical, horizontal, bikeSpeed);
	}

	void Update ()
	{
		// Stays raised for one frame after the respawn so every script sees it.
		if (restartBike)
		{
			restarted = !restarted;
			if (restarted)
			{
				Respawn (transform, rb, reSpawnPoint, reSpawnDirection);
				crashed = false;
			}
			else
				restartBike = false;
		}
	}

	public static float Speed (Rigidbody rb)
	{
		// The HUD shows it through a table of the whole numbers below 150.
		float speed = rb.velocity.magnitude * 3.6f;
		return speed > 149f ? 149f : speed;
	}

	public static int Gear (float speed, float redline, out float rpm)
	{
		rpm = redline * (0.2f + 0.8f * (speed % gearSpeed) / gearSpeed);
		return (int)(speed / gearSpeed) + 1;
	}

	public static void Drive (WheelCollider front, WheelCollider rear, float vertical, float horizontal, float speed)
	{
		rear.motorTorque = vertical > 0f && speed < maxSpeed ? vertical * maxTorque : 0f;
		front.brakeTorque = rear.brakeTorque = vertical < 0f ? -vertical * maxBrake : 0f;
		front.steerAngle = horizontal * maxSteer;
	}

	// Lowers the rear grip while the wheel spins (forward) or skids (sideways or locked); returns whether it spins.
	public static bool Skid (WheelCollider rear, Rigidbody rb, bool inAir)
	{
		Vector3 v = rear.transform.InverseTransformDirection (rb.velocity);
		float slip = rear.radius * 2f * Mathf.PI * rear.rpm / 60f - v.z;
		bool spin = !inAir && slip > slipLimit;
		bool skid = !inAir && (slip < -slipLimit || Mathf.Abs (v.x) > slipLimit);
		WheelFrictionCurve f = rear.forwardFriction;
		f.stiffness = spin ? slipGrip : grip;
		rear.forwardFriction = f;
		f = rear.sidewaysFriction;
		f.stiffness = skid ? slipGrip : grip;
		rear.sidewaysFriction = f;
		return spin;
	}

	public static float Crash (bool crashed, float crashTime, ref bool restartBike)
	{
		if (!crashed)
			return 0f;
		crashTime += Time.fixedDeltaTime;
		if (crashTime > restartDelay)
			restartBike = true;
		return crashTime;
	}

	public static void Respawn (Transform t, Rigidbody rb, Vector3 point, Vector3 direction)
	{
		t.position = point;
		t.rotation = Quaternion.LookRotation (direction - point);
		rb.velocity = Vector3.zero;
		rb.angularVelocity = Vector3.zero;
	}
}
