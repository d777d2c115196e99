/*
 * Drives a rider on a motorbike, turning the parent bike's speed, throttle, roll and pitch into
 * foot-down, body-lean and pose changes each frame, and switches the rider into a physics ragdoll
 * when the bike crashes. FixedUpdate casts rays from the two foot gyro transforms to find ground
 * points. Update turns bike state into a table index and moves the IK targets and the rider's
 * local transform. OnAnimatorIK passes those targets to the Animator. The three callbacks share
 * the foot offsets, the ray results and the ragdoll flag, and each does nothing for an AI bike
 * whose renderer is not visible.
 */
using UnityEngine;
using System.Collections.Generic;

public class hareket : MonoBehaviour
{
   
    MBike Motor;
    Animator oynator;
    GameObject hip;
    GameObject head;
    Rigidbody rbhip;
    GameObject gameCam;
    SmoothCam cameraScript;
    Vector3 hipStart;
    Vector3 gazRightNormAngle;
    Vector3 gazRightNormtransform;
    public Transform fakeCharPhysJoint;
    public Transform IK_rightHandTarget;
    public Transform IK_leftHandTarget;
    int IK_rightWeight = 1;
    int IK_leftWeight = 1;
    Transform lookPoint;
    public Transform camPoint;
    public Transform poi01;
    public float distanceToPoi;
    Vector3 gaz_aci;
    Vector3 gazt;
    
    /// <summary>
    /// Lookup table indexed by durum, where each entry is a bit set: 128 and 64 make the left and
    /// right foot reach for the ground, 32 is read into xup, 16 and 8 drive sideways lean, and 4
    /// and 2 drive twist. durum can reach 37 (32 + 4 + 1), so the array needs at least 38 entries.
    /// </summary>
    public int[] Durum;

    public bool sagAyak;
    public bool solAyak;

    float yanSolAci;
    float yanSagAci;
    float donSolAci;
    float donSagAci;
    /// <summary>
    /// Roll thresholds in degrees: a roll within yatis1aci counts as upright, a roll between the
    /// two values as a light lean, and a roll beyond yatis2aci as a strong lean.
    /// </summary>
    public float yatis1aci = 5f;
    public float yatis2aci = 10f;
    /// <summary>
    /// Pitch thresholds in degrees: a pitch above inisaci or below -yokusaci selects a different
    /// pitch band in the table index.
    /// </summary>
    public float yokusaci = 10f;
    public float inisaci = 10f;
    float donAci = 10f;
    float yanAci;
    float onAci;
    float yanAciNorm;
    float donAciNorm;
    /// <summary>
    /// Rates in degrees per second for the side lean, forward pitch and twist angles; onMax and
    /// donMax cap pitch and twist.
    /// </summary>
    public float yanAciHiz = 10f;
    public float onAciHiz = 10f;
    public float donAciHiz = 10f;
    public float yanMax = 4f;
    public float onMax = 7f;
    public float donMax = 10f;


    public float IK_LeftFootWeight = 1f;
    public float IK_RightFootWeight = 1f;
    public Transform IK_rightFootTarget;
    public Transform IK_leftFootTarget;
    public Transform gyro_Left;
    public Transform gyro_Right;
    /// <summary>
    /// Rest positions of the foot targets, captured in Start. A foot returns to these when it is
    /// not reaching for the ground, and the ragdoll path uses them as ray results.
    /// </summary>
    private Vector3 leftFootNorm;
    private Vector3 rightFootNorm;
    private Vector3 leftDelta;
    private Vector3 rightDelta;
    /// <summary>
    /// Working foot positions that move at 1 unit per second between the rest position and the
    /// ground hit.
    /// </summary>
    Vector3 leftFoot;
    Vector3 rightFoot;

    /// <summary>
    /// Rider local position applied at the start of the next riding frame; adamLocNorm keeps the
    /// Start position for recovery after a crash.
    /// </summary>
    Vector3 adamLoc;
    Vector3 adamLocNorm;
    Quaternion adamRot;



    public int lf;
    public int rf;
    public int xup;
    public int ysol;
    public int ysag;
    int zsol;
    int zsag;
    float yan_aci;
    float x_aci;
    int yatis;
    int yokus_inis;
    public int durum;
    int gaz;

    float IKy_offset;
    float IKx_offset;

    
    bool yekin1;
    bool yekin2;
    bool yekin3;

