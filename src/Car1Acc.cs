/*
 * Stops the car named AI_Car_1 while ENEMY or Player objects are inside this trigger. It counts
 * them, and the car drives again only once the count is back to zero. Nothing happens while the
 * player drives.
 */
using UnityEngine;

public class Car1Acc : MonoBehaviour {
    GameObject MyParent;
    Car1 PC;
    // ENEMY and Player objects inside the trigger.
    int blockers;
    void Start () {
        MyParent = GameObject.Find("AI_Car_1");
        PC = MyParent.GetComponent<Car1>();
    }
    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "ENEMY" || other.tag == "Player")
            blockers++;
        if (!PC.IsDriveUser)
        {
            if (other.tag == "ENEMY")
            {
                PC.IsRunnable = false;
                // Brake 100 with zero motor torque holds the car still. With IsRunnable false,
                // Car1.Update no longer overwrites these values.
                PC.RearLeftWheel.brakeTorque = 100;
                PC.RearRightWheel.brakeTorque = 100;
                PC.RearLeftWheel.motorTorque = 0;
                PC.RearRightWheel.motorTorque = 0;
            }
            if (other.tag == "Player")
            {
                PC.IsRunnable = false;
                PC.AheadPlayer = true;
                PC.RearLeftWheel.brakeTorque = 100;
                PC.RearRightWheel.brakeTorque = 100;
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
