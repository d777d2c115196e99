/*
 * Drives a follow camera that the player cycles through three views with the Jump button; while
 * motocrash is set, it is forced into a fourth, overhead view. Update does a one-time setup
 * whenever setGo is raised: it finds the scene's named camera points and look points and restores
 * the saved view from PlayerPrefs. Update then reads input. LateUpdate turns the chosen index into
 * a target, a look point, an offset and a smooth time, then passes them to one of three follow
 * routines. All the routines share one velocity vector, so motion carries over when the view
 * changes.
 */
using UnityEngine;
using UnityEngine.UI;
using LitJson;
using System;
public class SmoothCam : MonoBehaviour
{

	// first camera setting //
	public float distance1 = 1;
	public float height1 = 0.5f;
	/// <summary>
	/// smoothFollow1 multiplies these by a base time of 0.1. So x1Damp 3 gives a 0.3 s smooth time
	/// and y1Damp 5 gives 0.5 s.
	/// </summary>
	public float x1Damp = 3;
	public float y1Damp = 5;
	public float z1Damp = 3;
	/// <summary>
	/// Rot1Damp times Time.deltaTime is the Lerp factor, and Lerp clamps it to 1. At 60 fps, 60 ×
	/// 0.0167 ≈ 1, so the rotation snaps.
	/// </summary>
	public float Rot1Damp = 60;

	// second camera setting //
	public float distance2 = 0.5f;
	/// <summary>
	/// The second view has the same layout, but smoothFollow2 halves its damp products: x2Damp 3
	/// gives 3 × 0.1 × 0.5 = 0.15 s.
	/// </summary>
	public float height2 = 0.5f;
	public float x2Damp = 3;
	public float y2Damp = 5;
	public float z2Damp = 3;
	public float Rot2Damp = 60;

	public Text camText;
    private Vector2 textPos;

    /// <summary>
    /// Every SmoothDamp call writes this, and it is not reset when the view changes.
    /// </summary>
    private Vector3 velocity = Vector3.zero;
	/// <summary>
	/// Horizontal offset of the wanted position from the target. Only view 0 writes it, and
	/// smoothFollow subtracts it from the look point. View 3 keeps the last value.
	/// </summary>
	private float x = 0; // 0 is the original //
	private float z = 0; // 0 is the original //
	private GameObject ctrlHub;
	private controlHub outsideControls;
	
/// <summary>
/// Views 0 to 2 are chosen by the player; 3 is the crash view. While not crashed, Update copies
/// currentIndex into it every frame, so values set from outside do not last.
/// </summary>
public int index = 1;
	
	/// <summary>
	/// Setting this true makes the next Update run the scene lookup, which then clears it.
	/// </summary>
	[System.NonSerialized]
	public bool moving = true;
	[System.NonSerialized]
	public bool setGo = false;
	/// <summary>
	/// Turns true only after view 0 has counted time down; views 1 to 3 clear it.
	/// </summary>
	[System.NonSerialized]
	public bool headoff = false;
	[System.NonSerialized]
	public bool motocrash = false;
	public Camera myCam;
	private Transform myT;
	private Transform target;
	private Transform lookat;
		//crash;
	private Transform crashTarget;
	private Vector3 crashRot;
	private Vector3 crashPos;
	private float _distance;
	private float _height;
	/// <summary>
	/// Input cooldown: a switch sets it to 1, and LateUpdate reduces it and clamps it at 0. A press
	/// counts only at exactly 0, so the view changes at most once per second.
	/// </summary>
	private float camTimer = 0;
	/// <summary>
	/// Base smooth time for the follow routines. View 0 counts it down from the 0.1 left by views 1
	/// and 2.
	/// </summary>
	private float time;
	private GameObject camPoint2;

	private GameObject crashTargetObject;
	private GameObject crashCamObject;

	 private GameObject camLocation0;
     private GameObject camLocation1;
     private GameObject lookLocation0;
     private GameObject lookLocation1;
     private Transform camLoc0;
     private Transform camLoc1;
     private Transform lookLoc0;
     private Transform lookLoc1;
	private Transform crashCamPoint;
	/// <summary>
	/// The player's chosen view, stored under PlayerPrefs key "cameraIndex". It outlasts the crash
	/// override of index.
	/// </summary>
	private int currentIndex;
	private int _index;
	
	/// <summary>
	/// If gameScenario is absent, Find returns null and GetComponent throws.
	/// </summary>
	void Start (){
		ctrlHub = GameObject.Find ("gameScenario");
		outsideControls = ctrlHub.GetComponent<controlHub> ();
		myT = transform;
	}

	void Update (){
		if (setGo){

            // If any of these names is missing, Find returns null and the .transform reads below
            // throw.
            camLocation1 = GameObject.Find("Campoint1");
            camLocation0 = GameObject.Find("Campoint0");
            lookLocation0 = GameObject.Find("LookAt0");
            lookLocation1 = GameObject.Find("LookAt1");

            	crashTargetObject = GameObject.Find("Target");
               	crashCamObject = GameObject.Find("CrashCamPoint");

            camLoc0 = camLocation0.transform;
            camLoc1 = camLocation1.transform;
            lookLoc0 = lookLocation0.transform;
            lookLoc1 = lookLocation1.transform;

            crashTarget = crashTargetObject.transform;
			crashCamPoint = crashCamObject.transform;

			// Lifts look point 1 by 0.5. Each time setGo is handled, it rises another 0.5.
			lookLoc1.position = new Vector3 (lookLoc1.position.x, lookLoc1.position.y + 0.5f, lookLoc1.position.z);
			
			// GetInt returns 0 when the key is absent, so a first run starts in view 0. The label
			// shows index + 1, which is 1 to 3.
			currentIndex = PlayerPrefs.GetInt("cameraIndex");
			camText.text = (currentIndex + 1).ToString();
            textPos.x = 0.82f;
            textPos.y = 5.12f;
            camText.rectTransform.anchoredPosition = textPos ;
            camText.fontSize = 40;
			
			setGo = false;
		}
		
		if (!motocrash) {
		// Copying currentIndex back each frame undoes the crash value 3 once motocrash clears.
		index = currentIndex;
	
		if (Input.GetButtonDown("Jump") && camTimer == 0){

				index++;
				// Wrapping 3 back to 0 makes Jump cycle through 0, 1, 2.
				if (index == 3){ index = 0;}
				camText.text = (index + 1).ToString();
				camTimer = 1;
			currentIndex = index;
			PlayerPrefs.SetInt("cameraIndex", index);
		}
	}

		if (motocrash) { index = 3; }

	}
	

