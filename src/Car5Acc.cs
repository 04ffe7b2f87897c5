/*
 * Stops the object named AI_Car_5 while ENEMY or Player objects are inside this trigger, and lets
 * it drive again once all of them have left. Counting happens in every mode, but the car's flags
 * and wheels change only while it is not user-driven.
 */
using UnityEngine;

public class Car5Acc : MonoBehaviour {

    GameObject MyParent;
    Car5 PC;
    // ENEMY and Player objects inside the trigger.
    int blockers;
    // Use this for initialization
    void Start()
    {
        // Found once by exact name, so the scene must contain an object with that name holding
        // Car5.
        MyParent = GameObject.Find("AI_Car_5");
        PC = MyParent.GetComponent<Car5>();
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "ENEMY" || other.tag == "Player")
            blockers++;
        if (!PC.IsDriveUser)
        {
            if (other.tag == "ENEMY")
            {
                // With IsRunnable cleared, Update stops calling RunJeep, so brake 100 and zero
                // torque stay until the flag returns.
                PC.IsRunnable = false;
                PC.RearLeftWheel.brakeTorque = 100f;
                PC.RearRightWheel.brakeTorque = 100f;

                PC.RearLeftWheel.motorTorque = 0;
                PC.RearRightWheel.motorTorque = 0;
            }
            if (other.tag == "Player")
            {
                PC.IsRunnable = false;
                // AheadPlayer also makes Car5.ResetMe do nothing while the Player is in front.
                PC.AheadPlayer = true;
                PC.RearLeftWheel.brakeTorque = 100f;
                PC.RearRightWheel.brakeTorque = 100f;

                PC.RearLeftWheel.motorTorque = 0;
                PC.RearRightWheel.motorTorque = 0;
            }
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.tag == "ENEMY" || other.tag == "Player")
            blockers--;
        if (!PC.IsDriveUser)
        {
            // With an ENEMY and the Player inside, blockers is 2; when the ENEMY leaves it is 1,
            // so the car stays stopped.
            if (other.tag == "ENEMY")
            {
                // The car drives on only once no blocker is left inside the trigger.
                PC.IsRunnable = blockers == 0;
            }
            if (other.tag == "Player")
            {
                PC.IsRunnable = blockers == 0;
                PC.AheadPlayer = false;
            }
        }
    }
}
