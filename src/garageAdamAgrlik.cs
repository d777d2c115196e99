/*
 * On start, freezes every Rigidbody under this object by making it kinematic with gravity off, and
 * turns on projection for each CharacterJoint. The mass and drag values only matter if a body is
 * later made non-kinematic.
 */
using UnityEngine;

public class garageAdamAgrlik : MonoBehaviour {

    // Use this for initialization
    void Start()
    {
        foreach (Rigidbody rb in this.GetComponentsInChildren<Rigidbody>())
        {
            rb.isKinematic = true;
            rb.interpolation = RigidbodyInterpolation.Interpolate;
            rb.mass = 10.0f;
            rb.drag = 0.1f;
            rb.angularDrag = 0.001f;
            rb.useGravity = false;
        }

       
        foreach (CharacterJoint cj in this.GetComponentsInChildren<CharacterJoint>())
        {
            cj.enableProjection = true;
        }
    }

    // Update is called once per frame
    void Update () {
		
	}
}
