/*
 * Emits particles under the bike only while it goes faster than 10 and its front wheel is on the
 * ground.
 */
using UnityEngine;

public class blastfront_MP : MonoBehaviour
{

    private MBike_MP Motor;
    private EllipsoidParticleEmitter emitter;

    void Start()
    {
        Motor = GetComponentInParent<MBike_MP>();
        emitter = GetComponent<EllipsoidParticleEmitter>();
        emitter.emit = false;
    }

    void Update()
    {
        if (Motor.bikeSpeed > 10f && !Motor.isFrontWheelInAir)
        {
            emitter.emit = true;
        }
        else
        {
            emitter.emit = false;
        }
    }
}
