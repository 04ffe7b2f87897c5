/*
 * Drives a wheel-collider car from keyboard keys, on-screen button flags, phone tilt or a stick,
 * and reacts to hitting citizens and gang members. Each frame Update calls moveCar, which first
 * sets motor and brake torque on every wheel through WLSettings, then sets the steering angle of
 * the first two wheels by the saved control mode, and last applies the brake override. The touch
 * handlers only set boolean flags, which moveCar reads on the next frame. Collisions branch on the
 * other object's tag, play death effects and add money to the saved total. One tag also starts a
 * timed coroutine that reads tempmale.
 */
using UnityEngine;
using System.Collections;

public class Cardriving : MonoBehaviour
{
  


    /// <summary>
    /// Indexes 0 and 1 are steered, index 2 is read for the displayed speed, and every entry
    /// receives torque and brake.
    /// </summary>
    public WheelCollider[] WheelColliderArray;
    public Rigidbody rb;
    /// <summary>
    /// Local-space centre of mass, written to rb once in Start.
    /// </summary>
    public Vector3 centerOfMass1;
    public float currentsteer;
     public float currentsteer1;


    public float speedFactor;
    public float currentSpeed;
    public float speed;
     /// <summary>
     /// Stick x offset sampled in Update; control mode 4 scales it into a steering angle.
     /// </summary>
     float x;
    public Transform stick;

    public int topSpeed = 50;
    public float maxTroque = 50;
    public float reverseMaxTroque = 50;
    public float deAccelarationSpeed = 10;
    public float brakeTorque1 = 100;
    /// <summary>
    /// Steering limits in degrees: 30 at rest, falling toward 15 as speed rises.
    /// </summary>
    float lowspeedSteer = 30;
    float highspeedsteer = 15;
    public float tiltangle = 50;
    public bool changeaccelerator = true;
    GameObject tempmale;
    string MyName;
    /// <summary>
    /// Hold flags set by the forward touch handlers; they act like the up and down keys.
    /// </summary>
    public bool forCheck, revCheck;
    /// <summary>
    /// The B flags come from the left and right button handlers, while leftCheck and rightCheck are
    /// outputs written by tilt steering.
    /// </summary>
    public bool leftCheck, rightCheck, leftCheckB, rightCheckB;
    public bool booster;
    public bool brake;
    /// <summary>
    /// Picks what the forward button does: 1 drives forward, 3 reverses, and any other value clears
    /// both hold flags.
    /// </summary>
    public int reverse;


    void Start()
    {
        // Needs rb assigned in the Inspector before the first frame.
        rb.centerOfMass = centerOfMass1;

    }
    public void setReset()
    {
        // Places the car at a fixed world position with a small tilt; the rigidbody's velocity is
        // left as it was.
        transform.position = new Vector3(-1775, 65, 198);
        transform.rotation = Quaternion.Euler(10, 10, 0);
    }


    void Update()
    {
        moveCar();
        // This read defaults to 0, so the stick is sampled only when the saved value is 4, and the
        // x read here is used by moveCar on the next frame.
        int control = PlayerPrefs.GetInt("control");
        if (control == 4)
        {
            x = stick.localPosition.x;
        }

    }



