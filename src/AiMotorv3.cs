/*
 * Steers and throttles a bike along a waypoint path taken from pathGroup's child transforms. Each
 * physics step after dB1.Basladi turns true, GetSteer finds the nearest waypoint close to the last
 * one, aims at the next one and updates Motor's respawn point. Move then picks a throttle from the
 * steering angle and speed. Both values reach Motor only when Motor.ai is true. Before the start
 * the wheels are held braked, and tagged trigger zones set inSector, which freezes Move's
 * throttle.
 */
using UnityEngine;

public class AiMotorv3 : MonoBehaviour {

	Transform aiMotorTransform;
	public Transform[] path;
	public Transform pathGroup;
	/// <summary>
	/// Target waypoint, which GetSteer sets to the one after pathindex, wrapping to 0 after the
	/// last.
	/// </summary>
	public int currentPathObjv2;


	public float steerAngle;
	public int flag;
	public int frenHizLimit = 45;
	public float distFromPath = 3f;
	public float solaDonusAcisiAltSinir = -0.5f;
	public float solaDonusAcisiUstSinir = -0.3f;
	public float sagaDonusAcisiAltSinir = 0.3f;
	public float sagaDonusAcisiUstSinir = 0.5f;
	public float sensorLength = 4f;
	public float frontSensorStartPoint = 1f;
	public float frontSensorSideDist = 0.5f;
	public float frontSensorsAngle = 30f;
	public float sidewaySensorLength = 4f;
	public float avoidSpeed = 10f;
	public float maxSteer = 1f;
	public float topSpeed = 100f;
	public Vector3 steerVector = new Vector3 ();
	public bool inSector;
	public float waitToReverse = 2f;
	public float reverFor = 1.5f;
	public bool isReverseAi;
	private bool frontObject;
	public float reverCount = 0f;
	private float respawnWait = 3f;
	private float respawnCounter = 0f;


	public int indexAralik = 2;
	public int indexDuzelt;
	public float accelarete = 0.0f;
	Vector3 baslangicDeltaVector;
	MBike Motor;
	public float tmpMagnitudeDistance = 1000f;
	/// <summary>
	/// Sized to path.Length in Start and written by GetSteer with timeAi at the target index on
	/// each step.
	/// </summary>
	public float[] zamanKayit;
	public float timeAi;
	public bool isFinishLine;
	public bool isAfterFinish;
	public float zamanSurucu;
	denemeZaman dZmn1;
	public denemeBslngc dB1;
	public string motorName;
	/// <summary>
	/// Nearest waypoint from the last search; the next search only scans within 15 entries of it.
	/// </summary>
	public int pathindex = 0;
	/// <summary>
	/// Torques captured in Start and put back after the race starts, once the pre-start lock has
	/// overwritten them.
	/// </summary>
	float tmpFrontBrakeTorque = 0;
	float tmpFrontMotorTorque = 0;
	float tmpRearBrakeTorque = 0;
	float tmpRearMotorTorque = 0;
	public Transform pos;
	private float damp;
	void Start () 
	{
		pos = new GameObject ().transform;
		motorName = transform.name;
		Motor = GetComponent<MBike> ();

		// Must run before path[0] is read below.
		GetPath ();
		baslangicDeltaVector = Motor.transform.position - path [0].position;
		Motor.baslangicFark = baslangicDeltaVector.x;
		zamanKayit = new float[path.Length]; 
		dB1 = GameObject.Find ("genelOyunScript").GetComponent<denemeBslngc> ();
		flag = 0;
		tmpFrontBrakeTorque = Motor.coll_frontWheel.brakeTorque;
		tmpFrontMotorTorque = Motor.coll_frontWheel.motorTorque;
		tmpRearBrakeTorque = Motor.coll_rearWheel.brakeTorque;
		tmpRearMotorTorque = Motor.coll_rearWheel.motorTorque;
	}

