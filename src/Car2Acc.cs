using UnityEngine;

/// <summary>
/// Front trigger for AI_Car_2 that halts it for enemies or the player.
/// </summary>
public class Car2Acc : MonoBehaviour {
    GameObject MyParent;
    Car2 PC;

    void Start () {
        // Looked up by exact name, so the car must be called AI_Car_2.
        MyParent = GameObject.Find("AI_Car_2");
        PC = MyParent.GetComponent<Car2>();
    }

    void OnTriggerEnter(Collider other)
    {
        if (!PC.IsDriveUser)
        {
            if (other.tag == "ENEMY")
            {
                // IsRunnable false stops Car2 from replacing these brake values each frame.
                PC.IsRunnable = false;
                PC.RearLeftWheel.brakeTorque = 100;
                PC.RearRightWheel.brakeTorque = 100;
                PC.RearLeftWheel.motorTorque = 0;
                PC.RearRightWheel.motorTorque = 0;
            }
            if (other.tag == "Player")
            {
                PC.IsRunnable = false;
                // Prevents the stuck reset from teleporting the car while the player is ahead.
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
        if (!PC.IsDriveUser)
        {
            if (other.tag == "ENEMY")
            {
                // Resumes as soon as any ENEMY leaves, even if another remains inside.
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
