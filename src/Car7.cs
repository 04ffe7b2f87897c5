/*
 * Drives a car's Rigidbody through four WheelColliders, applying torque only to the rear wheels.
 * Start sets the centre of mass, and a coroutine sets IsRunnable one second later. Each frame
 * Update fakes an airborne spin while CarInAir is set. When the player drives, it also sends speed
 * to the BGSound component on "ForSound", raises the limits and calls DriveByUser. It refreshes
 * both money labels from PlayerPrefs on every frame. Collisions and triggers play sounds and spawn
 * effects, count diamonds into dm1 and end the level; diamond_MONEY later turns that count into
 * stars and money.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;

public class Car7 : MonoBehaviour {

	/// <summary>
	/// Speed in km/h: RunJeep and DriveByUser multiply velocity magnitude in m/s by 3.6, so 10 m/s
	/// gives 36.
	/// </summary>
	public float speed;
	private float currentSpeed1;
	/// <summary>
	/// Defaults; Update overwrites these three with 100, 45 and 45 on every frame the player
	/// drives.
	/// </summary>
	private float maxTroque = 15f;
	private float topSpeed = 25f;
	private float decellarationSpeed = 20f;
	private float currentSpeed;
	private float maxsteer = 50f;
	public Vector3 centerofMass1;
	public Rigidbody MyCarRB;
	public WheelCollider FrontLeftWheel;
	public WheelCollider FrontRightWheel;
	public WheelCollider RearLeftWheel;
	public WheelCollider RearRightWheel;

	public bool IsRunnable;
	public bool IsDriveUser;

	public bool IsAccelator;
	public bool IsBreak;
	/// <summary>
	/// While true, ResetMe does nothing.
	/// </summary>
	public bool AheadPlayer;
	private float ResetTime = 10f;
	public float UserSteer;

	private Vector3 MyLastPosition;
	private bool CarInAir;
	private WheelHit WheelHitRL;
	private WheelHit WheelHitRR;
	private WheelHit WheelHitFL;
	private WheelHit WheelHitFR;
	public int plantrue;
	public Text lvl_finish_money;
	public Text level_money;
	public GameObject MainPlayer;
	public Camera secondcamera;
	public Camera maincamera;

	public Renderer R1;

	#region Variable Initialization
	void Start() {
		MyCarRB.centerOfMass = centerofMass1;
		IsDriveUser = false;
		AheadPlayer = false;
		IsBreak = false;
		MyLastPosition = transform.position;
		StartCoroutine ("EnableRunning");
	}

	IEnumerator EnableRunning()
	{
		yield return new WaitForSeconds (1f);
		IsRunnable = true;
	}
	#endregion
	#region Game Loop
	void Update () {



		// Applied per frame, not per second, so the lift depends on frame rate: at 60 fps the 0.5
		// s window adds about 30 × 0.15 = 4.5 units of height.
		if (CarInAir) {
			transform.Rotate (8f, 8f, 8f);
			transform.position = new Vector3 (transform.position.x + 0.05f, transform.position.y + 0.15f, transform.position.z + 0.05f);

		}

		// Car Control by Gamer
		if (IsDriveUser) 
		{
			// The sound manager is looked up by name every frame while the player drives. Speed is
			// cut to a whole number, so 37.9 reports as 37.
			GameObject SoundHandleobj1 = GameObject.Find ("ForSound");
			BGSound cs1 = SoundHandleobj1.GetComponent<BGSound> ();
			cs1.CurentSpeed = (int)speed;
			cs1.IsACCELARATING = IsAccelator;

			topSpeed = 45f;
			maxTroque = 100f;
			decellarationSpeed = 45f;


			DriveByUser ();
		}

		// Read back every frame, so any PlayerPrefs.SetInt of "level_Money" shows on the next
		// frame.
		lvl_finish_money.text = ""+PlayerPrefs.GetInt ("level_Money");
		level_money.text = "" + PlayerPrefs.GetInt ("level_Money");
	}
	#endregion

	/// <summary>
	/// Each call starts its own timer. A later call inside the 0.5 s window is cut short when the
	/// earlier timer clears CarInAir.
	/// </summary>
	public void InAirAnim()
	{
		CarInAir = true;
		StartCoroutine (CarInAirAnimStop ());
	}
	IEnumerator CarInAirAnimStop()
	{
		yield return new WaitForSeconds (0.5f);
		CarInAir = false;
	}

	#region Car Handeling
	/// <summary>
	/// Holds speed near topSpeed. Below it the rear wheels get full torque and no brake; above it
	/// torque is cut and decellarationSpeed is applied as brake.
	/// </summary>
	void RunJeep(){

		speed = GetComponent<Rigidbody>().velocity.magnitude * 3.6F;
		if (speed <= topSpeed) {
			RearLeftWheel.motorTorque = maxTroque;
			RearRightWheel.motorTorque = maxTroque;
			RearLeftWheel.brakeTorque = 0;
			RearRightWheel.brakeTorque = 0;
		} else {
			RearLeftWheel.motorTorque = 0;
			RearRightWheel.motorTorque = 0;
			RearLeftWheel.brakeTorque = decellarationSpeed;
			RearRightWheel.brakeTorque = decellarationSpeed;
		}
	}
	/// <summary>
	/// Steering goes to the front wheels only. The brake button or the down key takes priority over
	/// accelerating, and with neither pressed the car coasts against a brake.
	/// </summary>
	void DriveByUser(){
		FrontLeftWheel.steerAngle = UserSteer;
		FrontRightWheel.steerAngle = UserSteer;
		speed = GetComponent<Rigidbody> ().velocity.magnitude * 3.6F;
		if (IsBreak || Input.GetKey ("down")) {
			if (RearLeftWheel.rpm > 1.0f) {
				RearLeftWheel.brakeTorque = 50f;
				RearRightWheel.brakeTorque = 50f;
			}

			// Because speed is a magnitude, reversing is capped by topSpeed too. With the player
			// limits, anything under 45 km/h gets -100 torque.
			if (speed <= topSpeed) {
				RearLeftWheel.motorTorque = maxTroque * -1;
				RearRightWheel.motorTorque = maxTroque * -1;
				RearLeftWheel.brakeTorque = 0;
				RearRightWheel.brakeTorque = 0;
			} else {
				RearLeftWheel.motorTorque = 0;
				RearRightWheel.motorTorque = 0;
				RearLeftWheel.brakeTorque = decellarationSpeed;
				RearRightWheel.brakeTorque = decellarationSpeed;
			}
		}else if(IsAccelator || Input.GetKey ("up")) 
		{
			if (RearLeftWheel.rpm < -1.0f) {
				RearLeftWheel.brakeTorque = 50f;
				RearRightWheel.brakeTorque = 50f;
			}
			if (speed <= topSpeed) {
				RearLeftWheel.motorTorque = maxTroque * 1;
				RearRightWheel.motorTorque = maxTroque * 1;
				RearLeftWheel.brakeTorque = 0;
				RearRightWheel.brakeTorque =0 ;
			} else {
				RearLeftWheel.motorTorque = 0;
				RearRightWheel.motorTorque = 0;
				RearLeftWheel.brakeTorque = decellarationSpeed;
				RearRightWheel.brakeTorque = decellarationSpeed;
			}
		}else{
		
			// With no input, both motors are off and the rear wheels brake at decellarationSpeed,
			// 45 once the player drives.
			RearLeftWheel.motorTorque = 0;
			RearRightWheel.motorTorque = 0;
			RearLeftWheel.brakeTorque = decellarationSpeed;
			RearRightWheel.brakeTorque = decellarationSpeed;
		}
	}
	#endregion
	/// <summary>
	/// Moves the car back to a fixed pose, takes control away from the player and marks it
	/// runnable. It is skipped while AheadPlayer is set.
	/// </summary>
	public void ResetMe()
	{
		if (!AheadPlayer) 
		{
			transform.position = new Vector3 (-1038f, -7.395f, 111.799f);
			transform.rotation = Quaternion.Euler (0, 0, 0);
			IsDriveUser = false;
			IsRunnable = true;
		}
	}
	/// <summary>
	/// Loops until stopped, storing the position into MyLastPosition every ResetTime seconds (10).
	/// </summary>
	IEnumerator AccidentCheck()
	{
		while (true) {
			yield return new WaitForSeconds (ResetTime);
			MyLastPosition = transform.position;
		}
	}

	public void OnCollisionEnter(Collision col){

		// "Untagged" is in the list, so any object without a tag also counts as an accident.
		if (col.gameObject.tag=="dust"||col.gameObject.tag=="wood"||col.gameObject.tag=="ENEMY" ||col.gameObject.tag=="ground" ||col.gameObject.tag=="Untagged") 
		{
			Camera camera1;

			// Uses the main camera if it is enabled, otherwise the second camera, whether that one
			// is enabled or not.
			if (maincamera.enabled) {

				camera1 = maincamera;
			} else {

				camera1 = secondcamera;
			}
			// Only plays the crash sound and spawns the "Collide 1" effect when the car is in
			// view; otherwise it stops the accident sound.
			if (IsVisibleFrom (R1, camera1)) {
					 
				GameObject SoundHandleobj1 = GameObject.Find ("ForSound");
				BGSound cs1 = SoundHandleobj1.GetComponent<BGSound> ();
				cs1.carAccsidentPlay ();

				// Uses the first contact point as the effect's position.
				ContactPoint contact = col.contacts[0];

				GameObject fireBall2 =Instantiate (Resources.Load ("Collide 1"),contact.point, Quaternion.identity) as GameObject;
				 
				Destroy (fireBall2, 0.5f);


			} else {
				GameObject SoundHandleobj1 = GameObject.Find ("ForSound");
				BGSound cs1 = SoundHandleobj1.GetComponent<BGSound> ();
				cs1.carAccsidentstop ();
			}


		} else if (col.gameObject.tag=="wall") {

			// Spawns "img" at the hit point with a fixed rotation and removes one existing
			// "plane"-tagged object if there is one.
			ContactPoint contact = col.contacts[0];
			GameObject img1 = GameObject.FindWithTag ("plane");
			GameObject fireBall2 = Instantiate (Resources.Load ("img"),contact.point, Quaternion.Euler(-90,-52,0)) as GameObject;
			if (img1 != null)
				Destroy (img1.gameObject);



		}

	}

	public void OnTriggerEnter(Collider other){

		if (other.gameObject.tag == "diamond") {
			GameObject SoundHandleobj1 = GameObject.Find ("ForSound");
			BGSound cs1 = SoundHandleobj1.GetComponent<BGSound>();
			cs1.checkPoint_soundPlay ();
			Destroy (other.gameObject);
			// Each diamond raises dm1 by one; diamond_MONEY reads this count.
			dm1++;


		}

		else if(other.gameObject.tag=="lvl4_finish"){

			Destroy (other.gameObject);

			GameObject SoundHandleobj1 = GameObject.Find ("ForSound");
			BGSound cs1 = SoundHandleobj1.GetComponent<BGSound> ();
			cs1.FinishPOINTLvl_soundPlay();

			// Sets a flat 1000 regardless of dm1; Update shows it on the next frame.
			PlayerPrefs.SetInt ("level_Money", 1000);
			GameObject LevelHandler = GameObject.Find ("MapCamera");
			gamehandle Ls = LevelHandler.GetComponent<gamehandle> ();
			Ls.levelUpValueSet11 ();

			Ls.timerIMG.enabled = false;
			Ls.timesTXT.enabled = false;
			Ls.excellantIMG.enabled = true;
			Ls.star1.enabled = true;
			Ls.star2.enabled = true;
			Ls.star3.enabled = true;

			// On grand levels 4 and 11 the continue button is shown and home is hidden.
			int gf = PlayerPrefs.GetInt ("GRAND_LEVEL");
			if(gf==4){
				GameObject mapCamera = GameObject.Find ("MapCamera");
				Timer levelTimer = mapCamera.GetComponent<Timer> ();
				levelTimer.lvl_continueBT.enabled = true;
				levelTimer.lvl_homeBT.enabled = false;
			}
			else if(gf==11){
				GameObject mapCamera = GameObject.Find ("MapCamera");
				Timer levelTimer = mapCamera.GetComponent<Timer> ();
				levelTimer.lvl_continueBT.enabled = true;
				levelTimer.lvl_homeBT.enabled = false;

			}


			// Places MainPlayer at that object's x and z with a fixed height, then activates it.
			GameObject player_Trans_obj = GameObject.Find ("AI_Car_7/Cube_car1");
			MainPlayer.transform.position=new Vector3(player_Trans_obj.transform.position.x,-34.67f ,player_Trans_obj.transform.position.z);
			MainPlayer.SetActive (true);
		}

		// A separate check from the one above: on grand level 11, each touch of these tags starts
		// another two-second failure alert.
		if ((other.gameObject.tag == "dust" || other.gameObject.tag == "wood" || other.gameObject.tag == "Untagged" || other.gameObject.tag == "ENEMY" || other.gameObject.tag == "ground"|| other.gameObject.tag == "girl_citizen" || other.gameObject.tag == "male_citizen" ) ){
			int gr = PlayerPrefs.GetInt ("GRAND_LEVEL");
			if(gr==11){
				StartCoroutine ("wait_lvl11_alert");
			}
		}

	}
	/// <summary>
	/// Leaving a wall removes one "plane"-tagged object, if present.
	/// </summary>
	public void OnTriggerExit(Collider other){
		if(other.gameObject.tag=="wall"){
			GameObject img1 = GameObject.FindWithTag ("plane");
			if (img1 != null)
				Destroy (img1.gameObject);
		}
	}



	IEnumerator wait_lvl11_alert(){
		yield return new WaitForSeconds (2f);
		GameObject LevelHandler = GameObject.Find ("MapCamera");
		gamehandle Ls = LevelHandler.GetComponent<gamehandle> ();
		// Setting timeScale to 0 freezes scaled time, so physics and scaled timers stop behind the
		// panel.
		Time.timeScale = 0.0f;
		Ls.levelcompoletedCANVAS.enabled = true;
		Timer tt = LevelHandler.GetComponent<Timer> ();
		tt.lvl_homeBT.enabled = true;
		tt.lvl_continueBT.enabled = false;
		Ls.badIMG.enabled = true;

	}

	/// <summary>
	/// Maps dm1 to a rating: 0 gives bad with no bonus; 1 gives one star and +1000; 2 to 4 give two
	/// stars and +2000; 5 or more give three stars, excellent and +4000. For example, dm1 = 3 with
	/// Total_Money 500 stores 2500. A negative dm1 matches no branch.
	/// </summary>
	public void diamond_MONEY()
	{
		Debug.Log ("diamondd");
		GameObject LevelHandler = GameObject.Find ("MapCamera");
		gamehandle Ls = LevelHandler.GetComponent<gamehandle> ();
		if (dm1 == 0) {
			Ls.badIMG.enabled = true;
			Ls.goodIMG.enabled = false;
			Ls.excellantIMG.enabled = false;
			// Unlike the other branches, this one leaves the label alone; the per-frame refresh in
			// Update shows the new value.
			PlayerPrefs.SetInt ("level_Money", PlayerPrefs.GetInt ("Total_Money") + 0);
		} else if (dm1 == 1) {
			Ls.star1.enabled = true;
			Ls.badIMG.enabled = true;
			Ls.goodIMG.enabled = false;
			Ls.excellantIMG.enabled = false;
			PlayerPrefs.SetInt ("level_Money", PlayerPrefs.GetInt ("Total_Money") + 1000);
			level_money.text = "" + PlayerPrefs.GetInt ("level_Money");
		} else if (dm1 > 1 && dm1 <= 4) {
			Ls.star1.enabled = true;
			Ls.star2.enabled = true;
			Ls.goodIMG.enabled = true;
			Ls.badIMG.enabled = false;
			Ls.excellantIMG.enabled = false;
			PlayerPrefs.SetInt ("level_Money", PlayerPrefs.GetInt ("Total_Money") + 2000);
			level_money.text = "" + PlayerPrefs.GetInt ("level_Money");
		} else if (dm1 > 4) {
			Ls.star1.enabled = true;
			Ls.star2.enabled = true;
			Ls.star3.enabled = true;
			Ls.excellantIMG.enabled = true;
			Ls.badIMG.enabled = false;
			Ls.goodIMG.enabled = false;
			PlayerPrefs.SetInt ("level_Money", PlayerPrefs.GetInt ("Total_Money") + 4000);
			level_money.text = "" + PlayerPrefs.GetInt ("level_Money");
		}



	}

	public int dm1;

	/// <summary>
	/// Returns true when the renderer's bounding box is even partly inside the camera frustum, even
	/// if other geometry hides it.
	/// </summary>
	public bool IsVisibleFrom(Renderer renderer, Camera camera)
	{
		Plane[] planes = GeometryUtility.CalculateFrustumPlanes(camera);
		return GeometryUtility.TestPlanesAABB(planes, renderer.bounds);
	}

}
