using UnityEngine;

public class Aidot : MonoBehaviour {


	public MBike AiMotor;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Tracks the rider's x and z at height 750, and stays put while it is crashed.
		if(AiMotor.crashed == false)
		this.transform.position = new Vector3 (AiMotor.transform.position.x, 750, AiMotor.transform.position.z);
	}

}