    public void moveCar()
    {
    

        // Booster adds a push along local right, scaled by maxTroque, and leaves the wheel torques
        // as the previous frame set them.
        if (booster)
        {
            rb.AddForce(transform.right * maxTroque);

        }
        else
            if (forCheck || Input.GetKey("up"))
            {
                speedFactor = GetComponent<Rigidbody>().velocity.magnitude / topSpeed;
                speedFactor = speedFactor * 3.2f;

                // Example: wheel radius 0.5 at 100 rpm gives 6*0.5*100*60/1000 = 18 km/h, as in
                // the reverse branch.
                currentSpeed = 6 * WheelColliderArray[2].radius * WheelColliderArray[2].rpm * 60 / 1000;
                currentSpeed = Mathf.Round(currentSpeed);
                // Velocity magnitude is in metres per second; multiplying by 3.6 gives km/h to
                // compare with topSpeed.
                speed = GetComponent<Rigidbody>().velocity.magnitude * 3.6f;
                // Example: 15 m/s is 54 km/h, over the default 50, so the wheels get brake torque
                // deAccelarationSpeed and no motor torque.
                if (speed <= topSpeed)
                {                    
                    WLSettings(0,maxTroque);
                    // The wheel torque is backed by a direct force on the body along its local
                    // right axis, which this code treats as forward.
                    rb.AddForce(transform.right * maxTroque);
                }
                else
                    WLSettings(0+ deAccelarationSpeed,0);

            }

            else
                if (revCheck || Input.GetKey("down"))
                {
                    currentSpeed = 6 * WheelColliderArray[2].radius * WheelColliderArray[2].rpm * 60 / 1000;
                    currentSpeed = Mathf.Round(currentSpeed);
                    speed = GetComponent<Rigidbody>().velocity.magnitude * 3.6f;

                    // Reverse is capped by the same topSpeed as forward, because speed is an
                    // unsigned magnitude.
                    if (speed <= topSpeed)
                    {
                        WLSettings(0, reverseMaxTroque * -1);
                        // Reverse pushes along the negative local right axis, against forward.
                        rb.AddForce(transform.right * (reverseMaxTroque * -1));
                    }
                    else
                        WLSettings(0 + deAccelarationSpeed, 0);


                }
                else
                {
                    // With no drive input the wheels coast against deAccelarationSpeed brake
                    // torque and zero motor torque.
                    speed = GetComponent<Rigidbody>().velocity.magnitude * 3.6f;
                WLSettings(0 + deAccelarationSpeed, 0);


            }

        // The saved "control" value picks the steering; without one the buttons steer.
        int control = PlayerPrefs.GetInt("control", 3);

        // Modes: 1 is tilt, 2 is keyboard plus the left and right buttons, 3 is buttons only, and
        // 4 is the stick; any other value leaves the steer angles unchanged.
        if (control == 2)
        {// KEYBOARD CONTROLS
            if (leftCheckB || Input.GetKey("left"))
            {           
                speedFactor = GetComponent<Rigidbody>().velocity.magnitude / topSpeed;
                // Lerp clamps its factor to 0..1. Example with topSpeed 50: at 10 m/s the factor
                // is 0.2 × 2.8 = 0.56, giving 30 − 15 × 0.56 = 21.6 degrees; from about 17.9 m/s
                // on, it stays at 15.
                speedFactor = speedFactor * 2.8f;
                currentsteer = Mathf.Lerp(lowspeedSteer, highspeedsteer, speedFactor);
                // Left is a negative steer angle and right a positive one, on the front pair only.
                WheelColliderArray[0].steerAngle = currentsteer * -1;
                WheelColliderArray[1].steerAngle = currentsteer * -1;            

            }
            else
                if (rightCheckB || Input.GetKey("right"))
                {                   
                    speedFactor = GetComponent<Rigidbody>().velocity.magnitude / topSpeed;
                    speedFactor = speedFactor * 2.8f;
                    currentsteer = Mathf.Lerp(lowspeedSteer, highspeedsteer, speedFactor);
                    WheelColliderArray[0].steerAngle = currentsteer * 1;
                    WheelColliderArray[1].steerAngle = currentsteer * 1;
                 

                }
                else
                {
                    // With no key held, the wheels snap straight at once, with no easing back.
                    WheelColliderArray[0].steerAngle = 0;
                    WheelColliderArray[1].steerAngle = 0;
                   
                }
        }
        else
            if (control == 1)
            { // PHONE TILT CONTROLS
               
                // Device acceleration along x, in units of g.
                float inx = Input.acceleration.x;
               
                    
                // The wheels take the angle computed on the previous call, because the new value
                // is worked out after this assignment.
                WheelColliderArray[0].steerAngle = currentsteer;
                WheelColliderArray[1].steerAngle = currentsteer;
                // Example: inx 0.1 with tiltangle 50 gives 5 degrees, which sets leftCheck;
                // anything strictly between −1 and 1 clears both flags.
                currentsteer = inx * tiltangle;
                if (currentsteer >= 1)
                {
                    leftCheck = true;
                    rightCheck = false;
                }
                else
               if (currentsteer <= -1)
                {
                    leftCheck = false;
                    rightCheck = true;
                }
                else
                {
                    leftCheck = false;
                   rightCheck = false;
                }
            }
            else
                if (control == 3)
                {// MOBILE BUTTON CONTROL
                    // Reads the B flags that the button handlers set. When neither is set, the
                    // angle is reset to 0.
                    if (leftCheckB)
                    {                        
                        // Unlike keyboard mode there is no 2.8 multiplier, so the angle shrinks
                        // more slowly: at 10 m/s with topSpeed 50 the factor is 0.2 and the angle
                        // is 27 degrees.
                        speedFactor = GetComponent<Rigidbody>().velocity.magnitude / topSpeed;
                        currentsteer = Mathf.Lerp(lowspeedSteer, highspeedsteer, speedFactor) * -1;
                        WheelColliderArray[0].steerAngle = currentsteer;
                        WheelColliderArray[1].steerAngle = currentsteer;                      
                    }
                    else
                        if (rightCheckB)
                        {                           
                            speedFactor = GetComponent<Rigidbody>().velocity.magnitude / topSpeed;
                            currentsteer = Mathf.Lerp(lowspeedSteer, highspeedsteer, speedFactor);
                            WheelColliderArray[0].steerAngle = currentsteer;
                            WheelColliderArray[1].steerAngle = currentsteer;
                           
                        }
                        else
                        {
                            WheelColliderArray[0].steerAngle = 0;
                            WheelColliderArray[1].steerAngle = 0;
                            currentsteer = 0;
                        }
                }
                else
                    if (control == 4)
                    {
                       
                        // As in tilt mode, the angle applied lags one call behind; x × 25 maps a
                        // stick offset of 1 to 25 degrees.
                        WheelColliderArray[0].steerAngle = currentsteer;
                        WheelColliderArray[1].steerAngle = currentsteer;
                        currentsteer = x * 25;
                        

                    }

        // Runs after the drive torques, so the brake overrides them for this frame; the AddForce
        // push from the drive branches is not undone.
        if (brake)
        {
            foreach (WheelCollider wheel in WheelColliderArray)
            {
                wheel.brakeTorque = brakeTorque1;
                wheel.motorTorque = 0;
            }
        }

    }

