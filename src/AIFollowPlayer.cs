/*
 * Drives an AI police car on wheel colliders toward the player's selected vehicle, and puts a
 * police officer on foot and starts a siren once it gets near. Four sensor flags, set by child
 * trigger scripts, decide the steer angle and whether to drive forward or reverse. With no flag
 * set, the car steers toward the car named by a PlayerPrefs key. Update calls GetSteer and then
 * runPolice, which turns IsForwardMe and IsBackwardMe into rear-wheel torque. A reversing choice
 * pauses sensor reading for 1.2 seconds through IsGoAheadMe, so the car can back out before it
 * decides again.
 */
using UnityEngine;
using System.Collections;

public class AIFollowPlayer : MonoBehaviour
{
	public float MoveSpeed = 3;
	public float MaxDist = 15;
	public float MinDist = 12;
	
	/// <summary>
	/// While false, GetSteer skips the sensors and keeps reapplying the last newsteer and
	/// direction; IsGoAheadMe clears and restores it.
	/// </summary>
	bool IsRunMe=true;
	
	public GameObject police_manOBK;
	
	public WheelCollider FLWheelCollider;
	public WheelCollider FRWheelCollider;
	public WheelCollider RLWheelCollider;
	public WheelCollider RRWheelCollider;
	
	public Rigidbody AIrb;

	public float maxTroque;
	public float speed;
	public float topSpeed;
	public float deAccelaration;
	public float maxsteer;
	public float minsteer;
	public Vector3 center;
	public float sensorLength;
	public float sensorStart;
	public bool LCollider;
	public bool MLCollider;
	public bool MRCollider;
	public bool RCollider;
	public float newsteer;
	
	public float Xpos;
	public float Zpos;
	bool IsForwardMe;
	bool IsBackwardMe;
	
	public Transform PLAYER;
	public Transform car1;
	public Transform car2;
	public Transform car4;
	public Transform car5;
	public Transform car6;
	bool g3;
	
	
	/// <summary>
	/// Set by InAirAnim for 0.5 s; while true, Update spins and lifts the car every frame.
	/// </summary>
	bool CarInAir;
	// Use this for initialization
	void Start ()
	{
		// centerOfMass is in the rigidbody's local space, and assigning it replaces the value
		// Unity computes.
		AIrb.centerOfMass=center;

		LCollider=false;
		MLCollider=false;
		MRCollider=false;
		RCollider=false;

		IsRunMe=true;

		g3 = false;
		// The officer stays hidden until the car gets within MaxDist of the player.
		police_manOBK.SetActive(false);
	}
	
	// Update is called once per frame
	void Update ()
	{
		GetSteer();
		runPolice();
		
		
		if(CarInAir)
		{
			// These steps happen once per frame, so the effect depends on frame rate: at 60 fps
			// the 0.5 s window gives about 30 frames, or 4.5 units of lift.
			transform.Rotate(8, 8, 8);
			transform.position=new Vector3(transform.position.x+0.05f,transform.position.y+0.15f,transform.position.z+0.05f);
			
		}
		
		
		// With the defaults (MinDist 12, MaxDist 15), a distance of 13 moves the car, and if it is
		// still 15 or less the officer is deployed. Below 12 neither branch runs, so the siren
		// keeps its last state.
		if(Vector3.Distance(transform.position, PLAYER.position) >= MinDist)
		{
			
			// Moves the transform directly, on top of the wheel torque from runPolice.
			transform.position += transform.forward * MoveSpeed * Time.deltaTime;
			
			if(Vector3.Distance(transform.position, PLAYER.position) <= MaxDist)
			{
                Debug.Log("player distace");
                GameObject AI_Car_312 = GameObject.Find("AI_Car_312");
                GameObject AI_Cube_car1 = GameObject.Find("AI_Car_312/Cube_car1");

                // Looks these objects up by scene path on every frame in range, and nothing here
                // unfreezes the rigidbody afterward.
                AI_Car_312.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;

                // Puts the officer at the x and z of Cube_car1, at a fixed height.
                police_manOBK.transform.position = new Vector3(AI_Cube_car1.transform.position.x, -34.67f, AI_Cube_car1.transform.position.z
);

                police_manOBK.SetActive(true);

				police_manOBK.transform.LookAt(PLAYER);


                GameObject objBGSound = GameObject.Find("ForSound");
                BGSound BGS1 = objBGSound.GetComponent<BGSound>();
                // Starting the siren only when it is silent keeps the clip from restarting each
                // frame in range.
                if (!BGS1.policeCarsiner.isPlaying)
                    BGS1.policesirenPlay();

				gamehandle.p_sairan_lvl20=1;

			}else
			{
				// Past MaxDist the siren is stopped on every frame.
				GameObject objBGSound=GameObject.Find("ForSound");
				BGSound script= objBGSound.GetComponent<BGSound>();
				script.policesirenStop();
			}
			
			
		}
	}
	