	 /// <summary>
	 /// Returns early until setup has assigned camLoc1.
	 /// </summary>
	 void LateUpdate (){
		if (camLoc1 == null) { return; }

        if (index == 0){
            _distance = 0;
			_height = 0;
			target = camLoc0;
			lookat = lookLoc0;
			// At 60 fps, counting down from 0.1 takes six frames. After that headoff turns true
			// and the smooth time stays near zero, so the camera sticks to camLoc0.
			if (time > 0.001) { time -= Time.deltaTime; }
			else { headoff = true;}
			myCam.fieldOfView = 65;
		}

		if (index == 1){
			// The distance is negated so the camera sits behind the target along its local z.
			// distance1 1 and height1 0.5 give a local offset of (0, 0.5, −1).
			_distance = -distance1;
			_height = height1;
			target = camLoc1;
			lookat = lookLoc1;
			time = 0.1f;
			headoff = false;
		}

		if (index == 2){
			_distance = -distance2;
			_height = height2;
			target = camLoc1;
			lookat = lookLoc1;
			time = 0.1f;
			headoff = false;
		}

		// The crash view sits 5 above camLoc1 and 0.1 along world z from it, looks at camLoc0, and
		// uses a 1 s smooth time.
		if (index == 3){
			_distance = 0.1f;
			_height = 5;
			target = camLoc1;
			lookat = camLoc0;
			headoff = false;
			time = 1f;	
		}
		
		_index = index;
        
        if (index != 1 & index != 2){ // the normal camera //
			smoothFollow (_index, time, _distance, _height); 
		}
		
        if (index == 1){ // the first customized camera //
			smoothFollow1 (_index, time, _distance, _height);
		}
        
        if (index == 2){ // the second customized camera //
			smoothFollow2 (_index, time, _distance, _height);
		}

		camTimer -= Time.deltaTime;
		if (camTimer < 0) { camTimer = 0; }
	}

	/// <summary>
	/// View 0 rotates its offset by the target's rotation, while view 3 adds its offset in world
	/// axes. View 0's offset is zero, so wantedPos equals the target position and x and z become 0.
	/// </summary>
	void smoothFollow (int _index, float time, float _distance, float _height){

		Vector3 wantedPos;

		if (_index == 0){ 
			wantedPos = target.position + target.rotation * new Vector3(0, _height, _distance);
			x = wantedPos.x - target.position.x;
			z = wantedPos.z - target.position.z;

		} else {

			wantedPos = target.position + new Vector3(0, _height, _distance);
		}

		myT.position = Vector3.SmoothDamp(myT.position, wantedPos, ref velocity, time); 
		myT.LookAt (new Vector3 (lookat.position.x - x, lookat.position.y,  lookat.position.z - z)); // look at //

	}

   
    /// <summary>
    /// Each axis is damped with its own smooth time, then the camera turns toward lookat with a
    /// Lerp scaled by frame time. _index is not read here.
    /// </summary>
    void smoothFollow1 (int _index, float time, float _distance, float _height){

		Vector3 wantedPos = target.position + target.rotation * new Vector3(0, _height, _distance);
		
		Vector3 newPos;
		newPos.x = Mathf.SmoothDamp (myT.position.x, wantedPos.x, ref velocity.x, x1Damp * time);
		newPos.y = Mathf.SmoothDamp (myT.position.y, wantedPos.y, ref velocity.y, y1Damp * time);
		newPos.z = Mathf.SmoothDamp (myT.position.z, wantedPos.z, ref velocity.z, z1Damp * time);
		
		myT.position = newPos;

        Quaternion newRot = Quaternion.LookRotation(lookat.position - myT.position);
        myT.rotation = Quaternion.Lerp(myT.rotation, newRot, Rot1Damp * Time.deltaTime);

    }
    
    /// <summary>
    /// Works like smoothFollow1 with half the smooth times, but turns with Slerp. Its factor is
    /// also clamped to 1.
    /// </summary>
    void smoothFollow2 (int _index, float time, float _distance, float _height){
		
		Vector3 wantedPos = target.position + target.rotation * new Vector3(0, _height, _distance);
		
		Vector3 newPos;
		newPos.x = Mathf.SmoothDamp (myT.position.x, wantedPos.x, ref velocity.x, x2Damp * time * 0.5f);
		newPos.y = Mathf.SmoothDamp (myT.position.y, wantedPos.y, ref velocity.y, y2Damp * time * 0.5f);
		newPos.z = Mathf.SmoothDamp (myT.position.z, wantedPos.z, ref velocity.z, z2Damp * time * 0.5f);
		
		myT.position = newPos;
		
		Quaternion newRot = Quaternion.LookRotation(lookat.position - myT.position);
		myT.rotation = Quaternion.Slerp(myT.rotation, newRot, Rot2Damp * Time.deltaTime);
		
	}

}
