/*
 * Drives a camera between a fixed view and a chase view, toggled by the "Jump" button, and flies
 * it to a crash view while motocrash is set. Start fetches the controlHub on "gameScenario", whose
 * Vertical input zooms the chase view. Setting setGo looks up the Campoint anchors and snaps into
 * place, so it must happen before any switch. Switches run coroutines that ease the position over
 * several frames while moving is true. LateUpdate places the camera only once moving is false.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;





public class MovingCam : MonoBehaviour {

	public Transform[] target;
	Transform crashTarget;
	public float distance = 4.0f;
	public float height = 1.0f;
	public float heightDamping = 2.0f;
	public float rotationDamping = 3.0f;
	public float time = 2.0f;
	public bool moving = true;
	public Camera backCamera;
	public bool motocrash;
	/// <summary>
	/// Cooldown in seconds. A switch sets it to 1 and LateUpdate counts it down and clamps it at 0.
	/// Jump only acts when it is exactly 0.
	/// </summary>
	float camTimer;
	public bool setGo;




	GameObject ctrlHub;
	controlHub outsideControls;


	Vector3 startTarget;
	Vector3 endTarget;
	Transform tempTarget;

	GameObject camPoint2;
	GameObject crashTargetObject;
	GameObject crashCamObject;
	GameObject camLocation0;

	Transform camLoc0;
	public Transform camLoc1;
	Transform crashCamPoint;
	int currentIndex = 0;
	public int index=0;






	// Use this for initialization
	void Start () {

		ctrlHub = GameObject.Find ("gameScenario");
		outsideControls = ctrlHub.GetComponent<controlHub> ();


	
	}
	
	// Update is called once per frame
	void Update () {


		if (setGo == true) {

			crashCamObject = GameObject.Find ("Campoint2");
			crashTargetObject = GameObject.Find ("Campoint2");
			camLocation0 = GameObject.Find ("Campoint0");
			camLoc0 = camLocation0.transform;

			crashCamPoint = crashCamObject.transform;
			crashTarget = crashTargetObject.transform;

			SnapToPosition (index);
			setGo = false;


		}

		if (motocrash == false) {
			
		

			// Both checks run in the same frame. After the first sets index to 1, camTimer is 1,
			// so the second cannot switch straight back.
			if (CnControls.CnInputManager.GetButtonDown ("Jump")  && index == 0 && camTimer == 0f ) {
				index = 1;
				camTimer = 1.0f;

				moving = true;
				StartCoroutine (MoveToPosition01 (index, time));

			}
			if (CnControls.CnInputManager.GetButtonDown ("Jump") && index == 1 && camTimer == 0f ) {
				index = 0;
				camTimer = 1.0f;
				moving = true;
				StartCoroutine (MoveToPosition10 (index, time));

			}

		} else {
			// While motocrash stays true, this starts a crash coroutine every frame. The extra
			// ones exit at once while currentIndex is 2.
			moving = true;
			camTimer = 1.0f;
			StartCoroutine (MoveToPositionCrash (2, time));




		}
	}

	void LateUpdate () {

		camTimer = camTimer - Time.deltaTime;

		if (camTimer < 0f) {
			camTimer = 0f;
		}

	



		// In the chase view, Vertical changes the field of view by 20 degrees per second, clamped
		// to 50–85. It then drifts toward 60 at 10 per second, so 70 with no input and dt 0.02
		// becomes 69.8.
		if (index == 1 & moving == false) {



			backCamera.fieldOfView = backCamera.fieldOfView + (outsideControls.Vertical * 20 * Time.deltaTime);

			if (backCamera.fieldOfView > 85f) {
				backCamera.fieldOfView = 85f;

			}

			if (backCamera.fieldOfView < 50f) {
				backCamera.fieldOfView = 50f;

			}

			if (backCamera.fieldOfView < 60f) {

				backCamera.fieldOfView = backCamera.fieldOfView = backCamera.fieldOfView + (10 * Time.deltaTime);
			} 
			if (backCamera.fieldOfView > 60f) {
				
				backCamera.fieldOfView = backCamera.fieldOfView = backCamera.fieldOfView - (10 * Time.deltaTime);

			} 





		}

		if (index == 0 && moving == false) {
			backCamera.fieldOfView = 65;
		}


		// Stops here when the target for the current view is unassigned or destroyed.
		if (!target [index])
			return;

		if (index == 0 && moving == false) {

			transform.position = camLoc0.position;

			transform.rotation = camLoc0.rotation;

			transform.LookAt (target [0]);

		}

		// Chase view: yaw and height ease toward those of target[1] using the damping rates. The
		// camera sits distance units behind that yaw and looks at target[0]. With yaw 0 and
		// distance 4, it sits at target[1] minus 4 on z.
		if (index == 1 && moving == false) {

			float wantedRotationAngle = target [1].eulerAngles.y;
			float wantedHeight = target [1].position.y + height;

			float currentRotationAngle = transform.eulerAngles.y;
			float currentHeight = transform.position.y;

			currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);

			currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);

			var currentRotation = Quaternion.Euler (0, currentRotationAngle, 0);

			transform.position = target [1].position;

			transform.position -= currentRotation * Vector3.forward * distance;

			transform.position = new Vector3 (transform.position.x, currentHeight, transform.position.z);

			transform.LookAt (target [0]);
		

		}





	}


	/// <summary>
	/// Records the index so that a later coroutine for the same view exits early. Clearing moving
	/// hands control to LateUpdate.
	/// </summary>
	void SnapToPosition (int index) {

		currentIndex = index;
		if (index == 0) {
			
			transform.position = camLoc0.position;
			transform.rotation = camLoc0.rotation;
		}
		if (index == 1) {
			transform.position = camLoc1.position;

			transform.rotation = camLoc1.rotation;
		}
		moving = false;
	}

	/// <summary>
	/// Each frame, moves 10% of the remaining gap toward camLoc1 until time seconds have passed.
	/// After 10 frames, about 0.9^10 ≈ 35% of the gap is left. Rotation comes only from LookAt.
	/// </summary>
	IEnumerator MoveToPosition01 (int index, float time){

		if (currentIndex == index) {
			yield break;
		} else {

			currentIndex = index;
			float elapsedTime = 0;  
			while (elapsedTime < time){

				Vector3 startPosition = transform.position;

				{
					Vector3 endPosition = camLoc1.position;
	

					transform.position = Vector3.Lerp (startPosition, endPosition, 0.1f);

					transform.LookAt (target [0]);


					yield return new WaitForEndOfFrame ();

				}
				elapsedTime += Time.deltaTime;

			}
			moving = false;



		}

	}

	/// <summary>
	/// Same easing toward camLoc0, but it snaps and finishes once the signed z gap (end minus
	/// current) falls below 0.1. The gap is logged every frame.
	/// </summary>
	IEnumerator MoveToPosition10 (int index, float time){

		if (currentIndex == index) {
			yield break;
		} else{
			currentIndex = index;
			float elapsedTime = 0;  
			while (elapsedTime < time){
				Vector3 startPosition = transform.position;


				{
					Vector3 endPosition = camLoc0.position;

					float fark = endPosition.z - startPosition.z;

                    Debug.Log(fark);


					if (endPosition.z - startPosition.z < 0.1f) {
						
						transform.position = endPosition;

						moving = false;
						yield break;
					}

					transform.position = Vector3.Lerp (startPosition, endPosition, 0.1f);

					transform.LookAt (target [0]);


					yield return new WaitForEndOfFrame ();

				}
				elapsedTime += Time.deltaTime;

			}
			moving = false;



		}

	}


	/// <summary>
	/// Eases 0.2% per frame toward a point 4 units above Campoint2 while looking at it. At the end,
	/// currentIndex is reset to the index field, so the crash move can start again.
	/// </summary>
	IEnumerator MoveToPositionCrash (int index, float time){

		if (currentIndex == index) {
			yield break;
		} else {

			currentIndex = index;
			float elapsedTime = 0;  
			while (elapsedTime < time){

				Vector3 startPosition = transform.position;

				{
					Vector3 endPosition = crashCamPoint.position + new Vector3 (0, 4, 0);
			

					transform.position = Vector3.Lerp (startPosition, endPosition, 0.002f);

					transform.LookAt (crashTarget);


					yield return new WaitForEndOfFrame ();

				}
				elapsedTime += Time.deltaTime;

			}
			currentIndex = this.index;
			moving = false;



		}

	}

}
