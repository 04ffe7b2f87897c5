/*
 * Drives a car with wheel colliders in one of two modes. When IsDriveUser is false and IsRunnable
 * is true, it steers toward waypoints taken from the children of pathGroup and holds a low speed
 * cap. When IsDriveUser is true, it applies UserSteer and accelerate, brake or coast torque. Start
 * launches two coroutines. One lets the car run after a second. The other resets the car every ten
 * seconds if it has not moved. Car1Acc switches IsRunnable and AheadPlayer from a trigger.
 * Collisions play sounds, apply damage or spawn effects.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Car1 : MonoBehaviour {
    public float speed = 0.0f;
    //single car

    private float maxTroque = 15.0f;
    private float topSpeed = 25.0f;
    private float decellarationSpeed = 20.0f;
    private float maxsteer = 50.0f;
    /// <summary>
    /// Current speed in km/h, refreshed by RunJeep or DriveByUser.
    /// </summary>
    float currentSpeed1 = 0.0f;
    float currentSpeed = 0.0f;
    /// <summary>
    /// Center of mass in the rigidbody's local space, applied once in Start.
    /// </summary>
    public Vector3 centerofMass1;
    public Rigidbody MyCarRB;

    public WheelCollider FrontLeftWheel;
    public WheelCollider FrontRightWheel;

    public WheelCollider RearLeftWheel;
    public WheelCollider RearRightWheel;

    List<Transform> path;
    public Transform pathGroup; 
    int curentObj = 0;

    /// <summary>
    /// The AI branch of Update only drives while this is true.
    /// </summary>
    public bool IsRunnable = false;
    public bool IsDriveUser = false;
    public bool IsAccelator = false;
    public bool IsBreak = false;
    /// <summary>
    /// While true, ResetMe does nothing.
    /// </summary>
    public bool AheadPlayer = false;
    /// <summary>
    /// Steering angle in degrees, written straight to both front wheels in user mode.
    /// </summary>
    public float UserSteer;

    //Accident Check
    Vector3 MyLastPosition;
    private float ResetTime = 10.0f;

    //air fall anim
    bool CarInAir = false;

    //reset
    public float health;

    //skid sfx
    WheelHit WheelHitRL;
    WheelHit WheelHitRR;
    WheelHit WheelHitFL;
    WheelHit WheelHitFR;

    public Camera secondcamera, maincamera;
    public Renderer R1;

	void Start () {
        MyCarRB.centerOfMass = centerofMass1;
        GetPath();

        IsDriveUser = false;
        AheadPlayer = false;
        IsBreak = false;

        MyLastPosition = transform.position;
        // Both coroutines are started by name, so renaming a method also needs the string changed.
        StartCoroutine("AccidentCheck");
        StartCoroutine("Jalrolix");
    }
    IEnumerator Jalrolix() {
        yield return new WaitForSeconds(1);
        IsRunnable = true;
    }

    void Update()
    {
      
        if (CarInAir)
        {
            // For the 0.5 seconds the flag is set, the car spins 8 degrees on each axis per frame
            // and rises 0.15 per frame. The effect depends on frame rate: at 60 fps that is about
            // 4.5 units up.
            transform.Rotate(8, 8, 8);
            transform.position = new Vector3(transform.position.x + 0.05f, transform.position.y + 0.15f, transform.position.z + 0.05f);
        }

        if (!IsDriveUser)
        {
            if (IsRunnable)
            {
                // GetSteer runs next and sets topSpeed to 13, or 7 near a waypoint, so this 55
                // never reaches RunJeep.
                topSpeed = 55f;
                maxTroque = 50;
                decellarationSpeed = 60f;

                GetSteer();
                RunJeep();
                // The rear skid components are found by path each frame: turned off for the AI and
                // on for the player.
                GameObject wheelRR = GameObject.Find("/AI_Car_1/collider/RR (1)");
                cskid skidRR = wheelRR.GetComponent<cskid>();
                skidRR.enabled = false;

                GameObject wheelRL = GameObject.Find("/AI_Car_1/collider/RL (1)");
                cskid skidRL = wheelRL.GetComponent<cskid>();
                skidRL.enabled = false;


            }
        }
        else if (IsDriveUser)
        {
            topSpeed = 45;
            maxTroque = 70;
            decellarationSpeed = 45;

            DriveByUser();

            GameObject For_sound_ob = GameObject.Find("ForSound");
            BGSound For_sound_ = For_sound_ob.GetComponent<BGSound>();
            // The cast drops the fraction, so 37.9 km/h is sent as 37.
            For_sound_.CurentSpeed = (int)speed;
            For_sound_.IsACCELARATING = IsAccelator;
            GameObject wheelRR = GameObject.Find("/AI_Car_1/collider/RR (1)");
            cskid skidRR = wheelRR.GetComponent<cskid>();
            skidRR.enabled = true;

            GameObject wheelRL = GameObject.Find("/AI_Car_1/collider/RL (1)");
            cskid skidRL = wheelRL.GetComponent<cskid>();
            skidRL.enabled = true;

        }
    }
    public void InAirAnim()
    {
        CarInAir = true;
        StartCoroutine(CarInAirAnimStop());
    }
    IEnumerator CarInAirAnimStop()
    {
        yield return new WaitForSeconds(0.5f);
        CarInAir = false;
    }



    void GetPath()
    {
        // GetComponentsInChildren also returns pathGroup itself; the check leaves it out, so only
        // its children are waypoints.
        Transform[] path1 = pathGroup.GetComponentsInChildren<Transform>();
        path = new List<Transform>();

        foreach (Transform path1vec in path1)
        {
            if (path1vec != pathGroup)
            {
                path.Add(path1vec);
            }
        }
    }
    void GetSteer()
    {
        // Using the car's own height for the waypoint drops the vertical offset. Only the
        // direction on the ground plane steers the car. The path needs at least one waypoint.
        Vector3 relativeVector = transform.InverseTransformPoint(path[curentObj].position.x, transform.position.y, path[curentObj].position.z);
        // Steer is maxsteer times the sideways share of the offset. With a waypoint 3 right and 4
        // ahead, the magnitude is 5 and the steer is 50 × 0.6 = 30 degrees.
        float newSteer = (maxsteer * (relativeVector.x / relativeVector.magnitude));
        FrontLeftWheel.steerAngle = newSteer;
        FrontRightWheel.steerAngle = newSteer;

        // Within one unit the car moves on to the next waypoint and wraps to the first after the
        // last. It also drops to the 7 km/h cap.
        if (relativeVector.magnitude <= 1)
            curentObj++;

        if (curentObj >= path.Count)
            curentObj = 0;

        if (relativeVector.magnitude <= 1)
            topSpeed = 7f;
        else
            topSpeed = 13f;
    }
    void RunJeep()
    {
        // Multiplying m/s by 3.6 gives km/h, so 5 m/s becomes 18 km/h. That is above the 13 cap,
        // so the car coasts with brake torque.
        speed = GetComponent<Rigidbody>().velocity.magnitude * 3.6f; // calculating the speed of our car and converting it from m/s to k/m/h

        if (speed <= topSpeed)
        {
            RearLeftWheel.motorTorque = maxTroque;
            RearRightWheel.motorTorque = maxTroque;


            RearLeftWheel.brakeTorque = 0f;
            RearRightWheel.brakeTorque = 0f;
        }
        else
        {
            RearLeftWheel.motorTorque = 0;           
            RearRightWheel.motorTorque = 0;

            RearLeftWheel.brakeTorque = decellarationSpeed;
            RearRightWheel.brakeTorque = decellarationSpeed;
        }

    }
    void DriveByUser()
    {

        FrontLeftWheel.steerAngle = UserSteer;
        FrontRightWheel.steerAngle = UserSteer;
        
        speed = GetComponent<Rigidbody>().velocity.magnitude * 3.6f; // calculating the speed of our car and converting it from m/s to k/m/h

        // Braking is checked first and wins when both flags are set. Below topSpeed it drives the
        // rear wheels backward. Above it, they coast with brake torque.
        if (IsBreak || Input.GetKey("down"))
        {
            if (RearLeftWheel.rpm > 1)
            {
                RearLeftWheel.brakeTorque = 50;
                RearRightWheel.brakeTorque = 50;

            }

            if (speed <= topSpeed)
            {
                RearLeftWheel.motorTorque = maxTroque * -1;
                RearRightWheel.motorTorque = maxTroque * -1;

                RearLeftWheel.brakeTorque = 0f;
                RearRightWheel.brakeTorque = 0f;
            }
            else
            {
                RearLeftWheel.motorTorque = 0;
                RearRightWheel.motorTorque = 0;

                RearLeftWheel.brakeTorque = decellarationSpeed;
                RearRightWheel.brakeTorque = decellarationSpeed;
            }
        }

        else if (IsAccelator  || Input.GetKey("up"))
        {
            if (RearLeftWheel.rpm < -1)
            {
                RearLeftWheel.brakeTorque = 50;
                RearRightWheel.brakeTorque = 50;

            }
            if (speed <= topSpeed)
            {
                RearLeftWheel.motorTorque = maxTroque * 1;
                RearRightWheel.motorTorque = maxTroque * 1;


                RearLeftWheel.brakeTorque = 0f;
                RearRightWheel.brakeTorque = 0f;
            }
            else
            {
                RearLeftWheel.motorTorque = 0;
                RearRightWheel.motorTorque = 0;

                RearLeftWheel.brakeTorque = decellarationSpeed;
                RearRightWheel.brakeTorque = decellarationSpeed;
            }
        }
        else
        {
            // With no input, the drive torque is cut and decellarationSpeed brakes the car.
            RearLeftWheel.motorTorque = 0;           
            RearRightWheel.motorTorque = 0;

            RearLeftWheel.brakeTorque = decellarationSpeed;
            RearRightWheel.brakeTorque = decellarationSpeed;
        }
        
    }

    public void ResetMe()
    {
        if (!AheadPlayer)
        {
            // Fixed spawn pose. The car starts its path again from the first waypoint under AI
            // control.
            transform.position = new Vector3(-41.02f, -34.21f, 21.94f);
            transform.rotation = Quaternion.Euler(0, 0, 0);
            curentObj = 0;
            IsDriveUser = false;
            IsRunnable = true;
        }
    }

    IEnumerator AccidentCheck()
    {
        while (true)
        {
            // Exact equality means the car did not move at all over ResetTime seconds. The stored
            // position is refreshed after each check, in either mode.
            yield return new WaitForSeconds(ResetTime);
            if (!IsDriveUser)
                if (MyLastPosition == transform.position)
                {
                    ResetMe();
                }
            MyLastPosition = transform.position;
        }
    }

    public void OnCollisionEnter(Collision col)
    {
        if (col.gameObject.tag == "dust" || col.gameObject.tag == "wood" || col.gameObject.tag == "Untagged" || col.gameObject.tag == "ENEMY" || col.gameObject.tag == "ground")
        {
            Camera maincamera_;
            // Visibility is tested against whichever camera is enabled. The accident sound plays
            // only if the car can be seen and stops otherwise.
            if (maincamera.enabled)
                maincamera_ = maincamera;
            else
                maincamera_ = secondcamera;

            if (IsVisibleFrom(R1, maincamera_))
            {
                GameObject For_sound_ob = GameObject.Find("ForSound");
                BGSound For_sound_ = For_sound_ob.GetComponent<BGSound>();
                For_sound_.carAccsidentPlay();
            }
            else
            {
                GameObject For_sound_ob = GameObject.Find("ForSound");
                BGSound For_sound_ = For_sound_ob.GetComponent<BGSound>();
                For_sound_.carAccsidentstop();
            }
        }
        else if (col.gameObject.tag == "PlayerCar")
        {
            GameObject For_sound_ob = GameObject.Find("ForSound");
            BGSound For_sound_ = For_sound_ob.GetComponent<BGSound>();
            // Damage and the effect happen only when the level-7 flag is set and the stored level
            // is 7.
            if (gamehandle.lvl7_carblast == 1)
            {
                int stage_level_ = PlayerPrefs.GetInt("GRAND_LEVEL");
                if (stage_level_ == 7)
                {
                    CarDamage(50);
                    // The effect is spawned at the first contact point and destroyed after half a
                    // second.
                    ContactPoint contactPoint_ = col.contacts[0];
                    GameObject sphere_ = Instantiate(Resources.Load("Collide 1"), contactPoint_.point, Quaternion.identity) as GameObject;
                    Destroy(sphere_, 0.5f);
                }
            }
        }
        else if (col.gameObject.tag == "wall")
        {
            ContactPoint contactPoint_ = col.contacts[0];
            // This lookup runs before the new instance is created, so the object destroyed is an
            // older one tagged plane.
            GameObject plane_ = GameObject.FindWithTag("plane");
            GameObject plane111_ = Instantiate(Resources.Load("img"), contactPoint_.point, Quaternion.Euler(-90, -52, 0)) as GameObject;
            if (plane_ != null)
                Destroy(plane_.gameObject);

        }
    }

    public bool IsVisibleFrom(Renderer renderer, Camera camera)
    {
        // Tests the renderer's world box against the camera frustum. A box partly in view counts,
        // and objects in between are ignored.
        Plane[] planes = GeometryUtility.CalculateFrustumPlanes(camera);
        return GeometryUtility.TestPlanesAABB(planes, renderer.bounds);
    }

    public void CarDamage(float amount)
    {
        health -= amount;

        // Only going below zero destroys the car: from 100, two hits of 50 leave exactly 0 and a
        // third is needed. Values above 100 are clamped back to 100.
        if (health < 0)
        {
            Instantiate(Resources.Load("AI_Car_1Blast"), transform.position, transform.rotation);
            Instantiate(Resources.Load("Bomb_Blast"), transform.position, transform.rotation);
			gameObject.SetActive(false);

            health = 0;
        }

        else if (health > 100)
            health = 100;
    }
}
