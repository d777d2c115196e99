/*
 * Sets up this object's rigidbody and CharacterJoint at Start: a fixed local pose tilted 25
 * degrees, mass 1 with light drag, and narrow twist and swing limits with some bounce.
 */
using UnityEngine;

public class set_inertia : MonoBehaviour {
    CharacterJoint joint;
    Rigidbody rb;

    // Use this for initialization
    void Start () {
        rb = GetComponent<Rigidbody>();
        joint = GetComponent<CharacterJoint>();

        transform.localPosition = new Vector3(0f, 0.582f, -0.258f);
        transform.localRotation = Quaternion.Euler(25f, 0f, 0f);
        rb.mass = 1f;
        rb.drag = 0.1f;
        rb.angularDrag = 0.1f;
        rb.interpolation = RigidbodyInterpolation.Interpolate;
        rb.collisionDetectionMode = CollisionDetectionMode.Discrete;
        
        // SoftJointLimit is a struct, so each limit is copied, changed and written back; changing
        // only the copy would leave the joint as it was.
        SoftJointLimit lowTwistLimit = joint.lowTwistLimit;
        lowTwistLimit.limit = -5f;
        joint.lowTwistLimit = lowTwistLimit;

        SoftJointLimit highTwistLimit = joint.highTwistLimit;
        highTwistLimit.limit = 5f;
        joint.highTwistLimit = highTwistLimit;

        SoftJointLimit swing1Limit = joint.swing1Limit;
        swing1Limit.limit = 15f;
        swing1Limit.bounciness = 0.7f;
        joint.swing1Limit = swing1Limit;

        SoftJointLimit swing2Limit = joint.swing2Limit;
        swing2Limit.limit = 3f;
        swing2Limit.bounciness = 0.2f;
        joint.swing2Limit = swing2Limit;
        joint.enableProjection = true;
    }
}
