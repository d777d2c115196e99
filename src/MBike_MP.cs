using UnityEngine;

public class MBike_MP : Photon.MonoBehaviour {

	public WheelCollider coll_frontWheel;
	public WheelCollider coll_rearWheel;
	public bool ai;
	public float Vertical;

	public float bikeSpeed;
	// The gear at rest, which SFX_MP reads in its Start before the first FixedUpdate.
	public int CurrentGear = 1;
	public float EngineRPM;
	public float EngineRedline = 9000f;
	public bool isRearWheelInAir;
	public bool isFrontWheelInAir;
	public bool pebbles;

	public bool crashed;
	public bool restartBike;
	public Vector3 reSpawnPoint;
	public Vector3 reSpawnDirection;
	public int reSpanwPointIndex;
	public float baslangicFark;

	public bool isMine { get { return photonView.isMine; } }

	Rigidbody rb;
	controlHub outsideControls;
	float crashTime;
	bool restarted;

	void Awake ()
	{
		rb = GetComponent<Rigidbody> ();
	}

	void Start ()
	{
		outsideControls = GameObject.Find ("gameScenario").GetComponent<controlHub> ();
	}

	void FixedUpdate ()
	{
		crashTime = MBike.Crash (crashed, crashTime, ref restartBike);
		bikeSpeed = MBike.Speed (rb);
		CurrentGear = MBike.Gear (bikeSpeed, EngineRedline, out EngineRPM);
		WheelHit hit;
		isRearWheelInAir = !coll_rearWheel.GetGroundHit (out hit);
		isFrontWheelInAir = !coll_frontWheel.GetGroundHit (out hit);
		pebbles = MBike.Skid (coll_rearWheel, rb, isRearWheelInAir);

		if (isMine)
		{
			Vertical = crashed ? 0f : outsideControls.Vertical;
			MBike.Drive (coll_frontWheel, coll_rearWheel, Vertical, crashed ? 0f : outsideControls.Horizontal, bikeSpeed);
		}
	}

	void Update ()
	{
		if (restartBike)
		{
			restarted = !restarted;
			if (restarted)
			{
				MBike.Respawn (transform, rb, reSpawnPoint, reSpawnDirection);
				crashed = false;
			}
			else
				restartBike = false;
		}
	}
}
