/*
 * Copies the on-screen stick axes into the scene's controlHub every frame; holding key 2 forces
 * full throttle.
 */
using UnityEngine;

public class MobileControls : MonoBehaviour {


	private GameObject ctrlHub;
	private controlHub outsideControls;
	void Start () {
		ctrlHub = GameObject.Find ("gameScenario");
		outsideControls = ctrlHub.GetComponent<controlHub> ();
	}
	
	void Update () {

		if(!Input.GetKey(KeyCode.Alpha2))
		{
			// Forward input is divided by 1.112, so full stick gives about 0.9. Negative input is
			// multiplied back to its full range.
			outsideControls.Vertical = CnControls.CnInputManager.GetAxis ("Vertical") / 1.112f;

			if (CnControls.CnInputManager.GetAxis ("Vertical") < 0) 
			{
				outsideControls.Vertical = outsideControls.Vertical*1.112f;
			}

		}
		outsideControls.Horizontal = CnControls.CnInputManager.GetAxis ("Horizontal");

		if (Input.GetKey (KeyCode.Alpha2)) {
		
			outsideControls.Vertical = 1f;
			
		}
	}
}
