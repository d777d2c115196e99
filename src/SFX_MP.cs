/*
 * Drives a bike's engine, tire and skid sounds from the state of the MBike_MP on the same object.
 * Start adds three AudioSources, uses the object's own AudioSource for the start, idle, gear and
 * crash clips, and starts the loops through playEngineWorkSound. Each Update maps RPM and speed to
 * pitch and volume, plays one-shots on restart, gear change and crash, and drives one skid source
 * shared by sideways and forward skids, each tracked by its own flag.
 */
using UnityEngine;

public class SFX_MP : MonoBehaviour
{

    /// <summary>
    /// Found in Start and read by every Update, so the MBike_MP must sit on this same object.
    /// </summary>
    private MBike_MP linkToBike;
    /// <summary>
    /// Gear seen on the previous frame; any difference plays the shift sound once.
    /// </summary>
    private int lastGear;
    /// <summary>
    /// Local copy of the bike's crash flag, so the crash clip plays once per crash instead of every
    /// frame.
    /// </summary>
    private bool crashed;


    //Store the Engine Sound Loop Cycle as a separate clip
    public AudioSource highRPMAudio;
    public AudioSource skidSound;
    public AudioSource tireSound;
    private AudioSource defaultAudio;

    // Store the engine sounds
    public AudioClip engineStartSound;
    public AudioClip gearingSound;
    public AudioClip IdleRPM;
    public AudioClip highRPM;
    public AudioClip skid;
    public AudioClip tires;
    public AudioClip crash;
    // Store the RPM volume and pitch offset here temporarily
    public float highRpmVolume;
    public float highRpmVolumeOffsett;
    public float highRpmPitch;
    public float highRpmPitchOffset;

    public float idleVolume;
    public float idlePitchOffset;

    public float skidVolume = 0;
    /// <summary>
    /// Set while the forward skid owns skidSound; it fades the sound in at the end of Update.
    /// </summary>
    private bool pati;
    /// <summary>
    /// Set while the sideways skid owns skidSound.
    /// </summary>
    private bool isSkidingRear;

    void Start()
    {

        // Starts silent at pitch 0; Update sets both before it is heard. spatialBlend 1 makes the
        // source fully 3D.
        highRPMAudio = gameObject.AddComponent(typeof(AudioSource)) as AudioSource;

        highRPMAudio.loop = true;
        highRPMAudio.playOnAwake = false;
        highRPMAudio.clip = highRPM;
        highRPMAudio.pitch = 0.0f;
        highRPMAudio.volume = 0;
        highRPMAudio.spatialBlend = 1;
        highRPMAudio.minDistance = 1.5f;

        // Not looping: each new skid restarts the clip with Play.
        skidSound = gameObject.AddComponent(typeof(AudioSource)) as AudioSource;

        skidSound.loop = false;
        skidSound.playOnAwake = false;
        skidSound.clip = skid;
        skidSound.pitch = 0.0f;
        skidSound.volume = skidVolume;
        skidSound.spatialBlend = 1;

        tireSound = gameObject.AddComponent(typeof(AudioSource)) as AudioSource;

        tireSound.loop = true;
        tireSound.playOnAwake = false;
        tireSound.clip = tires;
        tireSound.pitch = 1;
        tireSound.volume = 0;
        tireSound.spatialBlend = 1;

        //The default audio source plays the idle engine sound
        defaultAudio = GetComponent<AudioSource>();

        linkToBike = GetComponent<MBike_MP>();

        defaultAudio.spatialBlend = 1;
        // The start clip plays as a one-shot, so playEngineWorkSound can swap the source's clip to
        // IdleRPM right after without cutting it off.
        defaultAudio.PlayOneShot(engineStartSound);

        playEngineWorkSound();

        // Seeded with the current gear so the first Update does not play a shift sound.
        lastGear = linkToBike.CurrentGear;

    }