	void FixedUpdate () 
	{
		// Until the start, the wheels get zero drive and brakeTorque 1000, and the respawn point
		// is pinned to path[0] facing path[1], so path needs at least two entries.
		if (dB1.Basladi == false)
		{
			Motor.aiVertical = 0f;
			Motor.coll_frontWheel.motorTorque = 0f;
			Motor.coll_frontWheel.brakeTorque = 1000f;
			Motor.coll_rearWheel.motorTorque = 0f;
			Motor.coll_rearWheel.brakeTorque = 1000f;
			Motor.reSpawnPoint = path [0].position;
			Motor.reSpawnDirection = path [1].position;
			Motor.reSpanwPointIndex = 0;	
		}
		if (dB1.Basladi == true)
		{           
			timeAi += Time.deltaTime;
			// In FixedUpdate Time.deltaTime is the fixed step, so timeAi counts race seconds;
			// during the first 0.1 s the Start torques undo the lock.
			if (timeAi < 0.1f) 
			{
				Motor.coll_frontWheel.motorTorque = tmpFrontMotorTorque;
				Motor.coll_frontWheel.brakeTorque = tmpFrontBrakeTorque;
				Motor.coll_rearWheel.motorTorque = tmpRearMotorTorque;
				Motor.coll_rearWheel.brakeTorque = tmpRearBrakeTorque;
			}
			// GetSteer runs for player bikes too because it keeps their respawn point current. If
			// only isAfterFinish is set, the updates stop and no braking is applied.
			if (isFinishLine == false && isAfterFinish == false) 
			{

				GetSteer ();
				Move ();

				if (Motor.ai == true) 
				{
					Motor.aiVertical = accelarete;
					Motor.aiHorizontal = steerAngle;
				}
			}
			else if (isFinishLine == true) 
			{
				Motor.coll_frontWheel.motorTorque = 0f;
				Motor.coll_frontWheel.brakeTorque = 1000f;
				Motor.coll_rearWheel.motorTorque = 0f;
				Motor.coll_rearWheel.brakeTorque = 1000f;
			}
		}
	}

	void GetPath()
	{
		path = pathGroup.GetComponentsInChildren<Transform>();
	}

	void GetSteer()
	{
		if (path.Length > 0)
		{

			// Written before currentPathObjv2 changes, so the time goes to the previous step's
			// target.
			zamanKayit[currentPathObjv2] = timeAi;

			// While crashed or restarting, pathindex stays frozen and the respawn point stops
			// moving.
			if (Motor.crashed == false && Motor.restartBike == false) 
			{
				tmpMagnitudeDistance = 5000;
				// With pathindex 5 on a 40-point path, indices 0 to 19 are scanned. The test is
				// strict, so on equal distance the earlier index wins.
				int tmpMin = pathindex - 15;
				if (tmpMin < 0)
					tmpMin = 0;
				int tmpMax = pathindex + 15;
				if (tmpMax > path.Length)
					tmpMax = path.Length;
				for (int i = tmpMin; i < tmpMax; i++) 
				{
					Vector3 tmpDistanceDeltaVector = new Vector3();
					tmpDistanceDeltaVector = path [i].position - this.transform.position;
					if ( tmpDistanceDeltaVector.magnitude < tmpMagnitudeDistance) 
					{
						pathindex = i;
						tmpMagnitudeDistance = tmpDistanceDeltaVector.magnitude;
					}
				}
			}
			if (pathindex == path.Length - 1) 
			{
				currentPathObjv2 = 0;
			}
			else 
			{
				currentPathObjv2 = pathindex + 1;
			}

			// The target is lowered to the bike's height, so height differences do not affect the
			// angle, and then taken into local space.
			steerVector = transform.InverseTransformPoint (new Vector3(path [currentPathObjv2].position.x , transform.position.y , path [currentPathObjv2].position.z));

			// Sine of the horizontal angle to the target, from -1 to 1, negative when the target
			// is to the left. A local target at (3, 0, 4) gives 0.6.
			steerAngle = steerVector.x / steerVector.magnitude;

			// Player bikes respawn at the nearest waypoint; AI bikes respawn one waypoint further
			// on, facing the one after it and wrapping to path[0].
			if (!Motor.ai) 
			{
				
				Motor.reSpawnPoint = path [pathindex].position;
				Motor.reSpawnDirection = path [currentPathObjv2].position;
				Motor.reSpanwPointIndex = pathindex;
			}
			else if (Motor.ai) 
			{
				Motor.reSpawnPoint = path [currentPathObjv2].position;
				if (currentPathObjv2 != this.path.Length - 1) 
				{
					Motor.reSpawnDirection = path [currentPathObjv2 + 1].position;
				}

				else 
				{
					Motor.reSpawnDirection = path [0].position;
				}

				Motor.reSpanwPointIndex = currentPathObjv2;
			}

		}
	}



