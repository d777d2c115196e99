/*
 * Drives engine, tire and skid audio from the MBike on the same object. Start adds three
 * AudioSources at runtime, plays the start clip on the existing source and begins the looping
 * sounds. Update then sets pitch and volume each frame from the RPM-to-redline ratio, speed and
 * gear. It plays one-shots on a gear change and on a crash. It shares one skid source between
 * sideways sliding and burn-out, tracked by two flags so that ending one does not silence the
 * other. Once the AI script reports the finish line, all four sources are disabled and Update
 * returns early.
 */
using UnityEngine;

public class SFX : MonoBehaviour
{
    MBike linkToBike;
    int lastGear;
    bool crashed;

    public AudioSource highRPMAudio;
    public AudioSource skidSound;
    public AudioSource tireSound;

    AudioSource defaultAudio;

    public AudioClip engineStartSound;
    public AudioClip gearingSound;
    public AudioClip IdleRPM;
    public AudioClip highRPM;
    public AudioClip skid;
    public AudioClip tires;
    public AudioClip crash;

    public float highRpmVolume;
    public float highRpmVolumeOffsett;
    public float highRpmPitch;
    public float highRpmPitchOffset;
    public float idleVolume;
    public float idlePitchOffset;

    public float skidVolume;
    bool pati;
    bool isSkidingRear;

    // Start is called before the first frame update
    void Start()
    {
        // The high-RPM source starts at pitch 0 and volume 0, so it stays silent until Update sets
        // its values from the bike.
        highRPMAudio = gameObject.AddComponent(typeof(AudioSource)) as AudioSource;
        highRPMAudio.loop = true;
        highRPMAudio.playOnAwake = false;
        highRPMAudio.clip = highRPM;
        highRPMAudio.pitch = 0;
        highRPMAudio.volume = 0;
        highRPMAudio.spatialBlend = 1;
        highRPMAudio.minDistance=1.5f;

        // Not looped: one skid clip plays per Play() call, restarted only when a skid or burn-out
        // begins.
        skidSound = gameObject.AddComponent(typeof(AudioSource)) as AudioSource;
        skidSound.loop = false;
        skidSound.playOnAwake = false;
        skidSound.clip = skid;
        skidSound.pitch = 0;
        skidSound.volume = skidVolume;
        skidSound.spatialBlend = 1;

        tireSound = gameObject.AddComponent(typeof(AudioSource)) as AudioSource;
        tireSound.loop = true;
        tireSound.playOnAwake = false;
        tireSound.clip = tires;
        tireSound.pitch = 1;
        tireSound.volume = 0;
        tireSound.spatialBlend = 1;

        // Needs an AudioSource already on this object. It carries the idle loop and every
        // one-shot.
        defaultAudio = GetComponent<AudioSource>();
        linkToBike = GetComponent<MBike>();
        defaultAudio.spatialBlend = 1;

        defaultAudio.PlayOneShot(engineStartSound);
        playEngineWorkSound();
        // Seeding lastGear stops the gear-shift clip from playing on the first frame.
        lastGear = linkToBike.CurrentGear;
    }

