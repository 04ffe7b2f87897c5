/*
 * Halts AI_Car_2 while ENEMY or Player objects fill this trigger and resumes it when the last one
 * leaves. A Player also sets AheadPlayer, which blocks Car2.ResetMe.
 */
using UnityEngine;

public class Car2Acc : MonoBehaviour {
    GameObject MyParent;
    Car2 PC;
    // ENEMY and Player objects inside the trigger.
    int blockers;

    void Start () {
        MyParent = GameObject.Find("AI_Car_2");
        PC = MyParent.GetComponent<Car2>();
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
                // These values stay in place until Car2's RunJeep runs again.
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
