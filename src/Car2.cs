/*
 * Drives a waypoint-following car in the same way as Car1. Waypoints come from the children of
 * pathGroup, the AI speed cap is 7 or 13 km/h, and user mode reads UserSteer, the flags and the
 * arrow keys. It also uses the same timed start, standstill reset, collision sounds, level-7
 * damage and wall effect. Unlike Car1, it does not toggle skid components, and it has its own
 * reset pose and blast prefab.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Car2 : MonoBehaviour {
    public float speed = 0.0f;
    //single car

    private float maxTroque = 15.0f;
    private float topSpeed = 25.0f;
    private float decellarationSpeed = 20.0f;
    private float maxsteer = 50.0f;
    float currentSpeed1 = 0.0f;
    float currentSpeed = 0.0f;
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
    /// The AI drives only while this is true. Car2Acc clears it while something blocks the car.
    /// </summary>
    public bool IsRunnable = false;
    public bool IsDriveUser = false;
    public bool IsAccelator = false;
    public bool IsBreak = false;
    /// <summary>
    /// Set by Car2Acc while a Player is ahead, and it stops ResetMe from moving the car.
    /// </summary>
    public bool AheadPlayer = false;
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
        StartCoroutine("AccidentCheck");
        StartCoroutine("Jalrolix");
    }
    IEnumerator Jalrolix() {
        // The AI stays idle for the first second after Start.
        yield return new WaitForSeconds(1);
        IsRunnable = true;
    }

    void Update()
    {
      
        if (CarInAir)
        {
            transform.Rotate(8, 8, 8);
            transform.position = new Vector3(transform.position.x + 0.05f, transform.position.y + 0.15f, transform.position.z + 0.05f);
        }

        if (!IsDriveUser)
        {
            if (IsRunnable)
            {
                // GetSteer overwrites topSpeed right after this, so the AI cap is 13, or 7 near a
                // waypoint.
                topSpeed = 55;
                maxTroque = 50;
                decellarationSpeed = 60;

                GetSteer();
                RunJeep();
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
            // The speed is truncated to a whole number for BGSound.
            For_sound_.CurentSpeed = (int)speed;
            For_sound_.IsACCELARATING = IsAccelator;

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
        // The result includes pathGroup itself, which is left out of the waypoints.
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
        // Replacing the waypoint's height with the car's own keeps steering on the ground plane.
        // The path must hold a waypoint.
        Vector3 relativeVector = transform.InverseTransformPoint(path[curentObj].position.x, transform.position.y, path[curentObj].position.z);
        // Steering is maxsteer scaled by the sideways share: a waypoint 4 left and 3 ahead gives
        // 50 × -0.8 = -40 degrees.
        float newSteer = (maxsteer * (relativeVector.x / relativeVector.magnitude));
        FrontLeftWheel.steerAngle = newSteer;
        FrontRightWheel.steerAngle = newSteer;

        // Within one unit the car targets the next waypoint and wraps to index 0 after the last.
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
        // Speed in km/h: 10 m/s is 36, far above the cap, so the wheels only brake.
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

        // Brake input is checked before accelerate. At or below topSpeed it becomes reverse
        // torque.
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
            // With no input, the car coasts to a stop on decellarationSpeed brake torque.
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

            // The fixed spawn pose differs from Car1's. The path restarts at the first waypoint.
            transform.position = new Vector3(-1038, -7.395f, 111.799f);
            transform.rotation = Quaternion.Euler(0, 215.7f, 0);

            curentObj = 0;
            IsDriveUser = false;
            IsRunnable = true;
        }
    }

    IEnumerator AccidentCheck()
    {
        while (true)
        {
            // Every ResetTime seconds, an unchanged position with AI control resets the car.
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
            // The camera that is enabled decides whether the crash is seen and the sound plays.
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
            if (gamehandle.lvl7_carblast == 1)
            {
                int stage_level_ = PlayerPrefs.GetInt("GRAND_LEVEL");
                if (stage_level_ == 7)
                {
                    // 50 damage per hit, so a car at 100 health goes inactive on the third hit.
                    CarDamage(50);
                    ContactPoint contactPoint_ = col.contacts[0];
                    GameObject sphere_ = Instantiate(Resources.Load("Collide 1"), contactPoint_.point, Quaternion.identity) as GameObject;
                    Destroy(sphere_, 0.5f);
                }
            }
        }
        else if (col.gameObject.tag == "wall")
        {
            ContactPoint contactPoint_ = col.contacts[0];
            // Found before the new "img" is created, so only an older plane object is removed.
            GameObject plane_ = GameObject.FindWithTag("plane");
            GameObject plane111_ = Instantiate(Resources.Load("img"), contactPoint_.point, Quaternion.Euler(-90, -52, 0)) as GameObject;
            if (plane_ != null)
                Destroy(plane_.gameObject);

        }
    }

    public bool IsVisibleFrom(Renderer renderer, Camera camera)
    {
        Plane[] planes = GeometryUtility.CalculateFrustumPlanes(camera);
        return GeometryUtility.TestPlanesAABB(planes, renderer.bounds);
    }

    public void CarDamage(float amount)
    {
        health -= amount;

        // Below zero it spawns two blasts, goes inactive and sets health to 0. Health above 100 is
        // clamped.
        if (health < 0)
        {
            Instantiate(Resources.Load("AI_Car_2Blast"), transform.position, transform.rotation);
            Instantiate(Resources.Load("Bomb_Blast"), transform.position, transform.rotation);
			gameObject.SetActive(false);

            health = 0;
        }

        else if (health > 100)
            health = 100;
    }
}