    // Update is called once per frame
    void Update()
    {

        if (linkToBike.aiScript.isFinishLine)
        {
            highRPMAudio.enabled = false;
            defaultAudio.enabled = false;
            skidSound.enabled = false;
            tireSound.enabled = false;
            return;
        }


        if (!linkToBike.isRearWheelInAir)
        {

            if (!crashed)
            {
                // The ratio is RPM over redline. For example, 4000/8000 = 0.5 gives pitch 0.5 +
                // idlePitchOffset and volume idleVolume × (0.5 − 0.5) = 0, so the idle fades as
                // RPM rises.
                defaultAudio.pitch = Mathf.Abs(linkToBike.EngineRPM / linkToBike.EngineRedline) + idlePitchOffset;
                defaultAudio.volume = idleVolume * (0.5f - Mathf.Abs(linkToBike.EngineRPM / linkToBike.EngineRedline));
            }
            else
            {
                defaultAudio.pitch = 1;
                defaultAudio.volume = 1;
            }

            // For example, speed 40 in gear 3 gives pitch highRpmPitch × 2 + 3 ×
            // highRpmPitchOffset.
            highRPMAudio.pitch = highRpmPitch * (linkToBike.bikeSpeed * 0.05f) + linkToBike.CurrentGear * highRpmPitchOffset;
            highRPMAudio.volume = Mathf.Clamp01(highRpmVolume * (Mathf.Sqrt(Mathf.Abs(linkToBike.EngineRPM / linkToBike.EngineRedline))) + highRpmVolumeOffsett);

            // Below speed 0.9 the tire loop is muted. At speed 50 its volume is 0.1 + 0.2 = 0.3
            // and its pitch is 0.5 + 2.5 = 3.
            if (Mathf.Abs(linkToBike.bikeSpeed) > 0.9f)
            {
                tireSound.volume = Mathf.Clamp01(0.1f + Mathf.Abs(linkToBike.bikeSpeed) * 0.004f);
                tireSound.pitch = 0.5f + Mathf.Abs(linkToBike.bikeSpeed) * 0.05f;
            }
            else
            {
                tireSound.volume = 0;
            }

        }
        else
        {
            // With the rear wheel off the ground, the engine pitch creeps up 0.01 per second and
            // the tires fall silent.
            highRPMAudio.pitch = highRPMAudio.pitch + 0.01f * Time.deltaTime;
            tireSound.volume = 0;
        }

        // Checked every frame while restartBike is true. The start clip plays, then Invoke calls
        // the loop restarter by name one second later.
        if (linkToBike.restartBike)
        {
            defaultAudio.Stop();
            defaultAudio.pitch = 1;
            defaultAudio.PlayOneShot(engineStartSound);
            Invoke("playEngineWorkSound", 1f);
        }


        if (linkToBike.CurrentGear != lastGear)
        {
            defaultAudio.PlayOneShot(gearingSound, 0.1f);
            lastGear = linkToBike.CurrentGear;
        }

        // The local crashed copy makes the crash clip play once per crash, resetting when the bike
        // recovers.
        if (linkToBike.crashed && !crashed)
        {
            defaultAudio.PlayOneShot(crash, 0.5f);
            crashed = true;
        }
        else if (!linkToBike.crashed && crashed)
        {
            crashed = false;
        }


        // A slide starts only above speed 30, with the rear wheel grounded and sideways stiffness
        // below 1.5.
        if (linkToBike.coll_rearWheel.sidewaysFriction.stiffness < 1.5f && !isSkidingRear && linkToBike.bikeSpeed > 30 && !linkToBike.isRearWheelInAir)
        {
            skidSound.pitch = 1;
            skidSound.volume = 0;
            skidSound.Play();
            isSkidingRear = true;
        }
        else if (linkToBike.coll_rearWheel.sidewaysFriction.stiffness >= 1.5f || linkToBike.isRearWheelInAir)
        {
            if (isSkidingRear)
            {
                skidSound.pitch = 0;
                skidSound.volume = 0;
                skidSound.Stop();
                isSkidingRear = false;
            }

        }

        //    burn out
        if (linkToBike.coll_rearWheel.forwardFriction.stiffness < 1.5f && !pati)
        {
            skidSound.pitch = 1;
            skidSound.volume = 0;
            skidSound.Play();
            pati = true;
        }
        else if (linkToBike.coll_rearWheel.forwardFriction.stiffness >= 1.5f && pati)
        {

            // If a sideways skid is still active, the shared source keeps playing at pitch 1
            // instead of stopping.
            skidSound.pitch = isSkidingRear ? 1 : 0;
            skidSound.volume = 0;
            if (!isSkidingRear) skidSound.Stop();
            pati = false;
        }

        if (isSkidingRear)
        {
            skidSound.volume = Mathf.Clamp01(0.1f + linkToBike.bikeSpeed * 0.015f);
        }

        // Burn-out raises the volume by deltaTime each frame and lowers the pitch toward 0,
        // clamped to 0..1.
        if (pati)
        {
            skidSound.volume += Time.deltaTime;
            skidSound.pitch = Mathf.Clamp01(skidSound.pitch - Time.deltaTime);
        }

    }


    /// <summary>
    /// Called directly from Start and, by name, one second after a restart.
    /// </summary>
    void playEngineWorkSound()
    {
        defaultAudio.clip = IdleRPM;
        defaultAudio.Play();
        highRPMAudio.Play();
        tireSound.Play();
    }
}
