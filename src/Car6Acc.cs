using UnityEngine;

/// <summary>
/// Trigger sensor for AI_Car_6 that stops it for an ENEMY or the player.
/// </summary>
public class Car6Acc : MonoBehaviour {

    GameObject MyParent;
    Car6 PC;
    // Use this for initialization
    void Start()
    {
        // Bound by scene name to one car; that object must exist.
        MyParent = GameObject.Find("AI_Car_6");
        PC = MyParent.GetComponent<Car6>();
    }

    void OnTriggerEnter(Collider other)
    {
        if (!PC.IsDriveUser)
        {
            if (other.tag == "ENEMY")
            {
                PC.IsRunnable = false;
                // Set here because Update stops driving wheels while not runnable.
                PC.RearLeftWheel.brakeTorque = 100f;
                PC.RearRightWheel.brakeTorque = 100f;

                PC.RearLeftWheel.motorTorque = 0;
                PC.RearRightWheel.motorTorque = 0;
            }
            if (other.tag == "Player")
            {
                PC.IsRunnable = false;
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
        if (!PC.IsDriveUser)
        {
            if (other.tag == "ENEMY")
            {
                // Any exit resumes driving, even with another blocker still inside.
                PC.IsRunnable = true;
            }
            if (other.tag == "Player")
            {
                PC.IsRunnable = true;
                PC.AheadPlayer = false;
            }
        }
    }
}
