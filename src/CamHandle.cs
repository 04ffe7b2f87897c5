/*
 * Keeps the camera behind a chosen vehicle. ChangeCarCam reads the stored vehicle choice and sets
 * the target and its follow distance and height. FixedUpdate sets the wanted yaw from the
 * vehicle's motion and widens the view with speed. LateUpdate eases yaw and height toward those
 * targets, places the camera and aims it. Both updates do nothing while no target is set.
 */
using UnityEngine;
 
public class CamHandle : MonoBehaviour
{
    private Transform car;//player car here
    public float distance = 6.4f;
    public float height = 1.4f;
    private float rotationDamping = 2.0f;
    private float heightDamping = 2.0f;
    private float zoomRacio = 1.0f;
    private float DefaultFOV = 60f;
    /// <summary>
    /// Only y is used: the wanted yaw, written in FixedUpdate and read in LateUpdate.
    /// </summary>
    private Vector3 rotationVector;
    public GameObject bike_camera;

    // Use this for initialization
    void Start()
    {
		// Storing 0 first means ChangeCarCam matches no vehicle here, so the target stays unset
		// and both updates return early until ChangeCarCam runs again with another stored value.
		PlayerPrefs.SetInt("Gangster_ChoosedVehicle",0);
		ChangeCarCam();
    }
	
	void Update()
	{
		
	}
 
	void LateUpdate () {
		
		if (!car)
			return;
			
		float wantedRotationAngle = rotationVector.y;
        float wantedHeight = car.position.y + height;

        float currentRotationAngle = transform.eulerAngles.y;
        float currentHeight = transform.position.y;

        // Each frame closes part of the gap: at 60 frames per second the factor is 2 × 1/60 ≈
        // 0.033, so about 3% of the remaining angle.
        currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
        currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * Time.deltaTime);
 
        var currentRotation = Quaternion.Euler(0, currentRotationAngle, 0);

        // The horizontal offset is exact each frame: distance units back along the damped yaw.
        // Only the height is swapped for the damped value.
        transform.position = car.position;
        transform.position -= currentRotation * Vector3.forward * distance;
        transform.position = new Vector3(transform.position.x, currentHeight, transform.position.z);
		
		
		
		// A value of 1 aims one unit above the pivot instead of at it.
		if(Hero.bikeCAM_POS == 1)
		 transform.LookAt(car.position + new Vector3(0,1,0));
		else
		 transform.LookAt(car);
    }
 
    void FixedUpdate()
    {
        if (!car)
            return;

        Vector3 localVelocity = car.InverseTransformDirection(car.GetComponent<Rigidbody>().velocity);
        // Reversing faster than 0.3 along the vehicle's own forward axis adds 140 degrees to the
        // wanted yaw, so yaw 30 becomes 170.
        if (localVelocity.z < -0.3)
            rotationVector.y = car.eulerAngles.y + 140;
        else
            rotationVector.y = car.eulerAngles.y;

        //add speed effect
        float acc = car.GetComponent<Rigidbody>().velocity.magnitude;
        // Field of view grows with speed in units per second, so 10 with zoomRacio 1 gives 60 + 10
        // = 70 degrees.
        GetComponent<Camera>().fieldOfView = DefaultFOV + acc * zoomRacio * 1.0f;

    }
	
	public void ChangeCarCam()
	{
		// Values 1 to 10 each set a target plus its distance and height. Any other value leaves
		// all three unchanged.
		int VehicleCheck = PlayerPrefs.GetInt("Gangster_ChoosedVehicle");
        if (VehicleCheck == 0)
        {

        }
 
        else if (VehicleCheck == 1)
        {
			car = transform.Find("/AI_Car_1").transform;
			distance = 3.4f; 
			height = 0.94f; 

        }
 
        else if (VehicleCheck == 2)
        {
			car = transform.Find("/AI_Car_2").transform; 
			distance = 3.54f; 
			height = 0.94f; 
 
        }
        else if (VehicleCheck == 3)
        {
			car = transform.Find("/AI_Car_3").transform; 
			distance = 3.93f; 
			height = 1.09f; 
 
		}
 
        else if (VehicleCheck == 4)
        {
			car = transform.Find("/AI_Car_4").transform; 
			distance = 3.74f; 
			height = 1.00f; 
       }
        else if (VehicleCheck == 5)
        {
			car = transform.Find("/AI_Car_5").transform; 
			distance = 3.76f; 
			height = 1.07f; 
        }
        else if (VehicleCheck == 6)
        {
			car = transform.Find("/AI_Car_6").transform; 
			distance = 3.77f; 
			height = 1.33f; 
        }
        else if (VehicleCheck == 7)
        {
			car = transform.Find("/AI_Car_7").transform; 
			distance = 2.85f; 
			height = 0.96f; 
        }
        else if (VehicleCheck == 8)
        {
			car = transform.Find("/Tank").transform; 
			distance = 4.39f; 
			height = 0.95f; 
        }   
        else if (VehicleCheck == 9)
        {
			car = transform.Find("/Sam_bike_lvl22").transform; 
			distance = 2.39f; 
			height = 0.97f; 
        }   
		 else if (VehicleCheck == 10)
        {
			car = transform.Find("/flycar_1").transform; 
			distance = 3.70f; 
			height = 1.02f; 
        }   



		
		
	}	
}