    float deltaY;
    float deltaY1;
    float deltaY2;
    float deltaX;
    float deltaXleft;
    float deltaXright;

    /// <summary>
    /// Vertical offset added to the ground hit height when a foot reaches down.
    /// </summary>
    public float IK_y;
    public float IK_x;

    /// <summary>
    /// Only bit 8 is set, so the foot raycasts hit only colliders on layer 8.
    /// </summary>
    int layerMask = (1 << 8);
    RaycastHit leftHit;
    RaycastHit rightHit;

    Vector3 IK_right;
    Vector3 IK_left;
    /// <summary>
    /// Sideways spread of each foot target, ramped at 1 unit per second between 0 and 0.15.
    /// </summary>
    float gyroDeltaLeft;
    float gyroDeltaRight;
    public Transform Govde;
    

    /// <summary>
    /// Speed band used as a foot bit mask: 3 near standstill, 2 or 1 at medium speed depending on
    /// throttle or brake, and 0 when fast.
    /// </summary>
    public int hiz;
    public int yatik;
    int kalca;
    public int yerAyak;
    public bool lfdown;
    public bool rfdown;
    /// <summary>
    /// While true, Update re-reads the bike's roll into yatik; the branches that do so mostly clear
    /// it, and the foot switch sets it again.
    /// </summary>
    public bool locker;
    float lockertime;
    /// <summary>
    /// Hysteresis margins subtracted from the speed thresholds of 3 and 15 so that hiz does not
    /// flicker at a band edge.
    /// </summary>
    int histSpeed1;
    int histSpeed2;

    float xDelta;
    public bool ragdoll;
    Vector3 bodyVel;
    float targetLocy;
    int raytime;

    List<Rigidbody> rbody = new List<Rigidbody>();
    /// <summary>
    /// Skinned meshes under the head; only the first one is switched between shadow-only and normal
    /// rendering.
    /// </summary>
    SkinnedMeshRenderer[] kafa;
    Renderer driverRender;






    /// <summary>
    /// Caches components and records the starting IK target and rider poses that later frames treat
    /// as rest values. It needs a scene object named MovingCamera and the child transforms found by
    /// path.
    /// </summary>
    void Start()
    {
        gameCam = GameObject.Find("MovingCamera");
        cameraScript = gameCam.GetComponent<SmoothCam>();
        oynator = GetComponent<Animator>();
        Motor = GetComponentInParent<MBike>();
        leftFoot = IK_leftFootTarget.transform.localPosition;
        rightFoot = IK_rightFootTarget.transform.localPosition;

       
        
        leftFootNorm = IK_leftFootTarget.transform.localPosition;
        rightFootNorm = IK_rightFootTarget.transform.localPosition;
        lookPoint = camPoint;
        gaz_aci = IK_rightHandTarget.transform.localRotation.eulerAngles;
        gazRightNormAngle = gaz_aci;
        gazt = IK_rightHandTarget.transform.localPosition;
        gazRightNormtransform = gazt;
        adamLoc = transform.localPosition;
        adamLocNorm = transform.localPosition;

        histSpeed1 = 0;
        histSpeed2 = 0;

        hip = transform.Find("Armature/mixamorig:Hips").gameObject;
        head = transform.Find("head").gameObject;
        kafa = head.transform.GetComponentsInChildren<SkinnedMeshRenderer>();
        rbhip = hip.GetComponent<Rigidbody>();
        hipStart = hip.transform.localPosition;

        // Every child rigidbody starts kinematic so the Animator drives the skeleton. The list is
        // reused to switch them all to physics on a crash and back on recovery.
        foreach (Rigidbody c in GetComponentsInChildren<Rigidbody>())
        {
            rbody.Add(c);
            c.isKinematic = true;
            c.interpolation = RigidbodyInterpolation.Interpolate;
            c.drag = 2f;
            c.angularDrag = 0.001f;
        }
        foreach (CharacterJoint j in GetComponentsInChildren<CharacterJoint>())
        {
            j.enableProjection = true;
        }
        driverRender = GetComponent<Renderer>();


    }