    /// <summary>
    /// Writes the same brake and motor torque to every wheel, so drive is all-wheel.
    /// </summary>
    void WLSettings(float BreakTorque,float motorTorque1)
    {
        foreach (WheelCollider wheel in WheelColliderArray)
        {
            wheel.brakeTorque = BreakTorque;
            wheel.motorTorque = motorTorque1;
        }
    }





    /// <summary>
    /// Bound to pressing the forward button; the reverse field decides which hold flag it sets.
    /// </summary>
    public void touchDownForword()
    {
        if (reverse == 3)
        {
            revCheck = true;
          

        }
        else
            if (reverse == 1)
            {
                forCheck = true;                

            }
            else
            {
                forCheck = false;
                revCheck = false;
            }

    }
    /// <summary>
    /// Releasing clears both hold flags, whichever one was set.
    /// </summary>
    public void touchUpForword()
    {
        forCheck = false;
        revCheck = false;
    }

    public void touchDownBack()
    {
        // Also clears the static zoom flag that RunBullet sets when it fires.
        carcamcsharp.FireZoom = false;
        brake =true;
    }
    public void touchUpBack()
    {
        brake = false;
    }

    //**************Left and right turn*****************//
    public void leftCheckDown()
    {
        leftCheckB = true;
    }
    public void leftCheckUp()
    {
        leftCheckB = false;
    }

    public void rightCheckDown()
    {
        rightCheckB = true;
    }
    public void rightCheckUp()
    {
        rightCheckB = false;
    }//************Left or right turn end*********//


