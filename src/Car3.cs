/*
 * Runs one car on wheel colliders: a second after Start it is marked runnable, and on frames where
 * IsDriveUser is true it reads brake and accelerate flags or the up and down keys, caps speed in
 * km/h and feeds the engine sound on the object named ForSound. Collisions with tagged objects
 * play or stop the crash sound depending on whether renderer R1 is inside the active camera's
 * view, and walls spawn a debris effect. Diamond triggers raise dm1, which diamond_MONEY turns
 * into a rating and a level_Money reward. Car3Acc sits on a trigger volume, finds the object named
 * AI_Car_3 and halts that car while ENEMY or Player objects are inside.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;


public class Car3 : MonoBehaviour {
	/// <summary>
	/// Last measured speed in km/h, written by RunJeep and DriveByUser.
	/// </summary>
	public float speed;
	private float currentSpeed1 ;
	private float currentSpeed;
	/// <summary>
	/// Starting limits only; Update overwrites torque, top speed and braking with 100, 45 and 45 on
	/// every frame the player drives.
	/// </summary>
	private float maxTroque= 15f;
	private float topSpeed= 25f;
	private float decellarationSpeed= 20f;
	private float maxsteer= 50f;
	/// <summary>
	/// Local offset copied to the rigidbody's centre of mass in Start.
	/// </summary>
	public Vector3 centerofMass1;				
	public Rigidbody MyCarRB;					
	public WheelCollider FrontLeftWheel;		
	public WheelCollider FrontRightWheel;		
	public WheelCollider RearLeftWheel;			
	public WheelCollider RearRightWheel;
	/// <summary>
	/// Set by Jalrolix, ResetMe and Car3Acc, and cleared by Car3Acc while the trigger is blocked.
	/// </summary>
	public bool IsRunnable;					
	public bool IsDriveUser;				
	public bool IsAccelator;				
	public bool IsBreak;					
	/// <summary>
	/// True while a Player is inside the Car3Acc trigger; ResetMe does nothing while it is set.
	/// </summary>
	public bool AheadPlayer;				
	/// <summary>
	/// Steering angle in degrees, applied unchanged to both front wheels.
	/// </summary>
	public float UserSteer;					
	private Vector3 MyLastPosition;			
	private float ResetTime= 10f;			
	private bool CarInAir;					
	WheelHit WheelHitRL;					
	WheelHit WheelHitRR;					
	WheelHit WheelHitFL;					
	WheelHit WheelHitFR;
	public Text level_money;
   public Camera secondcamera;
	public Camera maincamera;
	public Renderer R1;

	/// <summary>
	/// Diamonds collected so far; diamond_MONEY reads it to pick the rating.
	/// </summary>
	public int dm1;
	
		

		
		/// <summary>
		/// Clears the control flags and records the start position; Jalrolix then sets IsRunnable
		/// after a one-second delay.
		/// </summary>
		void Start()
		{
			MyCarRB.centerOfMass = centerofMass1; 
			IsDriveUser= false;
			AheadPlayer= false;
			IsBreak = false;
			MyLastPosition = transform.position;	
			StartCoroutine ("Jalrolix");				
		}
		
		/// <summary>
		/// WaitForSeconds uses scaled time, so the delay stretches if the game is paused or slowed.
		/// </summary>
		IEnumerator Jalrolix()
		{
			yield return new WaitForSeconds(1.0f);	
			IsRunnable= true;
		}
		
		void Update()
		{
		// The tumble moves the car per frame: at 60 fps the half second of InAirAnim is about 30
		// steps, lifting it about 4.5 units and turning 8 degrees per axis each step.
		if(CarInAir == true)
			{
			transform.Rotate (8, 8, 8);
			transform.position = new Vector3 (transform.position.x+.05f, transform.position.y+.15f, transform.position.z+.05f);
			}
			if(IsDriveUser == true)
			{
			GameObject ForsoundScript = GameObject.Find("ForSound");
			BGSound BGScript = ForsoundScript.GetComponent<BGSound>();
			// Feeds the engine sound with the whole-number speed every frame while the player drives.
			BGScript.CurentSpeed = ((int)speed);
			BGScript.IsACCELARATING = IsAccelator;
			// These limits are reapplied every frame, so the field defaults have no effect while
			// the player drives.
			topSpeed= 45f;
			maxTroque= 100f;
			decellarationSpeed= 45f ;
			DriveByUser();
			}
		}
		
		/// <summary>
		/// A second call while one tumble runs starts another timer, and whichever finishes first
		/// clears the flag.
		/// </summary>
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
		
		void RunJeep()
		{
			// Velocity in m/s times 3.6 gives km/h: 12.5 m/s is 45 km/h, still allowed, while 13
			// m/s is 46.8 km/h and gets braked.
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
			// Brake is tested first, so holding brake and accelerate together brakes or reverses.
			if(IsBreak == true || Input.GetKey("down"))
			{
				if(RearLeftWheel.rpm > 1f)
				{
					RearLeftWheel.brakeTorque= 50f;
					RearRightWheel.brakeTorque= 50f;
				}
				// Below topSpeed the brake input becomes negative drive torque, so the car slows
				// and then reverses, with the skid sound in both branches.
				if(speed <= topSpeed)
				{
					RearLeftWheel.motorTorque= maxTroque* -1f;
					RearRightWheel.motorTorque= maxTroque* -1f;
					RearLeftWheel.brakeTorque= 0f;
					RearRightWheel.brakeTorque= 0f;
					GameObject ForsoundScript = GameObject.Find("ForSound");
					BGSound BGScript = ForsoundScript.GetComponent<BGSound>();
					BGScript.SkidOn();
				}
				else
				{
					
					GameObject ForsoundScript = GameObject.Find("ForSound");
					BGSound BGScript = ForsoundScript.GetComponent<BGSound>();
					BGScript.SkidOn();
					RearLeftWheel.motorTorque= 0f;
					RearRightWheel.motorTorque= 0f;
					RearLeftWheel.brakeTorque= decellarationSpeed;
					RearRightWheel.brakeTorque= decellarationSpeed;
				}
			}
			else if(IsAccelator == true || Input.GetKey("up"))
			{
				// An rpm below -1 means the rear wheel is turning backward.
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
				// With no input, drive is cut and the rear brakes hold decellarationSpeed, so the
				// car coasts to a stop.
				RearLeftWheel.motorTorque= 0f;
				RearRightWheel.motorTorque= 0f;
				RearLeftWheel.brakeTorque= decellarationSpeed;
				RearRightWheel.brakeTorque= decellarationSpeed;
			}
		}
		
		/// <summary>
		/// Teleports to a fixed pose and hands the car back from the player, except while
		/// AheadPlayer is set.
		/// </summary>
		public void ResetMe()
		{
			if(AheadPlayer == false)
			{
				transform.position= new Vector3(-1038f, -7.395f,111.799f);
			transform.rotation= Quaternion.Euler(0f, 0f, 0f);
			IsDriveUser= false;
			IsRunnable= true;
			}
		}
	
		/// <summary>
		/// Every ResetTime seconds compares the position with the one saved on the previous pass,
		/// then saves the current one.
		/// </summary>
		IEnumerator AccidentCheck()
		{
			while(true)
			{
				yield return new WaitForSeconds(ResetTime);
				if(IsDriveUser == false && MyLastPosition == transform.position)
				{
				}
				MyLastPosition = transform.position;
			}
		}

	public void OnCollisionEnter(Collision col)
	{
		// Untagged is in the list, so most unlabeled scenery also reaches the crash sound check.
		if(col.gameObject.tag == "dust"||col.gameObject.tag == "wood" ||col.gameObject.tag == "Untagged"||col.gameObject.tag == "ENEMY"||col.gameObject.tag == "ground")
		{
			Camera currentCamera;
			
			// Whichever camera is not the enabled main camera is assumed to be the second one.
			if(maincamera.enabled)
				currentCamera = maincamera;
			else
				currentCamera = secondcamera;
			// Visibility is a bounds-in-frustum test, so a car hidden behind scenery but inside
			// the view still plays the crash sound.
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
		else if(col.gameObject.tag == "wall")
		{
			// The debris effect is placed at the first contact point, and the object tagged plane
			// is destroyed if there is one.
			ContactPoint CP = col.contacts[0];
			GameObject go = GameObject.FindWithTag("plane");
			GameObject CRUSH_Effect = Instantiate(Resources.Load("img"),CP.point,Quaternion.Euler(-90,-52,0)) as GameObject;
			if(go != null)
				Destroy(go.gameObject);
		}
		
	}


	public void OnTriggerEnter(Collider other){
		if (other.gameObject.tag == "diamond") {
			GameObject ForsoundScript = GameObject.Find("ForSound");
			BGSound BGScript = ForsoundScript.GetComponent<BGSound>();
			BGScript.checkPoint_soundPlay();
			// The diamond is destroyed as soon as it is counted, so it is counted only once.
			Destroy(other.gameObject);
			
			dm1++;
			Debug.Log(dm1);
			
		}


		
	}
	/// <summary>
	/// Example: dm1 of 3 with Total_Money 5000 shows two stars and the good image and sets
	/// level_Money to 7000.
	/// </summary>
	public void diamond_MONEY()
	{
		Debug.Log ("diamondd");
		GameObject MapCameraScript = GameObject.Find("MapCamera");
		gamehandle gameScript = MapCameraScript.GetComponent<gamehandle>();

		// Shown before any branch runs; a negative dm1 matches no branch and leaves only this
		// value on screen.
		level_money.text = "" + PlayerPrefs.GetInt("level_Money");

		if (dm1 == 0) {
			
			gameScript.badIMG.enabled = true;
			gameScript.goodIMG.enabled  = false;
			gameScript.excellantIMG.enabled  = false;
			
			// No diamonds earns no bonus: level_Money becomes Total_Money unchanged.
			PlayerPrefs.SetInt("level_Money",PlayerPrefs.GetInt("Total_Money"));
			level_money.text = "" + PlayerPrefs.GetInt("level_Money");
		} else if (dm1 == 1) {
			gameScript.star1.enabled = true;
			gameScript.badIMG.enabled = true;
			gameScript.goodIMG.enabled  = false;
			gameScript.excellantIMG.enabled = false;

			PlayerPrefs.SetInt("level_Money",PlayerPrefs.GetInt("Total_Money")+1000);
			
			level_money.text = "" + PlayerPrefs.GetInt("level_Money");
		}
		else if (dm1 > 1 && dm1 <= 4) {
			gameScript.star1.enabled = true;
			gameScript.star2.enabled = true;
			gameScript.goodIMG.enabled = true;
			gameScript.badIMG.enabled = false;
			gameScript.excellantIMG.enabled = false;
			
			PlayerPrefs.SetInt("level_Money",PlayerPrefs.GetInt("Total_Money")+2000);
			level_money.text = "" + PlayerPrefs.GetInt("level_Money");
		} else if (dm1 > 4) {
			gameScript.star1.enabled = true;
			gameScript.star2.enabled = true;
			gameScript.star3.enabled = true;
			gameScript.excellantIMG.enabled = true;
			gameScript.badIMG.enabled = false;
			gameScript.goodIMG.enabled = false;
			
			PlayerPrefs.SetInt("level_Money",PlayerPrefs.GetInt("Total_Money")+4000);
			level_money.text = "" + PlayerPrefs.GetInt("level_Money");
		}

	}


	/// <summary>
	/// Uses the renderer's axis-aligned bounds, so a box that only partly overlaps the view counts
	/// as visible.
	/// </summary>
	public bool IsVisibleFrom(Renderer renderer, Camera camera) {
			Plane[] planes = GeometryUtility.CalculateFrustumPlanes(camera);
			return GeometryUtility.TestPlanesAABB(planes, renderer.bounds);
		}
		
	}
	
	public class Car3Acc : MonoBehaviour {
		
		private GameObject MyParent;
		private Car3 PC;
		// ENEMY and Player objects inside the trigger.
		private int blockers;
		
		void Start () 
		{
			// The car is found by object name; if none is named AI_Car_3, Find returns null and
			// the next line throws.
			MyParent= GameObject.Find("AI_Car_3");
			PC = MyParent.GetComponent<Car3>();
		}
		
		void OnTriggerEnter(Collider other)
		{
			// Counted before the IsDriveUser check, so the count stays correct even while the
			// player drives.
			if(other.tag == "ENEMY" || other.tag == "Player")
				blockers++;
			if(PC.IsDriveUser == false)
			{
			if(other.tag == "ENEMY")
			{
				// Clearing IsRunnable and applying 100 brake torque with no drive stops the car in
				// place.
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
			// Leaving the trigger lets the car drive again once the last ENEMY or Player is out.
			if(PC.IsDriveUser == false)
			{
			if(other.tag == "ENEMY")
			{
				// Example: an ENEMY and a Player enter (count 2), the ENEMY leaves (1, still
				// stopped), the Player leaves (0, runnable again).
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
