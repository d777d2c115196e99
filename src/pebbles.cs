/*
 * Drives a particle emitter on the bike that throws pebbles only while the rear wheel is on the
 * ground and either MBike.pebbles is set or Vertical is negative above speed 5.
 */
using UnityEngine;

public class pebbles : MonoBehaviour {

	MBike Motor;

	float rot;
	EllipsoidParticleEmitter emitter;

	// Use this for initialization
	void Start () {
		Motor=GetComponentInParent<MBike>();
		emitter=GetComponent<EllipsoidParticleEmitter>();
		emitter.emit=false;
	}
	
	// Update is called once per frame
	void Update () {

		// Pitches the emitter by minus twice the bike's roll angle, so a roll of 10 degrees gives
		// -20.
		rot=-2*Motor.transform.localRotation.eulerAngles.z;
		this.transform.localRotation=Quaternion.Euler(rot,0,0);
		if(Motor.isRearWheelInAir==false){
		if (Motor.pebbles || (Motor.Vertical<0 && Motor.bikeSpeed>5)) {
				
				emitter.emit=true;
		} 
		else {emitter.emit=false;}
		}else{
			emitter.emit=false;
		}
		
		
	}
}