    /// <summary>
    /// Each tagged branch looks the hit character up again by a path built from its name, so the
    /// object must sit directly under the named parent or Find returns null.
    /// </summary>
    public void OnCollisionEnter(Collision col)
    {
        Debug.Log("eneter");
        if (col.gameObject.tag == "girl_citizen")
        {
            tempmale = col.gameObject;
            MyName = "Citizen_character/" + col.gameObject.name;
            GameObject girl = GameObject.Find(MyName);
            GirlFightControl gfc = girl.GetComponent<GirlFightControl>();
            gfc.StartCoroutine("maleDeath");
            Destroy(girl.GetComponent<CharacterController>());
            // Spawns the BLOODY prefab from a Resources folder at the car's position and rotation,
            // not at the contact point.
            Object.Instantiate(Resources.Load("BLOODY"), transform.position, transform.rotation);
            girl.GetComponent<Animation>().CrossFade("girl_death");
            WanderMale wm = girl.GetComponent<WanderMale>();
            wm.enabled = false;
            gfc.MaleTakeDamage(100);
            // The girl's body is removed after 10 seconds; male citizens stay for 60.
            Destroy(col.gameObject, 10);

            GameObject for_sound = GameObject.Find(
                "ForSound");

            BGSound bgsound = for_sound.GetComponent<BGSound>();
            bgsound.GirlHitPlay();

            // Each citizen hit adds 100 to the saved Total_Money; a missing key reads as 0.
            PlayerPrefs.SetInt("Total_Money", PlayerPrefs.GetInt("Total_Money") + 100);
        }
        else
            if (col.gameObject.tag == "male_citizen")
            {
                tempmale = col.gameObject;
                string newname = "Citizen_character/" + col.gameObject.name;
                GameObject citizen_man = GameObject.Find(newname);
                Object.Instantiate(Resources.Load("BLOODY"), transform.position, transform.rotation);
                MaleFightControl mfc = citizen_man.GetComponent<MaleFightControl>();
                mfc.StartCoroutine("maleDeath");
                citizen_man.GetComponent<Animation>().CrossFade("male2_3_death");
                WanderMale wm = citizen_man.GetComponent<WanderMale>();
                wm.enabled = false;
                mfc.MaleTakeDamage(100);
                Destroy(col.gameObject, 60);
                Destroy(citizen_man.GetComponent<CharacterController>());

                GameObject for_sound = GameObject.Find(
                    "ForSound");
                BGSound bgsound = for_sound.GetComponent<BGSound>();
                bgsound.ManHitPlay();
                Destroy(citizen_man.GetComponent<CharacterController>());
                PlayerPrefs.SetInt("Total_Money", PlayerPrefs.GetInt("Total_Money") + 100);
            }
            else
                if (col.gameObject.tag == "mafia")
                {


                    // Mafia hits kill outright: 100 damage goes through mafia_bag_gang_fight, its
                    // canvas is shown, and the body is removed after 2 seconds.
                    col.gameObject.GetComponent<Animation>().CrossFade("kali_death");
                    // The trigger path is built from the hit member's name under Male_Character.
                    string newname1 = "Male_Character/" + col.gameObject.name + "/mafia_trigger";
                    GameObject trigger2 = GameObject.Find(newname1);
                    mafia_bag_gang_fight gangFight = trigger2.GetComponent<mafia_bag_gang_fight>();
                    Canvas canvas = trigger2.GetComponent<Canvas>();
                    canvas.enabled = true;
                    gangFight.policeTakeDamage(100);
                    gangFight.GetComponent<Animation>().CrossFade("kali_death");
                    Destroy(col.gameObject.GetComponent<CharacterController>());
                    Destroy(col.gameObject, 2);

                }
                else
                    if (col.gameObject.tag == "mafia_fight")
                    {

                        // tempmale is shared with mafiarun, which reads it 20 seconds later; a
                        // newer hit stored in between changes which trigger it re-enables.
                        tempmale = col.gameObject;
                        string newname2 = "Male_Character/" + col.gameObject.name + "/mafia_trigger";
                        GameObject gameObject2 = GameObject.Find(newname2);
                        // Disabling the trigger's sphere collider switches that gang member's
                        // trigger off until mafiarun turns it back on.
                        gameObject2.GetComponent<SphereCollider>().enabled = false;
                        string newname3 = "Male_Character/" + col.gameObject.name;
                        GameObject gameObject3 = GameObject.Find(newname3);
                        gameObject3.GetComponent<Animation>().Stop("kali_run");
                        gameObject3.GetComponent<Animation>().Play("kali_idle");
                        gameObject3.GetComponent<Animation>().CrossFade("kali_receive");

                        Object.Instantiate(Resources.Load("BLOODY"), transform.position, transform.rotation);
                        GameObject for_sound = GameObject.Find("ForSound");
                        BGSound bgsound = for_sound.GetComponent<BGSound>();
                        bgsound.ManHitPlay();
                       StartCoroutine("mafiarun");
                    }
    }




    IEnumerator mafiarun()
    {
        // Turns the sphere collider back on after 20 seconds, undoing the disable from the
        // mafia_fight branch.
        yield return new WaitForSeconds(20);
        string mafiatrigger1 = "Male_Character/" + tempmale.name + "/mafia_trigger";
        GameObject trigger2 = GameObject.Find(mafiatrigger1);
        trigger2.GetComponent<SphereCollider>().enabled = true;

    }



}
