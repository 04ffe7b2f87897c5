/*
 * Controls one car with wheel colliders that either follows a looping waypoint route or obeys
 * player input, chosen each frame by IsDriveUser. For the AI, Update calls GetSteer to aim the
 * front wheels and set a speed cap, then RunJeep to apply or cut rear torque against that cap. For
 * the player, DriveByUser steers from UserSteer and drives from the arrow keys or the IsAccelator
 * and IsBreak flags. IsRunnable gates AI driving and becomes true after one second, through
 * ResetMe or through the Car6Acc trigger, which also manages AheadPlayer. Collisions control an
 * accident sound, apply level-seven damage or spawn a wall effect, and CarDamage caps health at
 * 100 or disables the car.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Car6 : MonoBehaviour {
  
    /// <summary>
    /// Speed in km/h, from rigidbody speed times 3.6, refreshed by both drive methods and sent to
    /// the sound object in user mode.
    /// </summary>
    public float speed;
    private float currentSpeed1;
    private float currentSpeed;
    /// <summary>
    /// Local-space centre of mass, assigned to MyCarRB in Start.
    /// </summary>
    public Vector3 centerofMass1;
    public Rigidbody MyCarRB;
    public WheelCollider FrontLeftWheel;
    public WheelCollider FrontRightWheel;
    public WheelCollider RearLeftWheel;
    public WheelCollider RearRightWheel;
    
    /// <summary>
    /// Waypoints in hierarchy order under pathGroup; moving children there changes the route order.
    /// </summary>
    private List<Transform> path;
    public Transform pathGroup;
    /// <summary>
    /// Current target waypoint; GetSteer advances and wraps it, and ResetMe sets it back to 0.
    /// </summary>
    private int curentObj;

    public bool IsRunnable;
    public bool IsDriveUser;
    public bool IsAccelator;
    public bool IsBreak;
    /// <summary>
    /// Set while a Player is inside the Car6Acc trigger; it blocks ResetMe.
    /// </summary>
    public bool AheadPlayer;

    public float UserSteer;
    
    /// <summary>
    /// Starting values only: Update overwrites them with mode-specific numbers before driving.
    /// </summary>
    private float maxTroque = 15f;
    private float topSpeed = 25f;
    private float decellarationSpeed = 20f;
    /// <summary>
    /// Full-lock steering angle in degrees, scaled in GetSteer by how far sideways the waypoint
    /// lies.
    /// </summary>
    private float maxsteer = 50f;

    private Vector3 MyLastPosition;
    /// <summary>
    /// Interval in seconds for AccidentCheck.
    /// </summary>
    private float ResetTime = 10f;

    private bool CarInAir;
    WheelHit WheelHitRL;
    WheelHit WheelHitRR;
    WheelHit WheelHitFL;
    WheelHit WheelHitFR;
    public float health;
    
    public Camera secondcamera;
    public Camera maincamera;
    public Renderer R1;
    

    // Use this for initialization
    void Start()
    {
        MyCarRB.centerOfMass = centerofMass1;
        GetPath();

        IsDriveUser = false;
        AheadPlayer = false;

        IsBreak = false;
        MyLastPosition = transform.position;
        // The string must match the coroutine's name. The one second wait keeps the AI from
        // driving until IsRunnable is set.
        StartCoroutine("Jalrolix");
    }

    IEnumerator Jalrolix()
    {
        yield return new WaitForSeconds(1f);
        IsRunnable = true;
    }

    // Update is called once per frame
    void Update()
    {
        // For the half second after InAirAnim, each frame rotates the car 8 degrees on every axis
        // and moves it up 0.15 and sideways 0.05 on x and z. At 30 frames per second that is 15
        // frames and 2.25 units up.
        if (CarInAir)
        {
            transform.Rotate(8,8,8);
            transform.position = new Vector3(transform.position.x + 0.05f, transform.position.y + 0.15f, transform.position.z + 0.05f);
        }

        if (!IsDriveUser)
        {
            
            if (IsRunnable)
            {
                // The 55 cap never reaches RunJeep: GetSteer resets it to 13, or 7 beside a
                // waypoint, so only torque 50 and brake 60 matter here.
                topSpeed = 55f;
                maxTroque = 50f;
                decellarationSpeed = 60f;

                GetSteer();
                RunJeep();
            }
        }
        else if (IsDriveUser)
        {
            
            // Player-mode tuning, read by DriveByUser as set.
            topSpeed = 45f;
            maxTroque = 70f;
            decellarationSpeed = 45f;
            DriveByUser();

            // Requires an object named ForSound with BGSound; it is searched for again every frame
            // in user mode.
            GameObject Bg1 = GameObject.Find("ForSound");
            BGSound BGS = Bg1.GetComponent<BGSound>();
            BGS.CurentSpeed = (int)speed;
            BGS.IsACCELARATING = IsAccelator;
        }
    }

    public void InAirAnim()
    {
        // Overlapping calls start overlapping timers, and the earliest one to finish ends the
        // effect.
        CarInAir = true;
        StartCoroutine(CarInAirAnimStop());
    }

    IEnumerator CarInAirAnimStop()
    {
        yield return new WaitForSeconds(0.5f);
        CarInAir = false;
    }

    private void GetPath()
    {
        // Includes pathGroup itself, which is left out of the waypoints.
        Transform[] pathTransform = pathGroup.GetComponentsInChildren<Transform>();
        path = new List<Transform>();
        for (int i = 0; i < pathTransform.Length; i++)
        {
            if (pathTransform[i] != pathGroup)
            {
                path.Add(pathTransform[i]);
            }
        }
    }

    private void GetSteer()
    {
        // Using the car's own y flattens the target onto the car's plane; local x is sideways and
        // z forward. Needs a non-empty path.
        Vector3 RelativeVector = transform.InverseTransformPoint(path[curentObj].position.x, transform.position.y, path[curentObj].position.z);
        // A waypoint at local (-4, 0, 3) has distance 5, so x/distance = -0.8 and the steer is -40
        // degrees, turning toward it.
        float newSteer = (maxsteer * (RelativeVector.x / RelativeVector.magnitude));
        FrontLeftWheel.steerAngle = newSteer;
        FrontRightWheel.steerAngle = newSteer;

        // Reaching within 1 unit switches to the next waypoint for later frames, and the wrap to 0
        // makes the route a loop.
        if (RelativeVector.magnitude <= 1f)
        {
            curentObj++;
        }

        if (curentObj >= path.Count)
        {
            curentObj = 0;
        }
        // Cap of 7 km/h at a waypoint and 13 elsewhere, replacing Update's 55.
        if (RelativeVector.magnitude <= 1f)
        {
            topSpeed = 7f;
        }
        else
        {
            topSpeed = 13f;
        }

    }

    private void RunJeep()
    {
        // At or under topSpeed: full rear torque and brakes off; over it: no torque and brake
        // torque decellarationSpeed. At 8 km/h under a 7 cap the car gets brake 60.
        speed = GetComponent<Rigidbody>().velocity.magnitude * 3.6f;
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

    private void DriveByUser()
    {
        // Front wheels take UserSteer directly, with no limit from maxsteer.
        FrontLeftWheel.steerAngle = UserSteer;
        FrontRightWheel.steerAngle = UserSteer;
        speed = GetComponent<Rigidbody>().velocity.magnitude * 3.6f;

        // Brake or reverse input. Under 45 km/h the rear wheels get torque -70, slowing and then
        // reversing the car; over it they coast with brake 45.
        if (IsBreak || Input.GetKey("down"))
        {
            if (RearLeftWheel.rpm > 1)
            {
                RearLeftWheel.brakeTorque = 50f;
                RearRightWheel.brakeTorque = 50f;
            }

            if (speed <= topSpeed)
            {
                RearLeftWheel.motorTorque = maxTroque * -1f;
                RearRightWheel.motorTorque = maxTroque * -1f;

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
        else if (IsAccelator || Input.GetKey("up"))
        {
            if (RearLeftWheel.rpm < -1)
            {
                RearLeftWheel.brakeTorque = 50f;
                RearRightWheel.brakeTorque = 50f;
            }
            if (speed <= topSpeed)
            {
                RearLeftWheel.motorTorque = maxTroque * 1f;
                RearRightWheel.motorTorque = maxTroque * 1f;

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
            RearLeftWheel.motorTorque = 0;
            RearRightWheel.motorTorque = 0;

            RearLeftWheel.brakeTorque = decellarationSpeed;
            RearRightWheel.brakeTorque = decellarationSpeed;
        }
    }

    public void ResetMe()
    {
        // Ignored while the Player is ahead. Otherwise the car teleports to a fixed point, faces
        // zero rotation, restarts the route at waypoint 0 and is AI-driven again at once.
        if (!AheadPlayer)
        {
            transform.position = new Vector3(-1038.0f, -7.3950f, 111.799f);
            transform.rotation = Quaternion.Euler(0f, 0f, 0f);
            curentObj = 0;
            IsDriveUser = false;
            IsRunnable = true;
        }
    }

    IEnumerator AccidentCheck()
    {
        while (true) {
            // Each ResetTime seconds compares the current position with the last sample and then
            // replaces the sample.
            yield return new WaitForSeconds(ResetTime);
            if (!IsDriveUser && MyLastPosition == transform.position)
            {
            }
            MyLastPosition = transform.position;
        }
    }

    public void OnCollisionEnter(Collision col)
    {
        // On these tags the accident sound plays only if R1 is inside the frustum of the active
        // camera, which is the main camera when enabled, else the second one.
        if (col.gameObject.tag == "dust" || col.gameObject.tag == "wood" || col.gameObject.tag == "Untagged" || col.gameObject.tag == "ENEMY" || col.gameObject.tag == "ground")
        {
            Camera c=null;
            if (maincamera.enabled)
            {
                c = maincamera;
            }
            else
            {
                c = secondcamera;
            }
            // A frustum test alone, so a car hidden behind other objects still counts as visible.
            if (IsVisibleFrom(R1, c))
            {
                GameObject Bg1 = GameObject.Find("ForSound");
                BGSound BGS = Bg1.GetComponent<BGSound>();
                BGS.carAccsidentPlay();
            }
            else
            {
                GameObject Bg1 = GameObject.Find("ForSound");
                BGSound BGS = Bg1.GetComponent<BGSound>();
                BGS.carAccsidentstop();
            }
        }
       
        else if(col.gameObject.tag == "PlayerCar")
        {
          // Needs the static flag at 1 and GRAND_LEVEL saved as 7. Each hit costs 50, so from 100
          // health the car blows up on the third hit, at -50, not the second, at 0.
          if(gamehandle.lvl7_carblast==1)
          {
            int lvl =   PlayerPrefs.GetInt("GRAND_LEVEL");
              if(lvl==7)
              {
                  CarDamage(50);  
               // The impact effect is placed at the first contact point and destroyed after 0.5
               // seconds.
               ContactPoint contact = col.contacts[0];
               GameObject  blast = Instantiate(Resources.Load("Collide 1"), contact.point, Quaternion.identity) as GameObject;
               Destroy(blast,0.5f);
              }
              
          }
               
        }         
        else if (col.gameObject.tag == "wall")
        {
            
            ContactPoint contact = col.contacts[0];
            // Removes at most one object tagged plane; the img object spawned here stays in the
            // scene.
            GameObject plan = GameObject.FindWithTag("plane");
            
            GameObject blast = Instantiate(Resources.Load("img"), contact.point, Quaternion.Euler(-90f,-52f,0f)) as GameObject;
            if (plan != null)
            {
                Destroy(plan.gameObject);
            }
        }
    }
    public bool IsVisibleFrom(Renderer renderer, Camera camera)
    {
        // Builds the six frustum planes of the camera and checks R1's world bounding box against
        // them; any overlap returns true.
        Plane[] planes = GeometryUtility.CalculateFrustumPlanes(camera);
        return GeometryUtility.TestPlanesAABB(planes, renderer.bounds);
    }
    public void CarDamage(float amount)
    {
        // A negative amount adds health, which is clamped to 100 only on that branch.
        health -= amount;
        // Below zero, not at zero: the car spawns its blast effects, deactivates and stores health
        // 0.
        if (health < 0)
        {
            Instantiate(Resources.Load("AI_Car_1Blast"), transform.position, transform.rotation);
            Instantiate(Resources.Load("Bomb_Blast"), transform.position, transform.rotation);
            this.gameObject.SetActive(false);
            health = 0;
        }
        else if (health > 100)
        {
            health = 100;
        }
    }
}
