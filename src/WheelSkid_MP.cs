using UnityEngine;

/// <summary>
/// Lays skidmarks under this wheel through the shared Skidmarks controller. rb must be set in the
/// inspector.
/// </summary>
[RequireComponent(typeof(WheelCollider))]
public class WheelSkid_MP : MonoBehaviour
{
    [SerializeField]
    private Rigidbody rb;
    [SerializeField]
    private Skidmarks skidmarksController;
    private MBike_MP Motor;

    private WheelCollider wheelCollider;
    private WheelHit wheelHitInfo;
    private const float SKID_FX_SPEED = 0.1f;       // Controls how quickly the skid-marks become transparent
    private const float MAX_SKID_INTENSITY = 20.0f; // Controls how wide the skidmarks can become (determines it by the speed of wheel)
    private const float WHEEL_SLIP_MULTIPLIER = 5f; // Controls how easily skidmarks are created when wheels slip

    private GameObject Hub;

    private int lastSkid = -1; // Array index for the skidmarks controller. Index of last skidmark piece this wheel used


    protected void Awake()
    {
        wheelCollider = GetComponent<WheelCollider>();      //Get the wheel collider for later
        Motor = GetComponentInParent<MBike_MP>();

        // Overrides the serialized value and needs an object named "SkidmarksController".
        skidmarksController = GameObject.Find("SkidmarksController").GetComponent<Skidmarks>();

    }
    protected void LateUpdate()
    {
        //Get the wheelCollider's ground hit values
        if (wheelCollider.GetGroundHit(out wheelHitInfo))
        {
            ApplySkidmarks();
        }
        else
            lastSkid = -1;
    }

    void ApplySkidmarks()
    {
        // Find the local velocity of the wheel
        Vector3 localWheelVelocity = transform.InverseTransformDirection(rb.velocity);
        float wheelSlipAmountSideways = Mathf.Abs(localWheelVelocity.x);

        // If wheel is spinning, we want to show some skidmarks
        float wheelRpm = wheelCollider.radius * ((2 * Mathf.PI) * wheelCollider.rpm / 60);
        float wheelSpinAmountForward = Vector3.Dot(rb.velocity, transform.forward);
        float wheelSlipAmountForward = Mathf.Abs(wheelSpinAmountForward - wheelRpm) * WHEEL_SLIP_MULTIPLIER;
        wheelSlipAmountSideways += wheelSlipAmountForward;

        // This part is just to smooth out the skidmarks based on slip amount
        var intensity = Mathf.Clamp01(wheelSlipAmountSideways / MAX_SKID_INTENSITY);

        // Negative throttle or pebbles always draw marks at full strength.
        if (Motor.Vertical<0f || Motor.pebbles)
        {
            intensity = 1;
        }

        // Apply skidmarks at the position the wheel is touching. Takes velocity into account
        Vector3 skidPoint = wheelHitInfo.point + (rb.velocity * Time.fixedDeltaTime);
        // The returned index chains the next piece onto this strip; -1 starts a new one.
        lastSkid = skidmarksController.AddSkidMark(skidPoint, wheelHitInfo.normal, intensity, lastSkid);
    }
}