    /// <summary>
    /// Feeds the targets placed in Update to the Animator. Both hands follow their targets at full
    /// weight and the head looks at lookPoint at half weight. Each foot is pinned only while its
    /// sagAyak or solAyak switch is set.
    /// </summary>
    private void OnAnimatorIK(int layerIndex)
    {
        
        if (Motor.ai && !driverRender.isVisible)
        {
            return;
        }


        if (IK_rightHandTarget != null)
        {
            oynator.SetIKPositionWeight(AvatarIKGoal.RightHand, IK_rightWeight);
            oynator.SetIKRotationWeight(AvatarIKGoal.RightHand, IK_rightWeight);
            oynator.SetIKPosition(AvatarIKGoal.RightHand, IK_rightHandTarget.position);
            oynator.SetIKRotation(AvatarIKGoal.RightHand, IK_rightHandTarget.rotation);
        }

        if (IK_leftHandTarget != null)
        {
            oynator.SetIKPositionWeight(AvatarIKGoal.LeftHand, IK_leftWeight);
            oynator.SetIKRotationWeight(AvatarIKGoal.LeftHand, IK_leftWeight);
            oynator.SetIKPosition(AvatarIKGoal.LeftHand, IK_leftHandTarget.position);
            oynator.SetIKRotation(AvatarIKGoal.LeftHand, IK_leftHandTarget.rotation);
        }
        
        oynator.SetLookAtPosition(lookPoint.transform.position);
        oynator.SetLookAtWeight(0.5f);
        if (IK_rightFootTarget != null && sagAyak)
        {
            oynator.SetIKPositionWeight(AvatarIKGoal.RightFoot, IK_RightFootWeight);
            oynator.SetIKRotationWeight(AvatarIKGoal.RightFoot, IK_RightFootWeight);
            oynator.SetIKPosition(AvatarIKGoal.RightFoot, IK_rightFootTarget.position);
            oynator.SetIKRotation(AvatarIKGoal.RightFoot, IK_rightFootTarget.rotation);
        }
        if (IK_leftFootTarget != null && solAyak)
        {
            oynator.SetIKPositionWeight(AvatarIKGoal.LeftFoot, IK_LeftFootWeight);
            oynator.SetIKRotationWeight(AvatarIKGoal.LeftFoot, IK_LeftFootWeight);
            oynator.SetIKPosition(AvatarIKGoal.LeftFoot, IK_leftFootTarget.position);
            oynator.SetIKRotation(AvatarIKGoal.LeftFoot, IK_leftFootTarget.rotation);
        }
    }

    /// <summary>
    /// Casts rays of any length along each gyro's local down and stores the hits in Govde's local
    /// space, where Update clamps the foot targets against them. A missed ray leaves the previous
    /// point in place; during ragdoll the points fall back to the rest foot positions.
    /// </summary>
    void FixedUpdate()
    {
        if (Motor.ai && !driverRender.isVisible)
        {
            return;
        }

        if (!ragdoll)
        {
            if (Physics.Raycast(gyro_Left.position, gyro_Left.TransformDirection(Vector3.down), out leftHit, Mathf.Infinity, layerMask))
            {
                
                IK_left = Govde.transform.InverseTransformPoint(leftHit.point);
            }
            if (Physics.Raycast(gyro_Right.position, gyro_Right.TransformDirection(Vector3.down), out rightHit, Mathf.Infinity, layerMask))
            {
                IK_right = Govde.transform.InverseTransformPoint(rightHit.point);
            }
        }
        else
        {
            IK_left = leftFootNorm;
            IK_right = rightFootNorm;
        }
        
    }

