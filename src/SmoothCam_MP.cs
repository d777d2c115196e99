/*
 * Chase camera that does nothing until setGo is raised, then finds the Campoint and LookAt anchors
 * and follows one of three views. View 0 holds an offset that turns with Campoint0, view 1 trails
 * Campoint1 with per-axis damping and a damped rotation, and view 2 hangs above Campoint1 while
 * motocrash is set. Update handles the one-time activation and Jump toggling between views 0 and 1
 * with a one-second cooldown; LateUpdate picks target, offset and smoothing time for the view and
 * moves the camera.
 */
using UnityEngine;
using Photon;

public class SmoothCam_MP : Photon.MonoBehaviour
{
    #region Private fields:
    private GameObject ctrlHub;
    private controlHub outsideControls;
    private GameObject camPoint2, crashTargetObject, crashCamObject;

    private GameObject camLocation0, camLocation1, lookLocation0, lookLocation1;

    private Transform camLoc0, camLoc1, lookLoc0, lookLoc1, crashCamPoint;

    private Vector3 crashRot;
    private Vector3 crashPos;
    /// <summary>
    /// currentIndex keeps the player's chosen view (0 or 1) while index is forced to 2 in a crash,
    /// so copying it back restores that view once motocrash clears.
    /// </summary>
    private int currentIndex, _index;
    private float _distance, _height;
    /// <summary>
    /// camTimer is the cooldown after a view switch; switching needs it to be exactly 0, which
    /// LateUpdate clamps it to. time is the smoothing time handed to the follow methods.
    /// </summary>
    private float camTimer = 0, time;

    public bool setGo;
    #endregion

    #region Public settings and state:
    /// <summary>
    /// The axis damps multiply the smoothing time in smoothFollow1; distance and height place view
    /// 1 behind and above its anchor.
    /// </summary>
    public float xDamp = 3f, yDamp = 5f, zDamp = 3f, RotDamp = 60f, distance = 1f, height = 0.5f;
    public bool headoff;
    public bool motocrash;


    private bool Go = false;
    #endregion

    #region Public Variables and Components:
    public Camera myCam;
    Transform myT;
    Vector3 velocity = Vector3.zero;
    Transform target, lookat, crashTarget;
    public int index = 1;
    public bool moving = true;
    #endregion

    void Start()
    {
        ctrlHub = GameObject.Find("gameScenario");      // this is the virtual manager where most of the puppets are connected
        outsideControls = ctrlHub.GetComponent<controlHub>();
        myT = transform;
    }

    void Update()
    {             // <-- turns the camera on once setGo has been raised

        // Runs once: all four named objects must exist when setGo is raised, or the .transform
        // reads fail.
        if (setGo && !Go)
        {
            camLocation1 = GameObject.Find("Campoint1");
            camLocation0 = GameObject.Find("Campoint0");
            lookLocation0 = GameObject.Find("LookAt0");
            lookLocation1 = GameObject.Find("LookAt1");
            camLoc0 = camLocation0.transform;
            camLoc1 = camLocation1.transform;
            lookLoc0 = lookLocation0.transform;
            lookLoc1 = lookLocation1.transform;
            currentIndex = index;
            setGo = false;
            Go = true;
        }

        if (!Go) { return; }

        if (!motocrash)
        {
            index = currentIndex;           // the camera indexing from the perspective change, however all the other scripts should use the currentIndex

            if (CnControls.CnInputManager.GetButtonDown("Jump") && index == 0 && camTimer == 0)   // change camera view
            {
                index = 1;
                camTimer = 1f;
                currentIndex = index;
            }
            // The first branch sets camTimer to 1, so this check fails in the same frame and one
            // press cannot switch the view twice.
            if (CnControls.CnInputManager.GetButtonDown("Jump") && index == 1 && camTimer == 0)  // change camera view
            {
                index = 0;
                camTimer = 1f;
                currentIndex = index;
            }
        }
        else
        {
            // Crash forces the overhead view without touching currentIndex.
            index = 2;
        }

    }

    void LateUpdate()
    {
        if (!Go) { return; }


        if (index == 0)
        {
            _distance = 0;
            _height = 0;
            target = camLoc0;
            lookat = lookLoc0;
            // View 0 shrinks the smoothing time each frame down to 0.001, tightening the follow;
            // coming from view 1 (0.1) that takes about 0.1 s, then headoff is set.
            if (time > 0.001) { time -= Time.deltaTime; } else { time = 0.001f; headoff = true; }
            myCam.fieldOfView = 65;

        }
        if (index == 1)
        {
            _distance = -distance;
            _height = height;
            target = camLoc1;
            lookat = lookLoc1;
            // View 1 resets time to 0.1, so each return to view 0 starts its tightening again.
            time = 0.1f; headoff = false;
        }


        if (index == 2)
        {
            // Overhead view: 5 units up and 0.1 along world z from Campoint1, looking at
            // Campoint0, smoothed over 1 second.
            _distance = 0.1f; _height = 5; target = camLoc1; lookat = camLoc0; headoff = false; time = 1;
        }


        _index = index;

        if (index != 1)
            smoothFollow(_index, time, _distance, _height);
        if (index == 1)
            smoothFollow1(_index, time, _distance, _height);

        camTimer -= Time.deltaTime;
        // Clamped to 0 because Update compares camTimer with exactly 0.
        if (camTimer < 0)
        {
            camTimer = 0;
        }
    }


    // smoothFollow variables: time (damping), _distance, _height - all determine the location of the camera compared to the target according to index                                       

    void smoothFollow(int _index, float time, float _distance, float _height)
    {
        if (_index == 0)
        {
            // View 0 rotates the offset with the anchor; the other branch adds it in world axes,
            // so the overhead view does not turn with the bike. Both share the velocity field with
            // smoothFollow1, so speed carries over on a switch.
            Vector3 wantedPos = target.position + (target.rotation * new Vector3(0, _height, _distance));
            Vector3 wantedPosition = Vector3.SmoothDamp(myT.position, wantedPos, ref velocity, time);
            myT.position = wantedPosition;

            myT.LookAt(lookat);
        }
        else
        {
            Vector3 wantedPos2 = target.position + new Vector3(0, _height, _distance);
            Vector3 wantedPosition2 = Vector3.SmoothDamp(myT.position, wantedPos2, ref velocity, time);
            myT.position = wantedPosition2;

            myT.LookAt(lookat);

        }





    }

    void smoothFollow1(int _index, float time, float _distance, float _height)
    {
        Vector3 wantedPos2 = target.position + (target.rotation * new Vector3(0, _height, _distance));
        Vector3 wantedPosition2;
        // With time 0.1 and default damps the smoothing times are 0.3, 0.5 and 0.3 s, so height
        // lags more than the other axes.
        wantedPosition2.x = Mathf.SmoothDamp(myT.position.x, wantedPos2.x, ref velocity.x, xDamp * time);
        wantedPosition2.y = Mathf.SmoothDamp(myT.position.y, wantedPos2.y, ref velocity.y, yDamp * time);
        wantedPosition2.z = Mathf.SmoothDamp(myT.position.z, wantedPos2.z, ref velocity.z, zDamp * time);
        myT.position = wantedPosition2;

        Quaternion wantedRot = Quaternion.LookRotation(lookat.position - myT.position);

        // At 60 fps with RotDamp 60 the factor is 1 and the rotation snaps to the target; Slerp
        // clamps larger factors to 1.
        myT.rotation = Quaternion.Slerp(myT.rotation, wantedRot, RotDamp * Time.deltaTime);

    }

}