	/// <summary>
	/// The first matching branch wins. All four flags take the first branch; L with MR and no
	/// others falls through to the LCollider case (steer 20, forward); L with R only hits the
	/// RCollider case (steer -20).
	/// </summary>
	void GetSteer()
	{
		
		if(IsRunMe)
		{
			if(LCollider && MLCollider && MRCollider && RCollider)
			{
				IsForwardMe=false;
				IsBackwardMe=true;
				newsteer=-60;
				
				// The coroutine runs up to its first yield at once, so IsRunMe is already false
				// next frame and no second coroutine starts.
				StartCoroutine(IsGoAheadMe());
			}
			
			else if(LCollider && MLCollider && MRCollider)
			{
				IsForwardMe=false;
				IsBackwardMe=true;
				newsteer=-60;
				
				StartCoroutine(IsGoAheadMe());
				
				
			}
			else if(MLCollider && MRCollider && RCollider)
			{
				IsForwardMe=false;
				IsBackwardMe=true;
				newsteer=30;
				
				StartCoroutine(IsGoAheadMe());
				
				
			}
			else if(LCollider && MRCollider && RCollider)
			{
				IsForwardMe=false;
				IsBackwardMe=true;
				newsteer=30;
				
				StartCoroutine(IsGoAheadMe());
				
				
			}
			else if(LCollider && MLCollider && RCollider)
			{
				IsForwardMe=false;
				IsBackwardMe=true;
				newsteer=-60;
				
				StartCoroutine(IsGoAheadMe());
				
				
			}
			
			else if(LCollider && MLCollider )
			{
				IsForwardMe=true;
				IsBackwardMe=false;
				newsteer=30;
				
			}
			else if(MLCollider && MRCollider)
			{
				IsForwardMe=false;
				IsBackwardMe=true;
				newsteer=-60;
				
				StartCoroutine(IsGoAheadMe());
			}
			else if(MRCollider && RCollider)
			{
				IsForwardMe=true;
				IsBackwardMe=false;
				newsteer=-30;
				
				
			}
			else if(RCollider)
			{
				IsForwardMe=true;
				IsBackwardMe=false;
				newsteer=-20;
				
				
			}
			else if(LCollider)
			{
				IsForwardMe=true;
				IsBackwardMe=false;
				newsteer=20;
				
				
				
			}
			else if(MLCollider)
			{
				IsForwardMe=true;
				IsBackwardMe=false;
				newsteer=20;
				
				
				
			}
			else if(MRCollider)
			{
				IsForwardMe=true;
				IsBackwardMe=false;
				newsteer=-20;
				
				
			}
			else
			{
				IsForwardMe=true;
				IsBackwardMe=false;
				newsteer=0;
				
				// A stored value of 3, or no key at all (reads as 0), falls through to PLAYER.
				int currentcar= PlayerPrefs.GetInt("Gangster_CurentVehicle");
				if(currentcar==1)
				{
					// Putting the target at the car's own height keeps the vector horizontal, and
					// x/magnitude is the sine of the bearing. A target 45° to the right gives
					// 0.707, so a maxsteer of 30 becomes about 21.2.
					Vector3 relativeposition=	transform.InverseTransformPoint(new Vector3(car1.position.x,transform.position.y,car1.position.z));
					newsteer=(maxsteer*(relativeposition.x/relativeposition.magnitude));
					
				}
				else  if(currentcar==2)
				{
					Vector3 relativeposition=	transform.InverseTransformPoint(new Vector3(car2.position.x,transform.position.y,car2.position.z));
					newsteer=(maxsteer*(relativeposition.x/relativeposition.magnitude));
					
				}
				else if(currentcar==4)
				{
					Vector3 relativeposition=	transform.InverseTransformPoint(new Vector3(car4.position.x,transform.position.y,car4.position.z));
					newsteer=(maxsteer*(relativeposition.x/relativeposition.magnitude));
					
				}
				else  if(currentcar==5)
				{
					Vector3 relativeposition=	transform.InverseTransformPoint(new Vector3(car5.position.x,transform.position.y,car5.position.z));
					newsteer=(maxsteer*(relativeposition.x/relativeposition.magnitude));
					
				}
				else if(currentcar==6)
				{
					Vector3 relativeposition=	transform.InverseTransformPoint(new Vector3(car6.position.x,transform.position.y,car6.position.z));
					newsteer=(maxsteer*(relativeposition.x/relativeposition.magnitude));
					
				}
				else
				{
					
					
					Vector3 relativeposition=	transform.InverseTransformPoint(new Vector3(PLAYER.position.x,transform.position.y,PLAYER.position.z));
					newsteer=(maxsteer*(relativeposition.x/relativeposition.magnitude));
					
				}			
				
			}
		}

		// This is applied every frame, including during the 1.2 s hold, so the held angle
		// persists.
		FLWheelCollider.steerAngle=newsteer;
		FRWheelCollider.steerAngle=newsteer;


	}
	