    // Update is called once per frame
    void Update()
    {
        if (Motor.ai && !driverRender.isVisible)
        {
            return;
        }

        if (!Motor.ai)
        {
            cameraScript.motocrash = Motor.crashed;
            // For the player's bike, the head renders only its shadow while camera index 0 has
            // headoff set, so it is hidden from that view but still casts a shadow.
            if (cameraScript.index == 0 && cameraScript.headoff)
            {
                kafa[0].shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.ShadowsOnly;
                
            }
            else
            {
                kafa[0].shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.On;
            }
        }




        // Runs once per crash because ragdoll guards it. All bodies become physical and the hip
        // gets an impulse of 50 times the ragdoll velocity on x and z plus 50 upward: a
        // ragdollSpeed of (2, 0, -4) gives (100, 50, -200). The Animator is disabled so it stops
        // overwriting the bones.
        if (Motor.crashed == true && ragdoll == false)
        {
            for (int i = 0; i< rbody.Count; i++)
            {
                rbody[i].isKinematic = false;
                rbody[i].angularDrag = 0.001f;
                bodyVel = Motor.ragdollSpeed;
            }
            rbhip.AddForce(bodyVel.x * 50f, 50f, bodyVel.z * 50f, ForceMode.Impulse);
            oynator.enabled = false;
            ragdoll = true;
            Motor.ragdoll = true;
        }
        // && binds tighter than ||, so this block runs once when a crash clears during ragdoll,
        // and on every frame that restartBike is true, even without a crash. It zeroes body
        // velocity, makes the bodies kinematic and restores the start pose before the Animator
        // resumes.
        if (Motor.crashed == false && ragdoll == true || Motor.restartBike == true)
        {
            for (int i = 0; i < rbody.Count; i++)
            {
                rbody[i].velocity = Vector3.zero;
                rbody[i].isKinematic = true;
            }
            transform.localPosition = adamLocNorm;
            transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
            durum = 2;
            
            yanSolAci = 0f;
            yanSagAci = 0f;
            oynator.enabled = true;
            ragdoll = false;
            Motor.ragdoll = false;
        }




        // The pose applied here comes from adamLoc, onAci and yanAciNorm as computed at the end of
        // the previous frame, so their changes show one frame later.
        if (Motor.crashed == false && ragdoll == false)
        {
            transform.localPosition = adamLoc;
            transform.localRotation = Quaternion.Euler(onAci, fakeCharPhysJoint.localRotation.eulerAngles.y, yanAciNorm);
     
            lookPoint = camPoint;
            // From rest, hiz leaves 3 at speed 3. Once speed passes 5, histSpeed1 becomes 2 and
            // stays so until speed drops under 2, so when slowing down, hiz goes back to 3 only
            // below 2. The fast branch clears both margins on every frame it runs.
            if (Motor.bikeSpeed < 3f - histSpeed1)
            {
                hiz = 3;
            } else if (Motor.bikeSpeed < 15f - histSpeed2)
            {
                // With zero throttle input, hiz keeps its previous value in this band.
                if (Motor.Vertical < 0f)
                {
                    hiz = 1;
                }
                if (Motor.Vertical > 0f)
                {
                    hiz = 2;
                }
            } else
            {
                hiz = 0;
                histSpeed1 = 0;
                histSpeed2 = 0;
            }
            if (Motor.bikeSpeed < 2f)
            {
                histSpeed1 = 0;
            }
            if (Motor.bikeSpeed > 5f)
            {
                histSpeed1 = 2;
            }
            if (Motor.bikeSpeed < 10f)
            {
                histSpeed2 = 0;
            }
            if (Motor.bikeSpeed > 15f)
            {
                histSpeed2 = 2;
            }
            // lockertime is set to 1 by the yatik branches and falls at 2 per second, so it
            // reaches 0 half a second after the last set.
            if (lockertime > 0f)
            {
                lockertime -= 2f * Time.deltaTime;
                if (lockertime < 0f)
                {
                    lockertime = 0f;
                }
            }




            // Roll is read as eulerAngles.z in 0..360. Values in (180, 357) mean a roll of more
            // than 3 degrees one way and give yatik 2. Values in [2, 180] mean a roll the other
            // way and give yatik 1.
            if ((Motor.transform.localRotation.eulerAngles.z < 357f 
                && Motor.transform.localRotation.eulerAngles.z > 180f 
                && locker == true))
            {
                yatik = 2;
                // hiz 1 (medium speed while braking) becomes 2 so it shares the right-foot bit
                // with yatik 2.
                if (hiz == 1)
                {
                    hiz = 2;
                }
                if (lockertime == 0f)
                {
                    locker = false;
                }
                    lockertime = 1f;
            } else if (Motor.transform.localRotation.eulerAngles.z <= 180f
                && Motor.transform.localRotation.eulerAngles.z >= 2f
                && locker == true)
            {
                yatik = 1;
                locker = false;
                if (lockertime == 0f)
                {
                    locker = false;
                }
                lockertime = 1f;
            }
            // Nearly upright and slower than 2, yatik becomes 3 so both foot bits can pass.
            if (Motor.bikeSpeed < 2f && (Motor.transform.localRotation.eulerAngles.z < 1f || Motor.transform.localRotation.eulerAngles.z > 359f) && locker == true)
            {
                yatik = 3;
                if (lockertime == 0f)
                {
                    locker = false;
                }
                lockertime = 1f;
                locker = false;
            }


            // Bitwise AND of lean side and speed band picks the feet that touch down. For example,
            // yatik 3 with hiz 3 gives 3 (both feet), yatik 2 with hiz 2 gives 2, yatik 1 with hiz
            // 2 gives 0, and hiz 0 always gives 0.
            yerAyak = yatik & hiz;

            //   0 - degme - degme
            //   1 - sol degme - degme
            //   2 - degme - sag degme
            //   3 - sol degme - sag degme
            switch (yerAyak)
            {
                // Each case ramps the spread of a down foot up to 0.15 and of a raised foot down
                // to 0. locker turns true when no foot is down, when both are down, or when a
                // single down foot reaches full spread.
                case 0:
                    lfdown = false;
                    gyroDeltaLeft -= Time.deltaTime;
                    if (gyroDeltaLeft < 0f)
                    {
                        gyroDeltaLeft = 0f;
                    }
                    rfdown = false;
                    gyroDeltaRight -= Time.deltaTime;
                    if (gyroDeltaRight < 0f)
                    {
                        gyroDeltaRight = 0f;
                    }
                    locker = true;
                    break;
                case 1:
                    lfdown = true;
                    gyroDeltaLeft += Time.deltaTime;
                    if (gyroDeltaLeft > 0.15f)
                    {
                        gyroDeltaLeft = 0.15f;
                        locker = true;
                    }
                    rfdown = false;
                    gyroDeltaRight -= Time.deltaTime;
                    if (gyroDeltaRight < 0f)
                    {
                        gyroDeltaRight = 0f;
                    }
                    break;
                case 2:
                    rfdown = true;
                    gyroDeltaRight += Time.deltaTime;
                    if (gyroDeltaRight > 0.15f)
                    {
                        gyroDeltaRight = 0.15f;
                        locker = true;
                    }
                    lfdown = false;
                    gyroDeltaLeft -= Time.deltaTime;
                    if (gyroDeltaLeft < 0f)
                    {
                        gyroDeltaLeft = 0f;
                    }
                    break;
                case 3:
                    lfdown = true;
                    gyroDeltaLeft += Time.deltaTime;
                    if (gyroDeltaLeft > 0.15f)
                    {
                        gyroDeltaLeft = 0.15f;
                    }
                    rfdown = true;
                    gyroDeltaRight += Time.deltaTime;
                    if (gyroDeltaRight > 0.15f)
                    {
                        gyroDeltaRight = 0.15f;
                    }
                    locker = true;
                    break;
            }

            
            // Bike roll and pitch come in as Euler values in 0..360. The gyros get the opposite
            // roll, so their rays are cast with the bike's lean turned back.
            yan_aci = Motor.transform.localRotation.eulerAngles.z;
            x_aci = Motor.transform.localRotation.eulerAngles.x;

            gyro_Left.localRotation = Quaternion.Euler(0f, 0f, -yan_aci);
            gyro_Right.localRotation = Quaternion.Euler(0f, 0f, -yan_aci);

            // Maps both angles into (-180, 180], so 350 becomes -10 and the sign gives the lean
            // direction.
            if (yan_aci > 180f)
            {
                yan_aci -= 360f;
            }

            if (x_aci > 180f)
            {
                x_aci -= 360f;
            }

            // With the default thresholds 5 and 10, a roll of 3 gives 0, 7 gives 8, -7 gives 16,
            // 12 gives 24 and -12 gives 32.
            if (Mathf.Abs(yan_aci) <= yatis1aci)
            {
                yatis = 0;
            }
            else if (yan_aci > yatis1aci && yan_aci <= yatis2aci)
            {
                yatis = 8;
            }
            else if (yan_aci < -yatis1aci && yan_aci >= -yatis2aci)
            {
                yatis = 16;
            }
            else if (yan_aci > yatis2aci)
            {
                yatis = 24;
            }
            else if (yan_aci < -yatis2aci)
            {
                yatis = 32;
            }

            // A pitch inside (-yokusaci, inisaci] gives 0, a pitch above it gives 2, and a pitch
            // below it gives 4.
            if (x_aci <= inisaci && x_aci > -yokusaci)
            {
                yokus_inis = 0;
            }
            else if (x_aci > inisaci)
            {
                yokus_inis = 2;
            }
            else if (x_aci < -yokusaci)
            {
                yokus_inis = 4;
            }

            if (Motor.Vertical > 0f)
            {
                gaz = 1;
            }
            else
            {
                gaz = 0;
            }

            // The row index adds the roll band (0 to 32 in steps of 8), the pitch band (0, 2 or 4)
            // and the throttle (0 or 1). A roll of -7 and pitch 0 with throttle on gives 16 + 0 +
            // 1 = 17.
            durum = yatis + yokus_inis + gaz;

            // Each mask keeps one bit of the row, so each value is either 0 or that bit's value,
            // and the code only tests it against 0.
            lf = 128 & Durum[durum];
            rf = 64 & Durum[durum];
            xup = 32 & Durum[durum];
            ysol = 16 & Durum[durum];
            ysag = 8 & Durum[durum];
            zsol = 4 & Durum[durum];
            zsag = 2 & Durum[durum];

            // The spread moves the left target toward negative x and the right toward positive x.
            // A foot that is neither down nor flagged by the row is pitched to 20 degrees;
            // otherwise it copies its gyro's rotation.
            IK_leftFootTarget.transform.localPosition = new Vector3(leftFoot.x - gyroDeltaLeft, leftFoot.y, leftFoot.z);
            if (lfdown == false && lf == 0)
            {
                IK_leftFootTarget.transform.localRotation = Quaternion.Euler(20f, gyro_Left.transform.localRotation.eulerAngles.y, gyro_Left.transform.localRotation.eulerAngles.z);
            }
            else
            {
                IK_leftFootTarget.transform.localRotation = gyro_Left.transform.localRotation;
            }

            IK_rightFootTarget.transform.localPosition = new Vector3(rightFoot.x + gyroDeltaRight, rightFoot.y, rightFoot.z);
            if (rfdown == false && rf == 0)
            {
                IK_rightFootTarget.transform.localRotation = Quaternion.Euler(20f, gyro_Right.transform.localRotation.eulerAngles.y, gyro_Right.transform.localRotation.eulerAngles.z);
            } else
            {
                IK_rightFootTarget.transform.localRotation = gyro_Right.transform.localRotation;
            }

            // A foot reaches down when the row flags it and its last ray hit within 0.85, or when
            // it is down. It then moves 1 unit per second toward the hit point, with IK_y added to
            // the height. Otherwise it returns to rest at the same rate.
            if ((lf != 0 && leftHit.distance < 0.85f) || (lfdown == true))
            {
                leftFoot.x -= 1f * Time.deltaTime;
                if (leftFoot.x < IK_left.x)
                {
                    leftFoot.x = IK_left.x;
                }
                leftFoot.y -= 1f * Time.deltaTime;
                if (leftFoot.y < IK_left.y + IK_y)
                {
                    leftFoot.y = IK_left.y + IK_y;
                } 
            }
            else
            {
                leftFoot.x += 1f * Time.deltaTime;
                if (leftFoot.x > leftFootNorm.x)
                {
                    leftFoot.x = leftFootNorm.x;
                }
                leftFoot.y += 1f * Time.deltaTime;
                if (leftFoot.y > leftFootNorm.y)
                {
                    leftFoot.y = leftFootNorm.y;
                }
            }
            
            // Mirrors the left foot, with the x direction reversed for the other side.
            if ((rf != 0 && rightHit.distance < 0.85f) || rfdown == true)
            {
                rightFoot.x += 1f * Time.deltaTime;
                if (rightFoot.x > IK_right.x)
                {
                    rightFoot.x = IK_right.x;
                }
                rightFoot.y -= 1f * Time.deltaTime;
                if (rightFoot.y < IK_right.y + IK_y)
                {
                    rightFoot.y = IK_right.y + IK_y;
                }
            }
            else
            {
                rightFoot.x -= 1f * Time.deltaTime;
                if (rightFoot.x < rightFootNorm.x)
                {
                    rightFoot.x = rightFootNorm.x;
                }
                rightFoot.y += 1f * Time.deltaTime;
                if (rightFoot.y > rightFootNorm.y)
                {
                    rightFoot.y = rightFootNorm.y;
                }
            }            

            // ysol pulls yanSagAci toward -|roll| at 1.5 times yanAciHiz degrees per second and
            // lets it relax to 0 at half of yanAciHiz; ysag does the mirror for yanSolAci. With
            // yanAciHiz 10 and a roll of 8, full lean takes about 0.53 s.
            if (ysol != 0)
            {
                yanSagAci -= 1.5f * yanAciHiz * Time.deltaTime;
                if (yanSagAci < -Mathf.Abs(yan_aci))
                {
                    yanSagAci = -Mathf.Abs(yan_aci);
                }
            }
            else
            {
                yanSagAci += 0.5f * yanAciHiz * Time.deltaTime;
                if (yanSagAci > 0f)
                {
                    yanSagAci = 0f;
                }
            }

            if (ysag != 0)
            {
                yanSolAci += 1.5f * yanAciHiz * Time.deltaTime;
                if (yanSolAci > Mathf.Abs(yan_aci))
                {
                    yanSolAci = Mathf.Abs(yan_aci);
                }
            }
            else
            {
                yanSolAci -= 0.5f * yanAciHiz * Time.deltaTime;
                if (yanSolAci < 0f)
                {
                    yanSolAci = 0f;
                }
            }
            yanAci = yanSolAci + yanSagAci;
            deltaX = deltaXleft + deltaXright;


            
            // Wraps a negative lean into 0..360, so -4 becomes 356; the result is applied as the z
            // Euler angle on the next frame.
            if (yanAci < 0f)
            {
                yanAciNorm = 360f + yanAci;
            } else
            {
                yanAciNorm = yanAci;
            }


            // Forward pitch rises at onAciHiz while the throttle is on, capped at onMax, and falls
            // at half that rate to 0. With the defaults it reaches 7 degrees in 0.7 s.
            if (Motor.Vertical > 0f)
            {
                onAci += onAciHiz * Time.deltaTime;
                if (onAci > onMax)
                {
                    onAci = onMax;
                }
            }
            else
            {
                onAci -= 0.5f * onAciHiz * Time.deltaTime;
                if (onAci < 0f)
                {
                    onAci = 0f;
                }
            }

            // zsol and zsag push donSolAci toward -donMax and donSagAci toward donMax at donAciHiz
            // per second unless braking; each returns to 0 at the same rate.
            if (zsol != 0 && Motor.Vertical >= 0f)
            {
                donSolAci -= donAciHiz * Time.deltaTime;
                if (donSolAci < -donMax)
                {
                    donSolAci = -donMax;
                }
            }
            else
            {
                donSolAci += donAciHiz * Time.deltaTime;
                if (donSolAci > 0f)
                {
                    donSolAci = 0f;
                }
            }


            if (zsag != 0 && Motor.Vertical >= 0f)
            {
                donSagAci += donAciHiz * Time.deltaTime;
                if (donSagAci > donMax)
                {
                    donSagAci = donMax;
                }
            }
            else
            {
                donSagAci -= donAciHiz * Time.deltaTime;
                if (donSagAci < 0f)
                {
                    donSagAci = 0f;
                }
            }

            donAci = donSolAci + donSagAci;


            
            // Wrapped into 0..360 in the same way as yanAciNorm.
            if (donAci < 0f)
            {
                donAciNorm = 360f + donAci;
            }
            else
            {
                donAciNorm = donAci;
            }

            // gaz_aci is written only in Start and here. The two wraps map x into (0, 360]: 350
            // goes to -10 and back to 350, and 0 becomes 360. The rewritten hand rotation
            // therefore equals the starting one, and gazt resets the position each frame.
            if (gaz_aci.x > 180f)
            {
                gaz_aci.x -= 360f;
            }

            if (Motor.Vertical > 0f)
            {
                yekin1 = true;
            }
            else
            {
                yekin1 = false;
            }


            if (gaz_aci.x <= 0f)
            {
                gaz_aci.x = 360f + gaz_aci.x;
            }

            IK_rightHandTarget.transform.localRotation = Quaternion.Euler(gaz_aci.x, gaz_aci.y, gaz_aci.z );
            IK_rightHandTarget.transform.localPosition = gazt;



            // deltaY1 grows at 2 per second up to 0.3 while the throttle is on with both feet up;
            // reaching the cap clears yekin2.
            if (yekin1 == true && lfdown == false && rfdown == false)
            {
                deltaY1 += 2f * Time.deltaTime;
                if (deltaY1 > 0.3f)
                {
                    deltaY1 = 0.3f;
                    yekin2 = false;
                }
            }


            // Next frame's rider position follows fakeCharPhysJoint, with x scaled by -0.1 times
            // bike speed. At speed 20 a joint x of 0.05 gives -0.1, and at standstill x is 0.
            adamLoc.y = fakeCharPhysJoint.localPosition.y;
            adamLoc.x = -0.1f * Motor.bikeSpeed * fakeCharPhysJoint.localPosition.x;
            adamLoc.z = fakeCharPhysJoint.localPosition.z;
        }
    }
}
