/*
 * Halts the object named AI_Car_6 while ENEMY or Player objects are inside this trigger, and
 * restarts it only after every one has left. The count is kept in every mode, but flags and wheels
 * are touched only when the car is AI-driven.
 */
using UnityEngine;

public class Car6Acc : MonoBehaviour {

    GameObject MyParent;
    Car6 PC;
    // ENEMY and Player objects inside the trigger.
    int blockers;
    // Use this for initialization
    void Start()
    {
        // The scene must hold an object with exactly this name that carries Car6; it is looked up
        // once.
        MyParent = GameObject.Find("AI_Car_6");
        PC = MyParent.GetComponent<Car6>();
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "ENEMY" || other.tag == "Player")
            blockers++;
        if (!PC.IsDriveUser)
        {
            if (other.tag == "ENEMY")
            {
                // Clearing IsRunnable keeps Update from calling RunJeep, so this brake 100 and
                // zero torque persist until driving resumes.
                PC.IsRunnable = false;
                PC.RearLeftWheel.brakeTorque = 100f;
                PC.RearRightWheel.brakeTorque = 100f;

                PC.RearLeftWheel.motorTorque = 0;
                PC.RearRightWheel.motorTorque = 0;
            }
            if (other.tag == "Player")
            {
                PC.IsRunnable = false;
                // AheadPlayer stops Car6.ResetMe from moving the car while the Player is in front.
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
            // For example, two ENEMY objects inside give blockers 2, and one leaving leaves 1, so
            // the car stays halted.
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
