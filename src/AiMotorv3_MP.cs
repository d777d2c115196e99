/*
 * Tracks a bike's progress along a waypoint path and updates its respawn point and direction each
 * physics step. Start collects the waypoints under the scene object named "Path" and records the
 * bike's starting offset from the first of them. FixedUpdate then finds the nearest waypoint in a
 * window around the last one found, works out the next waypoint (wrapping to 0), and writes the
 * respawn data into the MBike_MP component on the same object. Once isFinishLine is set, both
 * wheels are also braked on every step.
 */
using UnityEngine;

public class AiMotorv3_MP : Photon.MonoBehaviour
{

    public Transform[] path;
    public Transform pathGroup;
    public int currentPathObjv2;
    private Vector3 baslangicDeltaVector;
    MBike_MP Motor;
    [System.NonSerialized]
    public float[] zamanKayit;
    [System.NonSerialized]
    public float timeAi;
    [System.NonSerialized]
    public bool isFinishLine;
    [System.NonSerialized]
    public bool isAfterFinish;
    [System.NonSerialized]
    public float zamanSurucu;
    
    denemeZaman dZmn1;

    [System.NonSerialized]
    public denemeBslngc dB1;

    [System.NonSerialized]
    public string motorName;
    /// <summary>
    /// Index of the nearest waypoint found so far; it starts at 0 and is the centre of the search
    /// window.
    /// </summary>
    int pathindex;

    [System.NonSerialized]
    public float tmpMagnitudeDistance = 1000f;
    void Start()
    {
        motorName = transform.name;
        Motor = GetComponent<MBike_MP>();
        pathGroup = GameObject.Find("Path").transform;

        Transform[] pathTransforms = pathGroup.GetComponentsInChildren<Transform>();
        // GetComponentsInChildren includes the group's own transform, so path[0] is the Path
        // object itself, followed by its descendants in hierarchy order.
        path = pathGroup.GetComponentsInChildren<Transform>();
        // Only the x part of this offset is handed to the bike.
        baslangicDeltaVector = Motor.transform.position - path[0].position;
        Motor.baslangicFark = baslangicDeltaVector.x;
        zamanKayit = new float[path.Length];

    }
    void FixedUpdate()
    {

        if (isFinishLine == true)
        {
            Motor.coll_frontWheel.motorTorque = 0;
            Motor.coll_frontWheel.brakeTorque = 100f;
            Motor.coll_rearWheel.motorTorque = 0;
            Motor.coll_rearWheel.brakeTorque = 100f;
        }

        if (Motor.crashed == false && Motor.restartBike == false)
        {
            // Reset high so that any waypoint closer than 5000 units can win; the field keeps the
            // winning distance afterwards.
            tmpMagnitudeDistance = 5000;
            // Only indices from 11 behind to 8 ahead are scanned, because the upper bound is
            // exclusive. Waypoints outside this window are never picked, even when they are
            // physically closer. For example, pathindex 5 scans indices 0 to 13.
            int firstIndex = pathindex - 11;
            if (firstIndex < 0)
            {
                firstIndex = 0;
            }
            int lastIndex = pathindex + 9;
            if (lastIndex > path.Length)
            {
                lastIndex = path.Length;
            }
            for (int i = firstIndex; i < lastIndex; i++)
            {
                Vector3 deltaVector = new Vector3();
                deltaVector = path[i].position - transform.position;
                if (deltaVector.magnitude < tmpMagnitudeDistance)
                {
                    // closest node ..
                    pathindex = i;
                    tmpMagnitudeDistance = deltaVector.magnitude;

                }
            }

        }

        // After the last waypoint, the next one wraps to 0, so progress continues around a closed
        // loop.
        if (pathindex == path.Length - 1)
            currentPathObjv2 = 0;
        else
            currentPathObjv2 = pathindex + 1;


        // When Motor.ai is false, the bike respawns at the nearest waypoint facing the next one.
        // Otherwise it respawns one waypoint further on, facing the one after that, again wrapping
        // to 0.
        if (Motor.ai == false)
        {
            Motor.reSpawnPoint = path[pathindex].position;
            Motor.reSpawnDirection = path[currentPathObjv2].position;
            Motor.reSpanwPointIndex = pathindex;
        }
        else
        {

            Motor.reSpawnPoint = path[currentPathObjv2].position;
            if (currentPathObjv2 != path.Length - 1)
                Motor.reSpawnDirection = path[currentPathObjv2 + 1].position;
            else
                Motor.reSpawnDirection = path[0].position;


            Motor.reSpanwPointIndex = currentPathObjv2;
        }

    }
}