	void Move()
	{
		// Inside a sector, or while isReverseAi is true, accelarete keeps its last value.
		if (Motor.bikeSpeed <= topSpeed && inSector == false ) 
		{
			if (isReverseAi == false) 
			{
				// With the defaults, steerAngle -0.6 gives -1 at speed 50 and 0.9 at speed 40. The
				// left test is strict, and the right test includes 0.5.
				if (steerAngle < solaDonusAcisiAltSinir && Motor.bikeSpeed > frenHizLimit) 
				{
					accelarete = -1;

				} else if ( steerAngle >= sagaDonusAcisiUstSinir && Motor.bikeSpeed > frenHizLimit) 
				{
					accelarete = -1;
				}
				else 
				{
						accelarete =  0.9f;
				}

			}
		}
		else if (Motor.bikeSpeed > topSpeed && inSector == false)
			accelarete = 0f;
		

			
	}

	void Respawn()
	{
		if (Motor.bikeSpeed < 2) {
			respawnCounter += Time.deltaTime;
			accelarete = 0.9f;
			if (respawnCounter >= respawnWait) {
				Motor.crashed = true;
				respawnCounter = 0f;
			}
		}
	}

	void Sensors()
	{
		flag = 0;
		float avoidSenstivity = 0f;
		pos.position = this.transform.position;
		pos.localRotation = Quaternion.Euler (0f, 0f, -1f * this.transform.localRotation.eulerAngles.z);
		RaycastHit hit;

		Vector3 rightAngledDirection;
		rightAngledDirection = Quaternion.AngleAxis (frontSensorsAngle, pos.TransformDirection(Vector3.up)) * pos.TransformDirection(Vector3.forward);
		Vector3 leftAngledDirection;
		leftAngledDirection = Quaternion.AngleAxis (-frontSensorsAngle, pos.TransformDirection(Vector3.up)) * pos.TransformDirection(Vector3.forward);


		pos.position += transform.forward * frontSensorStartPoint;
		if (Physics.Raycast (pos.position, transform.forward, out hit, sensorLength)) {
			flag++;
			accelarete = -0.5f;
		} else {
			accelarete = 0.9f;
		}

		pos.position += transform.right * frontSensorSideDist;
		if (Physics.Raycast (pos.position, transform.forward, out hit, sensorLength)) {
			flag++;
			avoidSenstivity--;
		} else if (Physics.Raycast (pos.position, rightAngledDirection, out hit, sensorLength)) {
			avoidSenstivity -= 0.5f;
			flag++;
		}

		pos.position = this.transform.position;
		pos.position += transform.forward * frontSensorStartPoint;
		pos.position -= transform.right * frontSensorSideDist;
		if (Physics.Raycast (pos.position, transform.forward, out hit, sidewaySensorLength)) {
			flag++;
			avoidSenstivity++;
		} else if (Physics.Raycast (pos.position, leftAngledDirection, out hit, sidewaySensorLength)) {
			flag++;
			avoidSenstivity += 0.5f;
		}

		pos.position = this.transform.position;
		pos.position += transform.forward * frontSensorStartPoint;




		if (avoidSenstivity == 0) 
		{
			if (Physics.Raycast (pos.position, transform.forward, out hit, sensorLength)) {
				frontObject = true;
				if (hit.normal.x < 0) 
				{
					avoidSenstivity = -1f;
				} else 
				{
					avoidSenstivity = 1f;
				}

			} else {
				frontObject = false;
			}
		}

		if (Motor.bikeSpeed < 1 && isReverseAi == false && frontObject == true) 
		{

			reverCount += Time.deltaTime;
			if (reverCount >= waitToReverse) 
			{
				
				reverCount = 0f;
				isReverseAi = true;
			}

		}
		else if (isReverseAi == false) 
		{
			reverCount = 0f;

		}

		if (isReverseAi == true) 
		{
			avoidSenstivity *= -1;
			reverCount += Time.deltaTime;
			if (reverCount >= reverFor) 
			{
				reverCount = 0f;
				isReverseAi = false;

			}
		}
		if (flag != 0) 
		{
			AvoidSteer (avoidSenstivity);
		}
	}

	void AvoidSteer(float senstivity)
	{
		steerAngle = senstivity * Time.deltaTime;
	}

	void OnTriggerStay (Collider other)
	{
		// Terrain leaves inSector unchanged. Any other untagged trigger clears it, even while a
		// tagged one still overlaps.
		if (other.tag == "frenNoktasi") 
		{
			inSector = true;

		} 
		else if (other.tag == "sifirNoktasi") 
		{
			inSector = true;
		}

		else if (other.tag == "fullGaz") 
		{
			inSector = true;
		}


		else if (other.tag == "Terrain")
		{
			
		}
		else  
		{
			inSector = false;
		}
	}

	void OnTriggerExit (Collider other)
	{
		if (other.tag == "frenNoktasi" || other.tag == "sifirNoktasi" || other.tag == "fullGaz") 
		{
			inSector = false;
		}
	}

}