	/// <summary>
	/// Each call starts its own 0.5 s timer, so with two calls close together the first timer to
	/// finish clears the flag.
	/// </summary>
	public void InAirAnim()
	{
		CarInAir=true;
		StartCoroutine(CarInAirAnimStop());
		
	}
	
	IEnumerator CarInAirAnimStop()
	{
		yield return new WaitForSeconds (0.5f);
		CarInAir=false;
		
	}
	IEnumerator IsGoAheadMe()
	{
		IsRunMe=false;
		
		yield return new WaitForSeconds (1.2f);
		IsRunMe=true;
	}
	void runPolice()
	{
		// m/s × 3.6 gives km/h, so topSpeed is in km/h.
		speed=GetComponent<Rigidbody>().velocity.magnitude*3.6f;
		
		if(IsForwardMe)
		{
			if(speed<topSpeed)
			{
				RLWheelCollider.motorTorque= maxTroque;
				RRWheelCollider.motorTorque=maxTroque; 
				RLWheelCollider.brakeTorque=0;
				RRWheelCollider.brakeTorque=0;
			}
			else
			{
				// At or above topSpeed the car gets a slight negative torque and the
				// deAccelaration brake.
				RLWheelCollider.motorTorque= -1;
				RRWheelCollider.motorTorque=-1; 
				RLWheelCollider.brakeTorque=deAccelaration;
				RRWheelCollider.brakeTorque=deAccelaration;
			}
		}
		else if(IsBackwardMe)
		{
			// Reversing uses the same unsigned speed, so topSpeed caps it too.
			if(speed<topSpeed)
			{
				RLWheelCollider.motorTorque= maxTroque * -1;
				RRWheelCollider.motorTorque=maxTroque *-1; 
				RLWheelCollider.brakeTorque=0;
				RRWheelCollider.brakeTorque=0;
			}
			else
			{
				RLWheelCollider.motorTorque= -1;
				RRWheelCollider.motorTorque=-1; 
				RLWheelCollider.brakeTorque=deAccelaration;
				RRWheelCollider.brakeTorque=deAccelaration;
			}
			
		}
		
		
	}

}