    void Update()
    {
        //Update pitch and Volume based on RPMs
        if (!linkToBike.isRearWheelInAir)
        {
            if (!crashed)                           //if bike has crashed, idle will be at max volume
            {
                // Example: RPM 1500 with redline 6000 gives ratio 0.25, pitch 0.25 +
                // idlePitchOffset and volume idleVolume * 0.25; at ratio 0.5 the volume reaches 0,
                // so the idle layer fades out as RPM climbs.
                defaultAudio.pitch = Mathf.Abs(linkToBike.EngineRPM / linkToBike.EngineRedline) + idlePitchOffset;
                defaultAudio.volume = idleVolume * (0.5f - Mathf.Abs(linkToBike.EngineRPM / linkToBike.EngineRedline));
            }
            else
            {
                defaultAudio.pitch = 1;
                defaultAudio.volume = 1;
            }

            // Pitch follows speed and gear, not RPM: speed 40 in gear 2 gives highRpmPitch * 2 + 2
            // * highRpmPitchOffset.
            highRPMAudio.pitch = highRpmPitch * ((linkToBike.bikeSpeed) * 0.05f) + linkToBike.CurrentGear * highRpmPitchOffset;
            // Volume grows with the square root of the RPM ratio: ratio 0.25 gives highRpmVolume *
            // 0.5 + offset, clamped to 0..1.
            highRPMAudio.volume = Mathf.Clamp01(highRpmVolume * Mathf.Sqrt(Mathf.Abs(linkToBike.EngineRPM / linkToBike.EngineRedline)) + highRpmVolumeOffsett);

            if (Mathf.Abs(linkToBike.bikeSpeed) > 0.9f)
            {
                // Example: speed 100 gives volume 0.5 and pitch 5.5; below 0.9 the tire loop is
                // muted.
                tireSound.volume = Mathf.Clamp01(0.1f + Mathf.Abs(linkToBike.bikeSpeed) * 0.004f);
                tireSound.pitch = 0.5f + Mathf.Abs(linkToBike.bikeSpeed) * 0.05f;
            }
            else
            {
                tireSound.volume = 0f;
            }
        }
        else                                                //if rear wheel is in air increase pitch of high rpm sound
        {                                                   //and mute the tire sound
            // In the air the pitch keeps its last grounded value and creeps up 0.01 per second.
            highRPMAudio.pitch += 0.01f * Time.deltaTime;
            tireSound.volume = 0f;
        }

        //Restart the engine sound when the bike is restarted
        if (linkToBike.restartBike)
        {
            defaultAudio.Stop();
            defaultAudio.pitch = 1;
            defaultAudio.PlayOneShot(engineStartSound);
            // The idle, high-RPM and tire loops resume one second later, after the start clip.
            Invoke("playEngineWorkSound", 1.0f);
        }

        if (linkToBike.CurrentGear != lastGear)
        {
            defaultAudio.PlayOneShot(gearingSound, 0.1f);
            lastGear = linkToBike.CurrentGear;
        }

        if (linkToBike.crashed && !crashed)
        {
            defaultAudio.PlayOneShot(crash, 0.5f);
            crashed = true;
        }
        else if (!linkToBike.crashed && crashed)
        {
            crashed = false;
        }

        // A sideways skid starts only on a grounded rear wheel going faster than 30 with sideways
        // stiffness under 1.5; it starts at volume 0 and the volume block below sets it the same
        // frame.
        if (linkToBike.coll_rearWheel.sidewaysFriction.stiffness < 1.5f && !isSkidingRear && linkToBike.bikeSpeed > 30 && !linkToBike.isRearWheelInAir)
        {
            skidSound.pitch = 1;
            skidSound.volume = 0f;
            skidSound.Play();
            isSkidingRear = true;
        }
        else if (linkToBike.coll_rearWheel.sidewaysFriction.stiffness >= 1.5f || linkToBike.isRearWheelInAir)
        {
            // Stops only a sound this branch started; rising stiffness or leaving the ground ends
            // it.
            if (isSkidingRear)
            {
                skidSound.pitch = 0;
                skidSound.volume = 0f;
                skidSound.Stop();
                isSkidingRear = false;
            }

        }

        // Shares skidSound with the sideways skid, so the sideways Stop cuts this sound; this
        // branch stops it only when no sideways skid goes on.
        if (linkToBike.coll_rearWheel.forwardFriction.stiffness < 1.5f && !pati)
        {
            skidSound.pitch = 1;
            skidSound.volume = 0f;
            skidSound.Play();
            pati=true;
        }
        else if (linkToBike.coll_rearWheel.forwardFriction.stiffness >= 1.5f && pati)
        {
            // If a sideways skid is still active the sound keeps playing at pitch 1; otherwise it
            // stops.
            skidSound.pitch = isSkidingRear ? 1 : 0;
            skidSound.volume = 0f;
            if (!isSkidingRear) skidSound.Stop();
            pati=false;
        }

        if (isSkidingRear)
        {
            // Example: speed 40 gives 0.1 + 0.6 = 0.7; from about speed 60 it is clamped at 1.
            skidSound.volume = Mathf.Clamp01(0.1f + linkToBike.bikeSpeed * 0.015f);
        }

        if(pati)
        {
            // While a forward skid lasts, volume rises by deltaTime and pitch falls toward 0, so
            // the sound fades in and drops in pitch over about a second; with both skids active
            // this adds to the volume just set.
            skidSound.volume+=Time.deltaTime;
            skidSound.pitch = Mathf.Clamp01(skidSound.pitch - Time.deltaTime);
        }
    }
    /// <summary>
    /// Called from Start and again by name through Invoke after a restart, so the name must stay in
    /// step with that string.
    /// </summary>
    void playEngineWorkSound()
    {
        defaultAudio.clip = IdleRPM;
        defaultAudio.Play();
        highRPMAudio.Play();
        tireSound.Play();
    }

}
