/*
 * Turns trigger contacts of the locally owned bike into restart or crash flags on its parent
 * MBike_MP.
 */
using UnityEngine;

public class CollisionDetection_MP : Photon.MonoBehaviour {

	MBike_MP Motor;
	
	int layerMaskYolaat = 1 << 20;
	int layerMaskFinish = 1 << 21;
	void Start () 
	{
		Motor = GetComponentInParent<MBike_MP> ();

	}
	
	void Update () {
		
	}
	
	void OnTriggerEnter(Collider other)
	{
		if (Motor.isMine == true) {
			if (Motor.crashed == false) {
				// Touching layer 20 requests a restart; touching any other layer above speed 15
				// crashes the bike.
				if ((layerMaskYolaat & 1 << other.gameObject.layer) != 0) {
					Motor.restartBike = true;
				}
				
				if (Motor.bikeSpeed > 15f) {
					if ((layerMaskYolaat & 1 << other.gameObject.layer) == 0) {
						Motor.crashed = true;
					}
				}
			}
		}
	}
}
