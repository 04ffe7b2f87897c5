/*
 * Drives an AI car along the child transforms of pathGroup, steering toward the current waypoint
 * under a small speed cap, and switches to player input when IsDriveUser is true. A coroutine
 * started in Start checks every ten seconds whether the AI car has stopped moving and sends it
 * back to a fixed start pose through ResetMe. Collisions play or stop the crash sound depending on
 * whether renderer R1 is visible, can damage the car in level 7, and make walls spawn a debris
 * effect. A finish trigger in level 5 completes the level through gamehandle, and Car4Acc halts
 * the object named AI_Car_4 while ENEMY or Player objects are inside its trigger.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;


	public class Car4 : MonoBehaviour {
		public float speed;
		private float currentSpeed1 ;
		private float currentSpeed;
		private float maxTroque= 15f;
		private float topSpeed= 25f;
		private float decellarationSpeed= 20f;
		private float maxsteer= 50f;
		public Vector3 centerofMass1;				
		public Rigidbody MyCarRB;					
		public WheelCollider FrontLeftWheel;		
		public WheelCollider FrontRightWheel;		
		public WheelCollider RearLeftWheel;			
		public WheelCollider RearRightWheel;		
		/// <summary>
		/// Filled once in Start by GetPath; GetSteer indexes it with curentObj, so pathGroup needs
		/// at least one child.
		/// </summary>
		private List<Transform> path;				
		public Transform pathGroup;					
		/// <summary>
		/// Index of the waypoint being steered to; wraps to 0 past the last one and is reset by
		/// ResetMe.
		/// </summary>
		private int curentObj;					
		public bool IsRunnable;					
		public bool IsDriveUser;				
		public bool IsAccelator;				
		public bool IsBreak;					
		public bool AheadPlayer;				
		public float UserSteer;					
		private Vector3 MyLastPosition;			
		private float ResetTime= 10f;			
		private bool CarInAir;					
		WheelHit WheelHitRL;					
		WheelHit WheelHitRR;					
		WheelHit WheelHitFL;					
		WheelHit WheelHitFR;
		/// <summary>
		/// Lowered by CarDamage, which keeps it between 0 and 100.
		/// </summary>
		public float health;
	public Camera secondcamera;
	public Camera maincamera;
	public Renderer R1;
		
		
		/// <summary>
		/// GetPath must run here, before the first Update, because GetSteer indexes path.
		/// </summary>
		void Start()
		{
			MyCarRB.centerOfMass = centerofMass1; 
			GetPath();
			IsDriveUser= false;
			AheadPlayer= false;
			IsBreak = false;
			MyLastPosition = transform.position;	
			StartCoroutine("AccidentCheck");		
			StartCoroutine ("Jalrolix");				
		}
		
		IEnumerator Jalrolix()
		{
			yield return new WaitForSeconds(1.0f);	
			IsRunnable= true;
		}
		
		void Update()
		{
			if(CarInAir == true)
			{
			transform.Rotate (8, 8, 8);
			transform.position = new Vector3 (transform.position.x+.05f, transform.position.y+.15f, transform.position.z+.05f);
			}
			if(IsDriveUser == false)
			{
				// While IsRunnable is false, neither GetSteer nor RunJeep runs, so the wheels keep
				// the torque last written, such as Car4Acc's brake.
				if(IsRunnable == true)
				{
				// GetSteer replaces this topSpeed with 7 or 13 before RunJeep reads it, so the AI
				// cap is really set there.
				topSpeed= 55f;
				maxTroque= 100f;
				decellarationSpeed= 45f;
				GetSteer();
				RunJeep();
				}
			}
			else if(IsDriveUser == true)
			{
			topSpeed= 55f;
			maxTroque= 70f;
			decellarationSpeed= 45f;
			DriveByUser();
			// The sound is updated after DriveByUser so it gets this frame's speed.
			GameObject ForsoundScript = GameObject.Find("ForSound");
			BGSound BGScript = ForsoundScript.GetComponent<BGSound>();
			BGScript.CurentSpeed = ((int)speed);
			BGScript.IsACCELARATING = IsAccelator;
			}
		}
		
		public void InAirAnim()
		{
			CarInAir= true;
			StartCoroutine(CarInAirAnimStop());
		}
		
		IEnumerator CarInAirAnimStop()
		{
			yield return new WaitForSeconds(0.5f);	
			CarInAir= false;
		}
		
		void GetPath()
		{
			// GetComponentsInChildren includes pathGroup itself; the check leaves the group's own
			// transform out of the route.
			Transform[] PathTransforms = pathGroup.GetComponentsInChildren<Transform>();
			path = new List<Transform>();
			
			for(int i=0; i<PathTransforms.Length; i++)
			{
				if(PathTransforms[i] != pathGroup)
				{
					path.Add(PathTransforms[i]);
				}
			}
		}
		
		void GetSteer()
		{
			// The waypoint is taken at the car's own height, so height differences do not change
			// the steering.
			Vector3 RelativeVector = transform.InverseTransformPoint(path[curentObj].position.x, transform.position.y, path[curentObj].position.z);
			// x over magnitude is the sine of the angle to the waypoint: a point 3 right and 4
			// ahead gives 50 * 3/5 = 30 degrees.
			float newSteer = (maxsteer * (RelativeVector.x / RelativeVector.magnitude));
			FrontLeftWheel.steerAngle = newSteer;
			FrontRightWheel.steerAngle = newSteer;
			
			// Within 1 unit of the waypoint the car moves on to the next one.
			if(RelativeVector.magnitude <= 1)
			{
				curentObj++;
			}
			if(curentObj >= path.Count)
			{
				curentObj= 0;
			}
			// Uses the same vector as above, so the car slows to 7 on the frame it reaches a
			// waypoint and gets 13 otherwise.
			if(RelativeVector.magnitude <= 1)
			{
				topSpeed= 7f;
			}
			else
			{
				topSpeed= 13f;
			}
		}
		
		void RunJeep()
		{
			// Example: 5 m/s is 18 km/h, above the AI cap of 13, so drive is cut and the brake
			// applies.
			speed = (GetComponent<Rigidbody>().velocity.magnitude*3.6f);
			if(speed <= topSpeed)
			{
				RearLeftWheel.motorTorque= maxTroque;
				RearRightWheel.motorTorque= maxTroque;
				RearLeftWheel.brakeTorque= 0f;
				RearRightWheel.brakeTorque= 0f;
			}
			else
			{
				RearLeftWheel.motorTorque= 0f;
				RearRightWheel.motorTorque= 0f;
				RearLeftWheel.brakeTorque= decellarationSpeed;
				RearRightWheel.brakeTorque= decellarationSpeed;
			}
		}
		
		void DriveByUser()
		{
			FrontLeftWheel.steerAngle = UserSteer;
			FrontRightWheel.steerAngle = UserSteer;
			speed = (GetComponent<Rigidbody>().velocity.magnitude*3.6f);
			// Brake wins when both inputs are held.
			if(IsBreak == true || Input.GetKey("down"))
			{
				if(RearLeftWheel.rpm > 1f)
				{
					RearLeftWheel.brakeTorque= 50f;
					RearRightWheel.brakeTorque= 50f;
				}
				if(speed <= topSpeed)
				{
					// Below topSpeed braking turns into reverse drive.
					RearLeftWheel.motorTorque= maxTroque* -1f;
					RearRightWheel.motorTorque= maxTroque* -1f;
					RearLeftWheel.brakeTorque= 0f;
					RearRightWheel.brakeTorque= 0f;
				}
				else
				{
					RearLeftWheel.motorTorque= 0f;
					RearRightWheel.motorTorque= 0f;
					RearLeftWheel.brakeTorque= decellarationSpeed;
					RearRightWheel.brakeTorque= decellarationSpeed;
				}
			}
			else if(IsAccelator == true || Input.GetKey("up"))
			{
				if(RearLeftWheel.rpm < -1f)
				{
					RearLeftWheel.brakeTorque= 50f;
					RearRightWheel.brakeTorque= 50f;
				}
				if(speed <= topSpeed)
				{
					RearLeftWheel.motorTorque= maxTroque* 1f;
					RearRightWheel.motorTorque= maxTroque* 1f;
					RearLeftWheel.brakeTorque= 0f;
					RearRightWheel.brakeTorque= 0f;
				}
				else
				{
					RearLeftWheel.motorTorque= 0f;
					RearRightWheel.motorTorque= 0f;
					RearLeftWheel.brakeTorque= decellarationSpeed;
					RearRightWheel.brakeTorque= decellarationSpeed;
				}
			}
			else
			{
				RearLeftWheel.motorTorque= 0f;
				RearRightWheel.motorTorque= 0f;
				RearLeftWheel.brakeTorque= decellarationSpeed;
				RearRightWheel.brakeTorque= decellarationSpeed;
			}
		}
		
		/// <summary>
		/// Also restarts the route from the first waypoint.
		/// </summary>
		public void ResetMe()
		{
			if(AheadPlayer == false)
			{
			transform.position= new Vector3(204.79f, -34.25f, 193.13f);
			transform.rotation= Quaternion.Euler(0f, 269.52f, 0f);
			curentObj= 0;
			IsDriveUser= false;
			IsRunnable= true;
			}
		}
		
		IEnumerator AccidentCheck()
		{
			while(true)
			{
				yield return new WaitForSeconds(ResetTime);
				// Unity's Vector3 equality allows tiny differences, so only a car that has not
				// moved over the ten seconds is reset.
				if(IsDriveUser == false && MyLastPosition == transform.position)
				{
				ResetMe();	
				}
				MyLastPosition = transform.position;
			}
		}


	public void OnTriggerEnter(Collider other){
		if(other.gameObject.tag == "lvl4_finish")
		{
			int	levelComplete = PlayerPrefs.GetInt("GRAND_LEVEL");
			// Only in level 5; at other levels the trigger stays and nothing happens.
			if (levelComplete == 5) {
				// Removing the trigger makes sure the level-up runs once.
				Destroy (other.gameObject);

				GameObject MapCameraScript = GameObject.Find ("MapCamera");
				gamehandle gameScript = MapCameraScript.GetComponent<gamehandle> ();
				gameScript.levelUpValueSet11 ();
				gameScript.timerIMG.enabled = false;
				gameScript.timesTXT.enabled = false;
			}
		}
	}


	public void OnCollisionEnter(Collision col)
	{
		if(col.gameObject.tag == "dust"||col.gameObject.tag == "wood" ||col.gameObject.tag == "Untagged"||col.gameObject.tag == "ENEMY"||col.gameObject.tag == "ground")
		{
			Camera currentCamera;
			
			if(maincamera.enabled)
				currentCamera = maincamera;
			else
				currentCamera = secondcamera;
			if (IsVisibleFrom(R1, currentCamera))
			{
				GameObject ForsoundScript = GameObject.Find("ForSound");
				BGSound BGScript = ForsoundScript.GetComponent<BGSound>();
				BGScript.carAccsidentPlay();
			}
			else
			{
				GameObject ForsoundScript = GameObject.Find("ForSound");
				BGSound BGScript = ForsoundScript.GetComponent<BGSound>();
				
				BGScript.carAccsidentstop();
			}
		}
		else if(col.gameObject.tag == "PlayerCar")
		{
			// The static flag and the stored level must both match before a player hit does
			// damage.
			if (gamehandle.lvl7_carblast == 1) {
				int levelComplete = PlayerPrefs.GetInt ("GRAND_LEVEL");
				if (levelComplete == 7) {
					// Starting at 100, two hits leave 0 and the car survives; the third hit gives
					// -50 and blows it up.
					CarDamage (50f);
					
					ContactPoint CP = col.contacts [0];
					GameObject car1_blast = Instantiate (Resources.Load ("Collide 1"), CP.point, Quaternion.identity) as GameObject;
					// The hit effect is removed after one second.
					Destroy (car1_blast, 1);
				}
			}
		}
		else if(col.gameObject.tag == "wall")
		{
			ContactPoint CP = col.contacts[0];
			GameObject go = GameObject.FindWithTag("plane");
			GameObject CRUSH_Effect = Instantiate(Resources.Load("img"),CP.point,Quaternion.Euler(-90,-52,0)) as GameObject;
			if(go != null)
				Destroy(go.gameObject);
		}
	}
	public bool IsVisibleFrom(Renderer renderer, Camera camera) {
		Plane[] planes = GeometryUtility.CalculateFrustumPlanes(camera);
		return GeometryUtility.TestPlanesAABB(planes, renderer.bounds);
	}

	/// <summary>
	/// A negative amount adds health, capped at 100.
	/// </summary>
	public void CarDamage(float amount)
	{
		health -= amount;
		
		if(health < 0)
		{
			Instantiate(Resources.Load("AI_Car_1Blast"), transform.position, transform.rotation);
			Instantiate(Resources.Load("Bomb_Blast"), transform.position, transform.rotation);
			// Deactivating the object also stops its Update calls and its running coroutines.
			gameObject.SetActive(false);
			health = 0;
		}
		else if(health > 100)
		{
			health = 100;
		}
		
	}
}

	
	public class Car4Acc : MonoBehaviour {
		
		private GameObject MyParent;
		private Car4 PC;
		// ENEMY and Player objects inside the trigger.
		private int blockers;
		
		void Start () 
		{
			// The car is found by object name; a missing AI_Car_4 makes Find return null and the
			// next line throw.
			MyParent= GameObject.Find("AI_Car_4");
			PC = MyParent.GetComponent<Car4>();
		}
		
		void OnTriggerEnter(Collider other)
		{
			// Counted even while the player drives, so the count matches the trigger's contents.
			if(other.tag == "ENEMY" || other.tag == "Player")
				blockers++;
			if(PC.IsDriveUser == false)
			{
			if(other.tag == "ENEMY")
			{
				// Stopping here holds until OnTriggerExit brings the count back to zero.
				PC.IsRunnable = false;
				PC.RearLeftWheel.brakeTorque= 100f;
				PC.RearRightWheel.brakeTorque= 100f;
				PC.RearLeftWheel.motorTorque= 0f;
				PC.RearRightWheel.motorTorque= 0f;
			}
			if(other.tag == "Player")
			{
				PC.IsRunnable = false;
				PC.AheadPlayer = true;
				PC.RearLeftWheel.brakeTorque= 100f;
				PC.RearRightWheel.brakeTorque= 100f;
				PC.RearLeftWheel.motorTorque= 0f;
				PC.RearRightWheel.motorTorque= 0f;
			}
			}
		}
		
		void OnTriggerExit(Collider other)
		{
			if(other.tag == "ENEMY" || other.tag == "Player")
				blockers--;
			if(PC.IsDriveUser == false)
			{
			if(other.tag == "ENEMY")
			{
				// Example: two ENEMY cars inside give a count of 2; the car stays stopped until
				// both have left.
				PC.IsRunnable = blockers == 0;
			}
			if(other.tag == "Player")
			{
				PC.IsRunnable = blockers == 0;
				PC.AheadPlayer = false;
			}
			}
		}
	}
